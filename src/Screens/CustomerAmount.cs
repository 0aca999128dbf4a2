/*
 * Holds two customer code combo boxes, the from box 30 pixels above the to box; PassValue sets the
 * from code and PassValue1 the to code, both ignoring the name argument.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CustomerAmount : Form
    {
        public System.Windows.Forms.ComboBox cmbFrmCust;
        public System.Windows.Forms.ComboBox cmbToCust;

        public CustomerAmount()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbFrmCust.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbToCust.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbFrmCust = new System.Windows.Forms.ComboBox();
            this.cmbToCust = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbFrmCust.Location = new System.Drawing.Point(12, 12);
            this.cmbFrmCust.Name = "cmbFrmCust";
            this.Controls.Add(this.cmbFrmCust);
            this.cmbToCust.Location = new System.Drawing.Point(12, 42);
            this.cmbToCust.Name = "cmbToCust";
            this.Controls.Add(this.cmbToCust);
            this.Name = "CustomerAmount";
            this.Text = "CustomerAmount";
            this.ResumeLayout(false);
        }
    }
}
