using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Margin_Analysis_Report : Form
    {
        public Margin_Analysis_Report()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "Margin_Analysis_Report";
            this.Text = "Margin_Analysis_Report";
        }
    }
}
