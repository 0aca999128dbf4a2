/*
 * Keeps a supplier code, an item code, a rate and a reference number in public text boxes.
 * PassValue, PassValue2 and PassValue3 fill three of the boxes, while SNMDATA and LevelDATA store
 * two strings.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PurchaseEntry : Form
    {
        private string sname;
        private string userlevel;
        public System.Windows.Forms.TextBox txtSupCode;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.TextBox txtRate;
        public System.Windows.Forms.TextBox txtRefNo;

        public PurchaseEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes only the id into the supplier box.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtSupCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtCode.Text = id;
        }

        public void PassValue3(string id, string nm)
        {
            txtRefNo.Text = id;
        }

        public void SNMDATA(string sname)
        {
            this.sname = sname;
        }

        public void LevelDATA(string userlevel)
        {
            this.userlevel = userlevel;
        }

        /// <summary>
        /// Stacks the four boxes 30 px apart, starting at (12,12).
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSupCode = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtSupCode.Location = new System.Drawing.Point(12, 12);
            this.txtSupCode.Name = "txtSupCode";
            this.Controls.Add(this.txtSupCode);
            this.txtCode.Location = new System.Drawing.Point(12, 42);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.txtRate.Location = new System.Drawing.Point(12, 72);
            this.txtRate.Name = "txtRate";
            this.Controls.Add(this.txtRate);
            this.txtRefNo.Location = new System.Drawing.Point(12, 102);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "PurchaseEntry";
            this.Text = "PurchaseEntry";
            this.ResumeLayout(false);
        }
    }
}
