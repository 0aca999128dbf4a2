using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CustomerInformation : Form
    {
        public CustomerInformation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "CustomerInformation";
            this.Text = "CustomerInformation";
        }
    }
}
