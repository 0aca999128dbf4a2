using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class TaxCodeSetup : Form
    {
        public TaxCodeSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "TaxCodeSetup";
            this.Text = "TaxCodeSetup";
        }
    }
}
