using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ClosedLotsReport : Form
    {
        public ClosedLotsReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "ClosedLotsReport";
            this.Text = "ClosedLotsReport";
        }
    }
}
