/*
 * Session and firm are taken from the owner at load, and the POS box is filled for that firm. On
 * Show, a new BillModifyForm receives the trimmed POS text, both dates as display text and the
 * chosen report kind.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the bill modified report: POS, date or date range and Daily or Periodically (the
    /// kinds BillModifyForm branches on), then shows BillModifyForm with them. Session and firm come
    /// from the owner's caption.
    /// </summary>
    public partial class BillModifiedReport : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public BillModifiedReport()
        {
            InitializeComponent();
        }

        private void BillModifiedReport_Load(object sender, EventArgs e)
        {
            try
            {
                // The firm must be known before the POS box is filled. An exception here is
                // dropped.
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
            BillModifyForm form = new BillModifyForm();
            // DPData takes the from date first, then the POS, then the to date.
            form.DPData(this.dtpFrom.Text, this.cmbPOS.Text.Trim(), this.dtpTo.Text, this.cmbType.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbType = ReportScreen.Choice("cmbType", "Daily", "Periodically");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Report", this.cmbType);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.BillModifiedReport_Load);
            this.Name = "BillModifiedReport";
            this.Text = "BILL MODIFIED REPORT";
            this.ResumeLayout(false);
        }
    }
}
