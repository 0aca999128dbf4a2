using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class VoucherPrint : Form
    {
        private ComboBox cmbPOS;
        private string session;
        private string firm;

        public VoucherPrint()
        {
            InitializeComponent();
        }

        public void POSDATA(ComboBox cmbPOS, string session, string firm)
        {
            this.cmbPOS = cmbPOS;
            this.session = session;
            this.firm = firm;
        }

        private void InitializeComponent()
        {
            this.Name = "VoucherPrint";
            this.Text = "VoucherPrint";
        }
    }
}
