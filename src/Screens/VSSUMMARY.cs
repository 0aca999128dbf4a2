using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class VSSUMMARY : Form
    {
        public VSSUMMARY()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "VSSUMMARY";
            this.Text = "VSSUMMARY";
        }
    }
}
