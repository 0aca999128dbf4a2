/*
 * A form with two combo boxes, one above the other, whose text other code sets: PassValue writes
 * an id into the first box and PassValue1 writes one into the second.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ReceiptIssueSummary : Form
    {
        public System.Windows.Forms.ComboBox cmbfrmItem;
        public System.Windows.Forms.ComboBox cmbtoItem;

        public ReceiptIssueSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The nm argument is not used; id replaces whatever text the box held.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            cmbfrmItem.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtoItem.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbfrmItem = new System.Windows.Forms.ComboBox();
            this.cmbtoItem = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbfrmItem.Location = new System.Drawing.Point(12, 12);
            this.cmbfrmItem.Name = "cmbfrmItem";
            this.Controls.Add(this.cmbfrmItem);
            this.cmbtoItem.Location = new System.Drawing.Point(12, 42);
            this.cmbtoItem.Name = "cmbtoItem";
            this.Controls.Add(this.cmbtoItem);
            this.Name = "ReceiptIssueSummary";
            this.Text = "ReceiptIssueSummary";
            this.ResumeLayout(false);
        }
    }
}
