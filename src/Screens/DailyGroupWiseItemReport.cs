using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class DailyGroupWiseItemReport : Form
    {
        public DailyGroupWiseItemReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "DailyGroupWiseItemReport";
            this.Text = "DailyGroupWiseItemReport";
        }
    }
}
