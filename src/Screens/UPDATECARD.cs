using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class UPDATECARD : Form
    {
        public UPDATECARD()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "UPDATECARD";
            this.Text = "UPDATECARD";
        }
    }
}
