using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CashCreditSaleReport : Form
    {
        public CashCreditSaleReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "CashCreditSaleReport";
            this.Text = "CashCreditSaleReport";
        }
    }
}
