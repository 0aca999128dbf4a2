using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ChangeItemCode : Form
    {
        public System.Windows.Forms.ComboBox cmbICode;

        public ChangeItemCode()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbICode.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbICode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbICode.Location = new System.Drawing.Point(12, 12);
            this.cmbICode.Name = "cmbICode";
            this.Controls.Add(this.cmbICode);
            this.Name = "ChangeItemCode";
            this.Text = "ChangeItemCode";
            this.ResumeLayout(false);
        }
    }
}
