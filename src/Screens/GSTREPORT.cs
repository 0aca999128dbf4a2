using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class GSTREPORT : Form
    {
        public GSTREPORT()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "GSTREPORT";
            this.Text = "GSTREPORT";
        }
    }
}
