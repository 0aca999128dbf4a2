using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class BILLTYPEMASTER : Form
    {
        public BILLTYPEMASTER()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "BILLTYPEMASTER";
            this.Text = "BILLTYPEMASTER";
        }
    }
}
