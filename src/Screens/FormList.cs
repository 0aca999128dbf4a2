using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class FormList : Form
    {
        private string str;
        private ComboBox cmbPOS;
        private string firm;
        private string session;

        public FormList()
        {
            InitializeComponent();
        }

        public FormList(SupplierInvoicePaymentEntry ownerForm)
        {
            InitializeComponent();
        }

        public void TXTPFMDATA(string str, ComboBox cmbPOS, string firm, string session)
        {
            this.str = str;
            this.cmbPOS = cmbPOS;
            this.firm = firm;
            this.session = session;
        }

        private void InitializeComponent()
        {
            this.Name = "FormList";
            this.Text = "FormList";
        }
    }
}
