using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class DefaultHead : Form
    {
        public DefaultHead()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "DefaultHead";
            this.Text = "DefaultHead";
        }
    }
}
