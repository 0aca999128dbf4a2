using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class BillRepost_DateWise : Form
    {
        public BillRepost_DateWise()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "BillRepost_DateWise";
            this.Text = "BillRepost_DateWise";
        }
    }
}
