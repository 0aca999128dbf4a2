using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CURRENCYCALCULATION : Form
    {
        public CURRENCYCALCULATION()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "CURRENCYCALCULATION";
            this.Text = "CURRENCYCALCULATION";
        }
    }
}
