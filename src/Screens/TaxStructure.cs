using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class TaxStructure : Form
    {
        public TaxStructure()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "TaxStructure";
            this.Text = "TaxStructure";
        }
    }
}
