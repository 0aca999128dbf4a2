/*
 * Stores values that callers push in through setter methods. PassValue and PassValue1 write the
 * code box, and the remaining setters each store one string field.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Each of these fields is written only by its matching setter below.
        /// </summary>
        private string sname;
        private string userlevel;
        private string ordertype;
        private string orderno;
        private string rate;
        /// <summary>
        /// Public, so other screens can reach these controls directly.
        /// </summary>
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.NumericUpDown numericUpDown1;

        public POSBilling()
        {
            InitializeComponent();
        }

        public void PassValue(string id)
        {
            txtCode.Text = id;
        }

        /// <summary>
        /// Fills only the code box, the same as PassValue.
        /// </summary>
        public void PassValue1(string id, string nm)
        {
            txtCode.Text = id;
        }

        public void SNMDATA(string sname)
        {
            this.sname = sname;
        }

        public void SNMLEVEL(string userlevel)
        {
            this.userlevel = userlevel;
        }

        public void OrderType(string ordertype)
        {
            this.ordertype = ordertype;
        }

        public void GetOrderNo(string orderno)
        {
            this.orderno = orderno;
        }

        public void PassRate(string rate)
        {
            this.rate = rate;
        }

        /// <summary>
        /// Places the code box at (12,12) and the spinner 30 px below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.numericUpDown1.Location = new System.Drawing.Point(12, 42);
            this.numericUpDown1.Name = "numericUpDown1";
            this.Controls.Add(this.numericUpDown1);
            this.Name = "POSBilling";
            this.Text = "POSBilling";
            this.ResumeLayout(false);
        }
    }
}
