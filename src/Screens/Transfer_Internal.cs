/*
 * Holds three public text boxes that callers fill: PassValue writes into txtICode, PassValue1 into
 * txtReceived and PassValue2 into txtRefNo, while LevelDATA keeps a user level string.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Transfer_Internal : Form
    {
        private string userlevel;
        public System.Windows.Forms.TextBox txtICode;
        public System.Windows.Forms.TextBox txtReceived;
        public System.Windows.Forms.TextBox txtRefNo;

        public Transfer_Internal()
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
            txtReceived.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtRefNo.Text = id;
        }

        /// <summary>
        /// Stores the level as given, with no check, replacing any earlier value.
        /// </summary>
        public void LevelDATA(string userlevel)
        {
            this.userlevel = userlevel;
        }

        private void InitializeComponent()
        {
            this.txtICode = new System.Windows.Forms.TextBox();
            this.txtReceived = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtICode.Location = new System.Drawing.Point(12, 12);
            this.txtICode.Name = "txtICode";
            this.Controls.Add(this.txtICode);
            this.txtReceived.Location = new System.Drawing.Point(12, 42);
            this.txtReceived.Name = "txtReceived";
            this.Controls.Add(this.txtReceived);
            this.txtRefNo.Location = new System.Drawing.Point(12, 72);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "Transfer_Internal";
            this.Text = "Transfer_Internal";
            this.ResumeLayout(false);
        }
    }
}
