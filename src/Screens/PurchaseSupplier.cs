using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PurchaseSupplier : Form
    {
        public System.Windows.Forms.TextBox txtFSCode;
        public System.Windows.Forms.TextBox txtTSCode;

        public PurchaseSupplier()
        {
            InitializeComponent();
        }

        public void PassValue1(string id, string nm)
        {
            txtFSCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtTSCode.Text = id;
        }

        private void InitializeComponent()
        {
            this.txtFSCode = new System.Windows.Forms.TextBox();
            this.txtTSCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtFSCode.Location = new System.Drawing.Point(12, 12);
            this.txtFSCode.Name = "txtFSCode";
            this.Controls.Add(this.txtFSCode);
            this.txtTSCode.Location = new System.Drawing.Point(12, 42);
            this.txtTSCode.Name = "txtTSCode";
            this.Controls.Add(this.txtTSCode);
            this.Name = "PurchaseSupplier";
            this.Text = "PurchaseSupplier";
            this.ResumeLayout(false);
        }
    }
}
