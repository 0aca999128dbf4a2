using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CustomerGC : Form
    {
        public System.Windows.Forms.ComboBox cmbCustomer;
        public System.Windows.Forms.ComboBox cmbToCust;

        public CustomerGC()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbCustomer.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbToCust.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.cmbToCust = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbCustomer.Location = new System.Drawing.Point(12, 12);
            this.cmbCustomer.Name = "cmbCustomer";
            this.Controls.Add(this.cmbCustomer);
            this.cmbToCust.Location = new System.Drawing.Point(12, 42);
            this.cmbToCust.Name = "cmbToCust";
            this.Controls.Add(this.cmbToCust);
            this.Name = "CustomerGC";
            this.Text = "CustomerGC";
            this.ResumeLayout(false);
        }
    }
}
