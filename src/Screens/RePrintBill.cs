using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for a bill to print again: POS, bill date, bill number and layout (A4, GA1, GA2 or GA3,
    /// as ReprintBillReport branches), then shows ReprintBillReport with them; the viewer reads the
    /// firm's name, address, phone and TIN from AUTO_Firm itself. Session and firm come from the
    /// owner's caption.
    /// </summary>
    public partial class RePrintBill : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpDate;
        private ComboBox cmbBillNo;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;
        private string uid;

        public RePrintBill()
        {
            InitializeComponent();
        }

        public void UCode(string uid)
        {
            this.uid = uid;
        }

        private void RePrintBill_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
                ReportScreen.Fill(this.cmbBillNo, "select distinct Bill_No from APOS_BillPrint where Firm=@Firm order by Bill_No", this.firm, false);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ReprintBillReport form = new ReprintBillReport();
            form.BILLNO(this.cmbPOS, this.cmbBillNo, this.dtpDate.Text, "", this.firm, "", "", "", "", this.cmbType.Text, this.session, this.firm, "");
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpDate = ReportScreen.Date("dtpDate");
            this.cmbBillNo = new ComboBox { Name = "cmbBillNo" };
            this.cmbType = ReportScreen.Choice("cmbType", "A4", "GA1", "GA2", "GA3");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "Date", this.dtpDate, "Bill No", this.cmbBillNo, "Layout", this.cmbType);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.RePrintBill_Load);
            this.Name = "RePrintBill";
            this.Text = "REPRINT BILL";
            this.ResumeLayout(false);
        }
    }
}
