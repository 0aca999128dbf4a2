/*
 * Two combo boxes, placed 12 and 42 pixels down, take their text from outside: PassValue sets the
 * text of the first box and PassValue1 the text of the second.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SalePurchaseConsolidate : Form
    {
        public System.Windows.Forms.ComboBox cmbfrmitem;
        public System.Windows.Forms.ComboBox cmbtoitem;

        public SalePurchaseConsolidate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only id is used and nm is dropped; the box's earlier text is replaced.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            cmbfrmitem.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtoitem.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbfrmitem = new System.Windows.Forms.ComboBox();
            this.cmbtoitem = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbfrmitem.Location = new System.Drawing.Point(12, 12);
            this.cmbfrmitem.Name = "cmbfrmitem";
            this.Controls.Add(this.cmbfrmitem);
            this.cmbtoitem.Location = new System.Drawing.Point(12, 42);
            this.cmbtoitem.Name = "cmbtoitem";
            this.Controls.Add(this.cmbtoitem);
            this.Name = "SalePurchaseConsolidate";
            this.Text = "SalePurchaseConsolidate";
            this.ResumeLayout(false);
        }
    }
}
