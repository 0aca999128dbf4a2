using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SubItem : Form
    {
        public SubItem()
        {
            InitializeComponent();
        }

        public SubItem(ItemMaster ownerForm)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "SubItem";
            this.Text = "SubItem";
        }
    }
}
