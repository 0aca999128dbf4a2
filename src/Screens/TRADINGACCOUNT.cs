/*
 * Lets the user pick a date range for the trading account and opens a TRADINGACCFORM window with
 * it. Load fills the session and firm fields, and each Show click then hands both pickers' text
 * and those fields to a new report window.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the trading account: date range, then shows TRADINGACCFORM with it. Session and firm
    /// come from the owner's caption.
    /// </summary>
    public partial class TRADINGACCOUNT : Form
    {
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public TRADINGACCOUNT()
        {
            InitializeComponent();
        }

        private void TRADINGACCOUNT_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
            }
            catch (Exception exception)
            {
                // The exception is dropped, so the screen still opens if Caption fails.
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            TRADINGACCFORM form = new TRADINGACCFORM();
            // DATA takes firm before session, and the dates go as the pickers' displayed text, not
            // as DateTime values.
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
            this.Load += new EventHandler(this.TRADINGACCOUNT_Load);
            this.Name = "TRADINGACCOUNT";
            this.Text = "TRADING ACCOUNT";
            this.ResumeLayout(false);
        }
    }
}
