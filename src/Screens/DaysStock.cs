/*
 * Gathers an item range and a date for a day's stock report and opens DayStockForm with them. Load
 * reads session and firm from the owner and fills both item boxes from the same item list for that
 * firm, so either end of the range can be any listed item.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the day's stock: item range and date, then shows DayStockForm with them and today's
    /// date. Session and firm come from the owner's caption.
    /// </summary>
    public partial class DaysStock : Form
    {
        private ComboBox cmbFrmCode;
        private ComboBox cmbToCode;
        private DateTimePicker dtpDate;
        private Button btnShow;
        private string session;
        private string firm;

        public DaysStock()
        {
            InitializeComponent();
        }

        private void DaysStock_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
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
            DayStockForm form = new DayStockForm();
            // The fourth argument is today's date as a two-digit day, a two-digit month and a
            // four-digit year; the slash in the format takes the current culture's date separator.
            form.FTDData(this.cmbFrmCode.Text.Trim(), this.cmbToCode.Text.Trim(), this.dtpDate.Text, DateTime.Now.ToString("dd/MM/yyyy"));
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbFrmCode = new ComboBox { Name = "cmbFrmCode" };
            this.cmbToCode = new ComboBox { Name = "cmbToCode" };
            this.dtpDate = ReportScreen.Date("dtpDate");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "From Item", this.cmbFrmCode, "To Item", this.cmbToCode, "Date", this.dtpDate);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.DaysStock_Load);
            this.Name = "DaysStock";
            this.Text = "DAY'S STOCK";
            this.ResumeLayout(false);
        }
    }
}
