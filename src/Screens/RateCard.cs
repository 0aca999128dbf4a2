using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class RateCard : Form
    {
        public RateCard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "RateCard";
            this.Text = "RateCard";
        }
    }
}
