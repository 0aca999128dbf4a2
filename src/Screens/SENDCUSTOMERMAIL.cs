using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SENDCUSTOMERMAIL : Form
    {
        public SENDCUSTOMERMAIL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "SENDCUSTOMERMAIL";
            this.Text = "SENDCUSTOMERMAIL";
        }
    }
}
