using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class BANKBDETAIL : Form
    {
        private string session;
        private string firm;

        public BANKBDETAIL()
        {
            InitializeComponent();
        }

        public void POSDATA(string session, string firm)
        {
            this.session = session;
            this.firm = firm;
        }

        private void InitializeComponent()
        {
            this.Name = "BANKBDETAIL";
            this.Text = "BANKBDETAIL";
        }
    }
}
