/*
 * Holds the public inputs that callers fill: PassValue sets txtCode, PassValue1 sets the text of
 * the cmbECode combo box, PassValue2 sets txtRefNo, while LevelDATA and PassRate keep a user level
 * and a rate as strings.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Wastage : Form
    {
        private string userlevel;
        private string rate;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.ComboBox cmbECode;
        public System.Windows.Forms.TextBox txtRefNo;

        public Wastage()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            txtCode.Text = id;
        }

        /// <summary>
        /// Setting a ComboBox's Text need not select a list item; with the default DropDown style
        /// any text is shown and SelectedIndex stays -1.
        /// </summary>
        public void PassValue1(string id, string nm)
        {
            cmbECode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtRefNo.Text = id;
        }

        public void LevelDATA(string userlevel)
        {
            this.userlevel = userlevel;
        }

        public void PassRate(string rate)
        {
            this.rate = rate;
        }

        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.cmbECode = new System.Windows.Forms.ComboBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.numericUpDown1.Location = new System.Drawing.Point(12, 42);
            this.numericUpDown1.Name = "numericUpDown1";
            this.Controls.Add(this.numericUpDown1);
            this.cmbECode.Location = new System.Drawing.Point(12, 72);
            this.cmbECode.Name = "cmbECode";
            this.Controls.Add(this.cmbECode);
            this.txtRefNo.Location = new System.Drawing.Point(12, 102);
            this.txtRefNo.Name = "txtRefNo";
            this.Controls.Add(this.txtRefNo);
            this.Name = "Wastage";
            this.Text = "Wastage";
            this.ResumeLayout(false);
        }
    }
}
