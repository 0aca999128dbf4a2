using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemQtyForm : Form
    {
        private ComboBox cmbLoc;
        private ComboBox cmbFrmItem;
        private ComboBox cmbToItem;
        private string session;
        private string firm;

        public ItemQtyForm()
        {
            InitializeComponent();
        }

        public void ITEMDATA(ComboBox cmbLoc, ComboBox cmbFrmItem, ComboBox cmbToItem, string session, string firm)
        {
            this.cmbLoc = cmbLoc;
            this.cmbFrmItem = cmbFrmItem;
            this.cmbToItem = cmbToItem;
            this.session = session;
            this.firm = firm;
        }

        private void InitializeComponent()
        {
            this.Name = "ItemQtyForm";
            this.Text = "ItemQtyForm";
        }
    }
}
