/*
 * A form with two text boxes and a numeric box, plus two strings it keeps: PassValue writes an id
 * into the first text box and PassValue1 into the second, while SNMDATA and PassRate only store
 * their argument in a field.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SALERETURN : Form
    {
        private string sname;
        private string rate;
        public System.Windows.Forms.TextBox txtCustomer;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.NumericUpDown numericUpDown1;

        public SALERETURN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The nm argument is ignored; the id overwrites the box text.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtCustomer.Text = id;
        }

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
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            this.txtCustomer.Location = new System.Drawing.Point(12, 12);
            this.txtCustomer.Name = "txtCustomer";
            this.Controls.Add(this.txtCustomer);
            this.txtCode.Location = new System.Drawing.Point(12, 42);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.numericUpDown1.Location = new System.Drawing.Point(12, 72);
            this.numericUpDown1.Name = "numericUpDown1";
            this.Controls.Add(this.numericUpDown1);
            this.Name = "SALERETURN";
            this.Text = "SALERETURN";
            this.ResumeLayout(false);
        }
    }
}
