/*
 * Two combo boxes sit on this form, and callers set their text: PassValue targets cmbfrmCode and
 * PassValue1 targets cmbtoCode, both taking only the id.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class StockRegister : Form
    {
        public System.Windows.Forms.ComboBox cmbfrmCode;
        public System.Windows.Forms.ComboBox cmbtoCode;

        public StockRegister()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbfrmCode.Text = id;
        }

        /// <summary>
        /// Like PassValue, this ignores nm.
        /// </summary>
        public void PassValue1(string id, string nm)
        {
            cmbtoCode.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbfrmCode = new System.Windows.Forms.ComboBox();
            this.cmbtoCode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbfrmCode.Location = new System.Drawing.Point(12, 12);
            this.cmbfrmCode.Name = "cmbfrmCode";
            this.Controls.Add(this.cmbfrmCode);
            this.cmbtoCode.Location = new System.Drawing.Point(12, 42);
            this.cmbtoCode.Name = "cmbtoCode";
            this.Controls.Add(this.cmbtoCode);
            this.Name = "StockRegister";
            this.Text = "StockRegister";
            this.ResumeLayout(false);
        }
    }
}
