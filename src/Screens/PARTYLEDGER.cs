/*
 * Collects the filters for a party ledger and opens the ledger report with them. Load reads
 * session and firm once. PassValue lets a help list fill the party code and name. Show reads every
 * control fresh on each click.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for a party ledger: date range, the party (F1 lists the parties of the settlements and
    /// gives code and name; no name lists every party's entries) and whether the entries are limited
    /// to the session and to the dates, then shows PARTYLEDGERFORM with them. Session and firm come
    /// from the owner's caption.
    /// </summary>
    public partial class PARTYLEDGER : Form
    {
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        public TextBox txtPARTY;
        private TextBox txtName;
        private CheckBox chkSession;
        private CheckBox chkDate;
        private Button btnShow;
        private string session;
        private string firm;

        public PARTYLEDGER()
        {
            InitializeComponent();
        }

        private void PARTYLEDGER_Load(object sender, EventArgs e)
        {
            try
            {
                // Caption reads from base.Owner, and Load runs when the form is first shown, so
                // the caller has to set Owner before calling Show.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Fills both party boxes at once, so the code and name shown belong to the same pick.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtPARTY.Text = id;
            txtName.Text = nm;
        }

        private void txtPARTY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Each F1 press opens a separate non-modal list owned by this screen.
                ListofUser user = new ListofUser(this);
                user.TXTPData("PARTY LEDGER HELP");
                user.Owner = this;
                user.Show();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            PARTYLEDGERFORM form = new PARTYLEDGERFORM();
            // Checkboxes become "Y" or "N": Session Wise ticked and Date Wise clear gives "Y",
            // "N". The dates go as the pickers' display text.
            form.DATA(this.dtpFrom.Text, this.dtpTo.Text, this.txtName.Text.Trim(), this.txtPARTY.Text.Trim(), this.chkSession.Checked ? "Y" : "N", this.chkDate.Checked ? "Y" : "N", this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.txtPARTY = new TextBox { Name = "txtPARTY" };
            this.txtName = new TextBox { Name = "txtName" };
            this.chkSession = new CheckBox { Name = "chkSession", Text = "Session Wise" };
            this.chkDate = new CheckBox { Name = "chkDate", Text = "Date Wise" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Party Code", this.txtPARTY, "Party Name", this.txtName, null, this.chkSession, null, this.chkDate);
            this.txtPARTY.KeyDown += new KeyEventHandler(this.txtPARTY_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.PARTYLEDGER_Load);
            this.Name = "PARTYLEDGER";
            this.Text = "PARTY LEDGER";
            this.ResumeLayout(false);
        }
    }
}
