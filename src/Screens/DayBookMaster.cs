using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class DayBookMaster : Form
    {
        public DayBookMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "DayBookMaster";
            this.Text = "DayBookMaster";
        }
    }
}
