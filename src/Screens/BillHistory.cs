/*
 * Session and firm are read from the owner at load, then the POS box and both item boxes are
 * filled for that firm. On Show, a new BillHistoryForm receives the three combo boxes themselves,
 * the two dates as the pickers' display text, and the session and firm.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the item bill history: POS, date range and an optional item range, then shows
    /// BillHistoryForm with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class BillHistory : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbFrmCode;
        private ComboBox cmbToCode;
        private Button btnShow;
        private string session;
        private string firm;

        public BillHistory()
        {
            InitializeComponent();
        }

        private void BillHistory_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs before the fills, which depend on the firm it sets. A failure anywhere
                // here is dropped and leaves the later boxes unfilled.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
                ReportScreen.Fill(this.cmbFrmCode, ReportScreen.ItemList, this.firm, false);
                ReportScreen.Fill(this.cmbToCode, ReportScreen.ItemList, this.firm, false);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Each click opens another report window.
            BillHistoryForm form = new BillHistoryForm();
            form.DATA(this.cmbPOS, this.dtpFrom.Text, this.dtpTo.Text, this.cmbFrmCode, this.cmbToCode, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbFrmCode = new ComboBox { Name = "cmbFrmCode" };
            this.cmbToCode = new ComboBox { Name = "cmbToCode" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo,
                "From Item", this.cmbFrmCode, "To Item", this.cmbToCode);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.BillHistory_Load);
            this.Name = "BillHistory";
            this.Text = "ITEM BILLING HISTORY";
            this.ResumeLayout(false);
        }
    }
}
