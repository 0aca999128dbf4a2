using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ComboItem : Form
    {
        private string str;
        public System.Windows.Forms.ComboBox cmbCCode;

        public ComboItem()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbCCode.Text = id;
        }

        public void CTData(string str)
        {
            this.str = str;
        }

        private void InitializeComponent()
        {
            this.cmbCCode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbCCode.Location = new System.Drawing.Point(12, 12);
            this.cmbCCode.Name = "cmbCCode";
            this.Controls.Add(this.cmbCCode);
            this.Name = "ComboItem";
            this.Text = "ComboItem";
            this.ResumeLayout(false);
        }
    }
}
