using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class DISCOUNTAP : Form
    {
        public DISCOUNTAP()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "DISCOUNTAP";
            this.Text = "DISCOUNTAP";
        }
    }
}
