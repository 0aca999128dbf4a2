/*
 * Gathers the inputs for a tax collection report and opens one of two report forms with them. Load
 * reads session and firm from the owner and fills the POS box for that firm. Show later sends
 * those stored values with the chosen POS and both dates, so Load has to have run first.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the tax collection: POS, date or date range and Daily or Periodically, then shows
    /// TaxCollectionDailyForm or TaxCollectionPDForm with them. Session and firm come from the owner's
    /// caption.
    /// </summary>
    public partial class DailyTaxCollection : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public DailyTaxCollection()
        {
            InitializeComponent();
        }

        private void DailyTaxCollection_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
            }
            catch (Exception exception)
            {
                // The exception text is built and then discarded, so a failed load shows no
                // message and can leave session, firm or the POS list empty.
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Only the exact, case-sensitive text Daily picks the daily form; anything else,
            // including an empty box, opens TaxCollectionPDForm.
            if (this.cmbType.Text == "Daily")
            {
                TaxCollectionDailyForm form = new TaxCollectionDailyForm();
                form.TXTDATA(this.cmbPOS.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
                form.Show();
            }
            else
            {
                TaxCollectionPDForm form = new TaxCollectionPDForm();
                form.TXTDATA(this.cmbPOS.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
                form.Show();
            }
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
            this.Load += new EventHandler(this.DailyTaxCollection_Load);
            this.Name = "DailyTaxCollection";
            this.Text = "TAX COLLECTION REPORT";
            this.ResumeLayout(false);
        }
    }
}
