using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Discount_Master : Form
    {
        public Discount_Master()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "Discount_Master";
            this.Text = "Discount_Master";
        }
    }
}
