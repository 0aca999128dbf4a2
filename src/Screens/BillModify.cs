/*
 * The code box and number box are public so other forms can reach them. PassValue and PassValue1
 * both put only the id into the code box, while SNMDATA and PassRate just store their string in a
 * field.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class BillModify : Form
    {
        private string sname;
        private string rate;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.NumericUpDown numericUpDown3;

        public BillModify()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            txtCode.Text = id;
        }

        /// <summary>
        /// This has the same effect as PassValue; the name is ignored.
        /// </summary>
        public void PassValue1(string id, string nm)
        {
            txtCode.Text = id;
        }

        public void SNMDATA(string sname)
        {
            this.sname = sname;
        }

        public void PassRate(string rate)
        {
            this.rate = rate;
        }

        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.numericUpDown3.Location = new System.Drawing.Point(12, 42);
            this.numericUpDown3.Name = "numericUpDown3";
            this.Controls.Add(this.numericUpDown3);
            this.Name = "BillModify";
            this.Text = "BillModify";
            this.ResumeLayout(false);
        }
    }
}
