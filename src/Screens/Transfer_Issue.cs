/*
 * Holds public inputs that callers fill: PassValue writes into txtICode, PassValue1 into txtRefNo,
 * and LevelDATA keeps the user level. numericUpDown1 has no setter method here and is reached
 * through its public field.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Transfer_Issue : Form
    {
        private string userlevel;
        public System.Windows.Forms.TextBox txtICode;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.TextBox txtRefNo;

        public Transfer_Issue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// nm is ignored; only id reaches the box.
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
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtICode.Location = new System.Drawing.Point(12, 12);
            this.txtICode.Name = "txtICode";
            this.Controls.Add(this.txtICode);
            this.numericUpDown1.Location = new System.Drawing.Point(12, 42);
            this.numericUpDown1.Name = "numericUpDown1";
            this.Controls.Add(this.numericUpDown1);
            this.txtRefNo.Location = new System.Drawing.Point(12, 72);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "Transfer_Issue";
            this.Text = "Transfer_Issue";
            this.ResumeLayout(false);
        }
    }
}
