using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class MRN : Form
    {
        private string id;
        private string nm;

        public MRN()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            this.id = id;
            this.nm = nm;
        }

        private void InitializeComponent()
        {
            this.Name = "MRN";
            this.Text = "MRN";
        }
    }
}
