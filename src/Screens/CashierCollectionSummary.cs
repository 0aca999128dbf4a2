/*
 * Collects the report's filters, then on Show hands them to a new CASHIERCOLLECTIONFORM. Load
 * reads session and firm first, because the firm is the argument each Fill call uses for the POS
 * and cashier lists.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the cashier collection: POS, an optional cashier range and a date range, then shows
    /// CASHIERCOLLECTIONFORM with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class CashierCollectionSummary : Form
    {
        private ComboBox cmbPOS;
        private ComboBox cmbFrmCashier;
        private ComboBox cmbToCashier;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public CashierCollectionSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on first show, and Owner is read then, so a caller sets Owner before Show. Any
        /// exception from these calls is caught and dropped, and the screen still opens.
        /// </summary>
        private void CashierCollectionSummary_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
                ReportScreen.Fill(this.cmbFrmCashier, ReportScreen.CashierList, this.firm, false);
                ReportScreen.Fill(this.cmbToCashier, ReportScreen.CashierList, this.firm, false);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Passes the three combo boxes themselves, not their text, plus the pickers' displayed
        /// date strings; each click opens another non-modal viewer.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            CASHIERCOLLECTIONFORM form = new CASHIERCOLLECTIONFORM();
            form.SETDATA(this.cmbPOS, this.cmbFrmCashier, this.cmbToCashier, this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.cmbFrmCashier = new ComboBox { Name = "cmbFrmCashier" };
            this.cmbToCashier = new ComboBox { Name = "cmbToCashier" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Cashier", this.cmbFrmCashier, "To Cashier", this.cmbToCashier, "From Date", this.dtpFrom, "To Date", this.dtpTo);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.CashierCollectionSummary_Load);
            this.Name = "CashierCollectionSummary";
            this.Text = "CASHIER COLLECTION SUMMARY";
            this.ResumeLayout(false);
        }
    }
}
