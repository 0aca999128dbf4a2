/*
 * At load, session and firm are read from the owner and the POS box is filled for that firm. Each
 * Show click opens a new BillWiseLOTMarginForm and passes it the trimmed POS text, both dates as
 * the pickers' display text, the session and the firm.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the bill wise LOT margin report: POS and date range, then shows BillWiseLOTMarginForm with them.
    /// Session and firm come from the owner's caption.
    /// </summary>
    public partial class BillWiseLOTMargin : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public BillWiseLOTMargin()
        {
            InitializeComponent();
        }

        private void BillWiseLOTMargin_Load(object sender, EventArgs e)
        {
            try
            {
                // This sets the firm that the POS fill below needs. Any exception is caught and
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
            BillWiseLOTMarginForm form = new BillWiseLOTMarginForm();
            // The dates go as text, so the report gets them in the pickers' display format.
            form.Data(this.cmbPOS.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.BillWiseLOTMargin_Load);
            this.Name = "BillWiseLOTMargin";
            this.Text = "BILL WISE LOT MARGIN REPORT";
            this.ResumeLayout(false);
        }
    }
}
