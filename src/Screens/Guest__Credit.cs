using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Guest__Credit : Form
    {
        public Guest__Credit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "Guest__Credit";
            this.Text = "Guest__Credit";
        }
    }
}
