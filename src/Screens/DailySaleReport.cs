/*
 * Collects the filters, and on Show picks the viewer by the report type and hands either one the
 * same seven arguments. Load reads session and firm, then fills the POS list with the firm.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the sale report: POS (blank for all), date or date range, Daily or Periodically, with
    /// or without customers and which bills (ALL, GST or NON GST), the kinds SaleReportForm and
    /// SaleReportFormPD branch on, then shows one of them. Session and firm come from the owner's
    /// caption.
    /// </summary>
    public partial class DailySaleReport : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private ComboBox cmbCust;
        private ComboBox cmbGST;
        private Button btnShow;
        private string session;
        private string firm;

        public DailySaleReport()
        {
            InitializeComponent();
        }

        private void DailySaleReport_Load(object sender, EventArgs e)
        {
            try
            {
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
            // Exact, case-sensitive match: only "Daily" opens SaleReportForm; "Periodically", a
            // blank or any other text goes to SaleReportFormPD.
            if (this.cmbType.Text == "Daily")
            {
                SaleReportForm form = new SaleReportForm();
                // Order is from date, POS, to date, customer choice, session, firm, bill kind;
                // only the POS is trimmed, and the customer and bill choices go as raw text, such
                // as "WOC" and "NON GST".
                form.PDData(this.dtpFrom.Text, this.cmbPOS.Text.Trim(), this.dtpTo.Text, this.cmbCust.Text, this.session, this.firm, this.cmbGST.Text);
                form.Show();
            }
            else
            {
                SaleReportFormPD form = new SaleReportFormPD();
                form.PDData(this.dtpFrom.Text, this.cmbPOS.Text.Trim(), this.dtpTo.Text, this.cmbCust.Text, this.session, this.firm, this.cmbGST.Text);
                form.Show();
            }
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbType = ReportScreen.Choice("cmbType", "Daily", "Periodically");
            this.cmbCust = ReportScreen.Choice("cmbCust", "WOC", "WC");
            this.cmbGST = ReportScreen.Choice("cmbGST", "ALL", "GST", "NON GST");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Report", this.cmbType, "Customer", this.cmbCust, "Bills", this.cmbGST);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.DailySaleReport_Load);
            this.Name = "DailySaleReport";
            this.Text = "SALE REPORT";
            this.ResumeLayout(false);
        }
    }
}
