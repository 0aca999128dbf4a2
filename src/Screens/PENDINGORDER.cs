using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PENDINGORDER : Form
    {
        public PENDINGORDER()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "PENDINGORDER";
            this.Text = "PENDINGORDER";
        }
    }
}
