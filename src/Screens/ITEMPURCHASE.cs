/*
 * Gathers a location, a date range and an item range for an item purchase report and opens
 * ITEMPURCHASEFORM with them. Load sets session and firm from the owner and fills the location
 * box. Both the F1 help list and the report receive these values. PassValue writes an id into the
 * from-item box and PassValue1 writes one into the to-item box.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the item purchases: location, date range and an optional item range (F1 lists the
    /// items), then shows ITEMPURCHASEFORM with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class ITEMPURCHASE : Form
    {
        private ComboBox cmbLoc;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        public ComboBox cmbFICode;
        public ComboBox cmbTICode;
        private Button btnShow;
        private string session;
        private string firm;

        public ITEMPURCHASE()
        {
            InitializeComponent();
        }

        private void ITEMPURCHASE_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbLoc, ReportScreen.LocationList, this.firm, true);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        public void PassValue(string id, string nm)
        {
            cmbFICode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbTICode.Text = id;
        }

        /// <summary>
        /// Both item boxes share this handler: the sender picks the help title. The location box
        /// itself, not its text, goes to the list, so the list sees whatever location is shown when
        /// it reads it. Each F1 press opens another list.
        /// </summary>
        private void cmbItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                user.TXTSSNData(sender == this.cmbFICode ? "Help Purchase From Item Code" : "Help Purchase To Item Code", this.cmbLoc, this.firm, this.session);
                user.Owner = this;
                user.Show();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ITEMPURCHASEFORM form = new ITEMPURCHASEFORM();
            // Item codes are trimmed and passed even when empty. The argument order is location,
            // from and to date, from and to item, session, firm.
            form.SummaryData(this.cmbLoc.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.cmbFICode.Text.Trim(), this.cmbTICode.Text.Trim(), this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbLoc = new ComboBox { Name = "cmbLoc" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbFICode = new ComboBox { Name = "cmbFICode" };
            this.cmbTICode = new ComboBox { Name = "cmbTICode" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "Location", this.cmbLoc, "From Date", this.dtpFrom, "To Date", this.dtpTo, "From Item", this.cmbFICode, "To Item", this.cmbTICode);
            this.cmbFICode.KeyDown += new KeyEventHandler(this.cmbItem_KeyDown);
            this.cmbTICode.KeyDown += new KeyEventHandler(this.cmbItem_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.ITEMPURCHASE_Load);
            this.Name = "ITEMPURCHASE";
            this.Text = "ITEM PURCHASE REPORT";
            this.ResumeLayout(false);
        }
    }
}
