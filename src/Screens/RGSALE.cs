using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class RGSALE : Form
    {
        public RGSALE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "RGSALE";
            this.Text = "RGSALE";
        }
    }
}
