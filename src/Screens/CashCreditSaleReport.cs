/*
 * Load reads session and firm from the owner and fills the POS list for that firm; Show then
 * passes the picker, POS and layout texts to one report form through DPData before showing it,
 * branching on the report type's text.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the cash/credit sale: POS, date or date range, which report (Daily or Periodically
    /// for all bills, Cash Sale for the paid bills of a day) and the layout the setters take (Bill or
    /// Date, which CashSaleForm branches on), then shows CashCreditSaleForm, CashCreditSaleFormPD or
    /// CashSaleForm with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class CashCreditSaleReport : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private ComboBox cmbLayout;
        private Button btnShow;
        private string session;
        private string firm;

        public CashCreditSaleReport()
        {
            InitializeComponent();
        }

        private void CashCreditSaleReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Caption must run first, since Fill needs the firm it sets; any exception is
                // caught and dropped, so the screen still opens.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (this.cmbType.Text == "Daily")
            {
                CashCreditSaleForm form = new CashCreditSaleForm();
                // Dates go on as the pickers' display text, not as DateTime values.
                form.DPData(this.dtpFrom.Text, this.cmbPOS.Text.Trim(), this.session, this.firm, this.cmbLayout.Text);
                form.Show();
            }
            else if (this.cmbType.Text == "Periodically")
            {
                CashCreditSaleFormPD form = new CashCreditSaleFormPD();
                // Only this branch uses dtpTo, passed third, after the POS.
                form.DPData(this.dtpFrom.Text, this.cmbPOS.Text.Trim(), this.dtpTo.Text, this.session, this.firm, this.cmbLayout.Text);
                form.Show();
            }
            else
            {
                // Any report text other than Daily or Periodically, Cash Sale included, reaches
                // this form.
                CashSaleForm form = new CashSaleForm();
                form.DPData(this.dtpFrom.Text, this.cmbPOS.Text.Trim(), this.session, this.firm, this.cmbLayout.Text);
                form.Show();
            }
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbType = ReportScreen.Choice("cmbType", "Daily", "Periodically", "Cash Sale");
            this.cmbLayout = ReportScreen.Choice("cmbLayout", "Bill", "Date");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Report", this.cmbType, "Layout", this.cmbLayout);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.CashCreditSaleReport_Load);
            this.Name = "CashCreditSaleReport";
            this.Text = "CASH/CREDIT SALE REPORT";
            this.ResumeLayout(false);
        }
    }
}
