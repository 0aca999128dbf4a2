/*
 * Holds supplier, employee, item, rate and reference fields as public text boxes. PassValue
 * through PassValue3 each write the id into one box, and LevelDATA stores the user level.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PurchaseOrder : Form
    {
        private string userlevel;
        public System.Windows.Forms.TextBox txtSupplier;
        public System.Windows.Forms.TextBox txtEmpCode;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.TextBox txtRate;
        public System.Windows.Forms.TextBox txtRefNo;

        public PurchaseOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The suffix picks the target box: none is supplier, 1 is employee, 2 is item, 3 is
        /// reference.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtSupplier.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            txtEmpCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtCode.Text = id;
        }

        public void PassValue3(string id, string nm)
        {
            txtRefNo.Text = id;
        }

        public void LevelDATA(string userlevel)
        {
            this.userlevel = userlevel;
        }

        /// <summary>
        /// Five boxes are stacked 30 px apart, starting at (12,12) and ending at (12,132).
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSupplier = new System.Windows.Forms.TextBox();
            this.txtEmpCode = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtSupplier.Location = new System.Drawing.Point(12, 12);
            this.txtSupplier.Name = "txtSupplier";
            this.Controls.Add(this.txtSupplier);
            this.txtEmpCode.Location = new System.Drawing.Point(12, 42);
            this.txtEmpCode.Name = "txtEmpCode";
            this.Controls.Add(this.txtEmpCode);
            this.txtCode.Location = new System.Drawing.Point(12, 72);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.txtRate.Location = new System.Drawing.Point(12, 102);
            this.txtRate.Name = "txtRate";
            this.Controls.Add(this.txtRate);
            this.txtRefNo.Location = new System.Drawing.Point(12, 132);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "PurchaseOrder";
            this.Text = "PurchaseOrder";
            this.ResumeLayout(false);
        }
    }
}
