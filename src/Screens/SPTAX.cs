using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SPTAX : Form
    {
        public SPTAX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "SPTAX";
            this.Text = "SPTAX";
        }
    }
}
