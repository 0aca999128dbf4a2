using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CHOOSE_FIRM : Form
    {
        public CHOOSE_FIRM()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "CHOOSE_FIRM";
            this.Text = "CHOOSE_FIRM";
        }
    }
}
