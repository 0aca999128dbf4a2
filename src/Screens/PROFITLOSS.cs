/*
 * Collects a date range and opens the profit and loss report with it. Session and firm are read
 * from the owner when the screen loads.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the profit and loss account: date range, then shows PROFITLOSSFORM with it. Session
    /// and firm come from the owner's caption.
    /// </summary>
    public partial class PROFITLOSS : Form
    {
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public PROFITLOSS()
        {
            InitializeComponent();
        }

        private void PROFITLOSS_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set before the first Show, because Load runs at that point.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            PROFITLOSSFORM form = new PROFITLOSSFORM();
            // Firm comes before session here, the reverse of the other report screens, so match
            // DATA's parameter order when you change this call.
            form.DATA(this.dtpFrom.Text, this.dtpTo.Text, this.firm, this.session);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "From Date", this.dtpFrom, "To Date", this.dtpTo);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.PROFITLOSS_Load);
            this.Name = "PROFITLOSS";
            this.Text = "PROFIT AND LOSS ACCOUNT";
            this.ResumeLayout(false);
        }
    }
}
