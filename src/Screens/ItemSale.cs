/*
 * Load reads session and firm from the owner and fills the POS list. F1 in either item box opens
 * ListofUser for this screen. Each Show click reads every box at that moment and opens a new
 * report form without waiting for it.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the item sales: POS, date or date range, an optional item range (F1 lists the items)
    /// and Daily or Periodically, then shows ItemSummaryForm or ItemSummaryPDForm with them. Session
    /// and firm come from the owner's caption.
    /// </summary>
    public partial class ItemSale : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        public ComboBox cmbFICode;
        public ComboBox cmbTICode;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public ItemSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner must be set before the form shows, because Caption reads it. Any exception here is
        /// caught and dropped, so the screen still opens, possibly without session, firm or POS
        /// list.
        /// </summary>
        private void ItemSale_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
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
        /// Both item boxes share this handler, so the sender picks the help title: cmbFICode gets
        /// the From title, and cmbTICode, the only other box wired here, gets the To title.
        /// </summary>
        private void cmbItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                user.TXTSSNData(sender == this.cmbFICode ? "Help for From Item Code" : "Help for To Item Code", this.cmbPOS, this.firm, this.session);
                user.Owner = this;
                user.Show();
            }
        }

        /// <summary>
        /// Only the exact text Daily opens ItemSummaryForm. Periodically, an empty box or any other
        /// text opens ItemSummaryPDForm. The dates go as the pickers' shown text, and the codes go
        /// trimmed.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (this.cmbType.Text == "Daily")
            {
                ItemSummaryForm form = new ItemSummaryForm();
                form.SummaryData(this.cmbPOS.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.cmbFICode.Text.Trim(), this.cmbTICode.Text.Trim(), this.session, this.firm);
                form.Show();
            }
            else
            {
                ItemSummaryPDForm form = new ItemSummaryPDForm();
                form.SummaryData(this.cmbPOS.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.cmbFICode.Text.Trim(), this.cmbTICode.Text.Trim(), this.session, this.firm);
                form.Show();
            }
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbFICode = new ComboBox { Name = "cmbFICode" };
            this.cmbTICode = new ComboBox { Name = "cmbTICode" };
            this.cmbType = ReportScreen.Choice("cmbType", "Daily", "Periodically");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo, "From Item", this.cmbFICode, "To Item", this.cmbTICode, "Report", this.cmbType);
            this.cmbFICode.KeyDown += new KeyEventHandler(this.cmbItem_KeyDown);
            this.cmbTICode.KeyDown += new KeyEventHandler(this.cmbItem_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.ItemSale_Load);
            this.Name = "ItemSale";
            this.Text = "ITEM SALES REPORT";
            this.ResumeLayout(false);
        }
    }
}
