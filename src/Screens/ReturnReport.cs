using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ReturnReport : Form
    {
        private string session;
        private string firm;

        public ReturnReport()
        {
            InitializeComponent();
        }

        public void SSFDATA(string session, string firm)
        {
            this.session = session;
            this.firm = firm;
        }

        private void InitializeComponent()
        {
            this.Name = "ReturnReport";
            this.Text = "ReturnReport";
        }
    }
}
