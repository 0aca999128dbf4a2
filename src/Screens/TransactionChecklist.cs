/*
 * Holds four public text boxes bounding a supplier range and an item range. Callers fill them
 * through PassValue, PassValue1, PassValue2 and PassValue3, which write into txtfrmsupplier,
 * txttoSupplier, txtfrmItem and txttoItem in that order.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class TransactionChecklist : Form
    {
        public System.Windows.Forms.TextBox txtfrmsupplier;
        public System.Windows.Forms.TextBox txttoSupplier;
        public System.Windows.Forms.TextBox txtfrmItem;
        public System.Windows.Forms.TextBox txttoItem;

        public TransactionChecklist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each PassValue method writes only id; nm is ignored.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtfrmsupplier.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            txttoSupplier.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtfrmItem.Text = id;
        }

        public void PassValue3(string id, string nm)
        {
            txttoItem.Text = id;
        }

        private void InitializeComponent()
        {
            this.txtfrmsupplier = new System.Windows.Forms.TextBox();
            this.txttoSupplier = new System.Windows.Forms.TextBox();
            this.txtfrmItem = new System.Windows.Forms.TextBox();
            this.txttoItem = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtfrmsupplier.Location = new System.Drawing.Point(12, 12);
            this.txtfrmsupplier.Name = "txtfrmsupplier";
            this.Controls.Add(this.txtfrmsupplier);
            this.txttoSupplier.Location = new System.Drawing.Point(12, 42);
            this.txttoSupplier.Name = "txttoSupplier";
            this.Controls.Add(this.txttoSupplier);
            this.txtfrmItem.Location = new System.Drawing.Point(12, 72);
            this.txtfrmItem.Name = "txtfrmItem";
            this.Controls.Add(this.txtfrmItem);
            this.txttoItem.Location = new System.Drawing.Point(12, 102);
            this.txttoItem.Name = "txttoItem";
            this.Controls.Add(this.txttoItem);
            this.Name = "TransactionChecklist";
            this.Text = "TransactionChecklist";
            this.ResumeLayout(false);
        }
    }
}
