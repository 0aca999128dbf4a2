using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemInfoRForm : Form
    {
        private string firm;

        public ItemInfoRForm()
        {
            InitializeComponent();
        }

        public void DATAFM(string firm)
        {
            this.firm = firm;
        }

        private void InitializeComponent()
        {
            this.Name = "ItemInfoRForm";
            this.Text = "ItemInfoRForm";
        }
    }
}
