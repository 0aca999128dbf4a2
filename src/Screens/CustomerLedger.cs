using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CustomerLedger : Form
    {
        public System.Windows.Forms.TextBox txtCustCode;

        public CustomerLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            txtCustCode.Text = id;
        }

        private void InitializeComponent()
        {
            this.txtCustCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtCustCode.Location = new System.Drawing.Point(12, 12);
            this.txtCustCode.Name = "txtCustCode";
            this.Controls.Add(this.txtCustCode);
            this.Name = "CustomerLedger";
            this.Text = "CustomerLedger";
            this.ResumeLayout(false);
        }
    }
}
