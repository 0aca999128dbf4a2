using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CustomerWiseSale : Form
    {
        public System.Windows.Forms.TextBox txtFCust;
        public System.Windows.Forms.TextBox txtTCust;

        public CustomerWiseSale()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            txtFCust.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            txtTCust.Text = id;
        }

        private void InitializeComponent()
        {
            this.txtFCust = new System.Windows.Forms.TextBox();
            this.txtTCust = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtFCust.Location = new System.Drawing.Point(12, 12);
            this.txtFCust.Name = "txtFCust";
            this.Controls.Add(this.txtFCust);
            this.txtTCust.Location = new System.Drawing.Point(12, 42);
            this.txtTCust.Name = "txtTCust";
            this.Controls.Add(this.txtTCust);
            this.Name = "CustomerWiseSale";
            this.Text = "CustomerWiseSale";
            this.ResumeLayout(false);
        }
    }
}
