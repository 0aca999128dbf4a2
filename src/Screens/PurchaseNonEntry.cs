/*
 * Holds an employee code, an item code, a rate and a reference number in public text boxes.
 * PassValue1 through PassValue3 each write one box, and LevelDATA stores the user level.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PurchaseNonEntry : Form
    {
        private string userlevel;
        public System.Windows.Forms.TextBox txtEmpCode;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.TextBox txtRate;
        public System.Windows.Forms.TextBox txtRefNo;

        public PurchaseNonEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes only the id into its box, and PassValue2 and PassValue3 do the same for theirs.
        /// </summary>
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
        /// The boxes are stacked 30 px apart, from (12,12) down to (12,102).
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEmpCode = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtEmpCode.Location = new System.Drawing.Point(12, 12);
            this.txtEmpCode.Name = "txtEmpCode";
            this.Controls.Add(this.txtEmpCode);
            this.txtCode.Location = new System.Drawing.Point(12, 42);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.txtRate.Location = new System.Drawing.Point(12, 72);
            this.txtRate.Name = "txtRate";
            this.Controls.Add(this.txtRate);
            this.txtRefNo.Location = new System.Drawing.Point(12, 102);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "PurchaseNonEntry";
            this.Text = "PurchaseNonEntry";
            this.ResumeLayout(false);
        }
    }
}
