using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class QuantityonHand : Form
    {
        public System.Windows.Forms.ComboBox cmbfrmcode;
        public System.Windows.Forms.ComboBox cmbtocode;

        public QuantityonHand()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbfrmcode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtocode.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbfrmcode = new System.Windows.Forms.ComboBox();
            this.cmbtocode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbfrmcode.Location = new System.Drawing.Point(12, 12);
            this.cmbfrmcode.Name = "cmbfrmcode";
            this.Controls.Add(this.cmbfrmcode);
            this.cmbtocode.Location = new System.Drawing.Point(12, 42);
            this.cmbtocode.Name = "cmbtocode";
            this.Controls.Add(this.cmbtocode);
            this.Name = "QuantityonHand";
            this.Text = "QuantityonHand";
            this.ResumeLayout(false);
        }
    }
}
