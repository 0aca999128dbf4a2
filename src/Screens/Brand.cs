using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Brand : Form
    {
        private string str;
        private ComboBox cmb;

        public Brand()
        {
            InitializeComponent();
        }

        public Brand(CustomerProfile ownerForm)
        {
            InitializeComponent();
        }

        public Brand(DayBookMngt ownerForm)
        {
            InitializeComponent();
        }

        public Brand(ItemMaster ownerForm)
        {
            InitializeComponent();
        }

        public Brand(Supplier_Master ownerForm)
        {
            InitializeComponent();
        }

        public void TXTData(string str, ComboBox cmb)
        {
            this.str = str;
            this.cmb = cmb;
        }

        private void InitializeComponent()
        {
            this.Name = "Brand";
            this.Text = "Brand";
        }
    }
}
