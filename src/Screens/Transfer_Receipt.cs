/*
 * Holds two public text boxes and a user level: PassValue writes into txtICode, PassValue1 into
 * txtRefNo, and LevelDATA stores the level string.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Transfer_Receipt : Form
    {
        private string userlevel;
        public System.Windows.Forms.TextBox txtICode;
        public System.Windows.Forms.TextBox txtRefNo;

        public Transfer_Receipt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only id is written; nm is ignored, and each call overwrites what the box held.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtICode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            txtRefNo.Text = id;
        }

        public void LevelDATA(string userlevel)
        {
            this.userlevel = userlevel;
        }

        private void InitializeComponent()
        {
            this.txtICode = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtICode.Location = new System.Drawing.Point(12, 12);
            this.txtICode.Name = "txtICode";
            this.Controls.Add(this.txtICode);
            this.txtRefNo.Location = new System.Drawing.Point(12, 42);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "Transfer_Receipt";
            this.Text = "Transfer_Receipt";
            this.ResumeLayout(false);
        }
    }
}
