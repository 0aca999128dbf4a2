using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemWisePurchaseEntry : Form
    {
        public ItemWisePurchaseEntry()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "ItemWisePurchaseEntry";
            this.Text = "ItemWisePurchaseEntry";
        }
    }
}
