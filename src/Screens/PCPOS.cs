using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PCPOS : Form
    {
        public PCPOS()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "PCPOS";
            this.Text = "PCPOS";
        }
    }
}
