using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SEARCHSKUBARCODE : Form
    {
        public SEARCHSKUBARCODE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "SEARCHSKUBARCODE";
            this.Text = "SEARCHSKUBARCODE";
        }
    }
}
