using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PurchaseEntryReport : Form
    {
        public System.Windows.Forms.ComboBox cmbRefNo;

        public PurchaseEntryReport()
        {
            InitializeComponent();
        }

        public void PassValue3(string id, string nm)
        {
            cmbRefNo.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbRefNo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbRefNo.Location = new System.Drawing.Point(12, 12);
            this.cmbRefNo.Name = "cmbRefNo";
            this.Controls.Add(this.cmbRefNo);
            this.Name = "PurchaseEntryReport";
            this.Text = "PurchaseEntryReport";
            this.ResumeLayout(false);
        }
    }
}
