using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class TAXCOMPUTATION : Form
    {
        public TAXCOMPUTATION()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "TAXCOMPUTATION";
            this.Text = "TAXCOMPUTATION";
        }
    }
}
