using System.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemMarginForm : Form
    {
        public ItemMarginForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "ItemMarginForm";
            this.Text = "ItemMarginForm";
        }
    }
}
