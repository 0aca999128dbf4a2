/*
 * A form with a combo box, cmbFSupp, and a text box, txtFItem, whose text callers set: PassValue1
 * and PassValue5 both write into the combo box, and PassValue2 and PassValue4 both write into the
 * text box, so either method of a pair reaches the same control.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SupplierWiseItems : Form
    {
        public System.Windows.Forms.ComboBox cmbFSupp;
        public System.Windows.Forms.TextBox txtFItem;

        public SupplierWiseItems()
        {
            InitializeComponent();
        }

        public void PassValue1(string id, string nm)
        {
            cmbFSupp.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtFItem.Text = id;
        }

        /// <summary>
        /// This has the same effect as PassValue2; nm is ignored.
        /// </summary>
        public void PassValue4(string id, string nm)
        {
            txtFItem.Text = id;
        }

        public void PassValue5(string id, string nm)
        {
            cmbFSupp.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbFSupp = new System.Windows.Forms.ComboBox();
            this.txtFItem = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.cmbFSupp.Location = new System.Drawing.Point(12, 12);
            this.cmbFSupp.Name = "cmbFSupp";
            this.Controls.Add(this.cmbFSupp);
            this.txtFItem.Location = new System.Drawing.Point(12, 42);
            this.txtFItem.Name = "txtFItem";
            this.Controls.Add(this.txtFItem);
            this.Name = "SupplierWiseItems";
            this.Text = "SupplierWiseItems";
            this.ResumeLayout(false);
        }
    }
}
