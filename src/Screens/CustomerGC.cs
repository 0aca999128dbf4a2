/*
 * Gathers report filters and passes them to a new CustomerSummaryForm. Load supplies session and
 * firm and fills the POS list; F1 in either customer box opens a ListofUser help owned by this
 * screen, and PassValue or PassValue1 set the from or to code.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the customer group / category report: POS, Group or Category and an optional group
    /// or category, an optional customer range (F1 lists the customers; the range counts only with
    /// both ends) and a date range, then shows CustomerSummaryForm with them. Session and firm come
    /// from the owner's caption.
    /// </summary>
    public partial class CustomerGC : Form
    {
        private ComboBox cmbPOS;
        private ComboBox cmbType;
        private ComboBox cmbGC;
        public ComboBox cmbCustomer;
        public ComboBox cmbToCust;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public CustomerGC()
        {
            InitializeComponent();
        }

        private void CustomerGC_Load(object sender, EventArgs e)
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

        /// <summary>
        /// Sets the from customer code; the name argument is ignored. PassValue1 does the same for
        /// the to box.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            cmbCustomer.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbToCust.Text = id;
        }

        /// <summary>
        /// Shared by both customer boxes: the sender picks the help title, the from box getting the
        /// GC title and any other sender the ToGC one, and cmbPOS goes along; keys other than F1
        /// are left alone.
        /// </summary>
        private void cmbCust_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                user.TXTData(sender == this.cmbCustomer ? "Cust Code Help For GC" : "Cust Code Help For ToGC", this.cmbPOS);
                user.Owner = this;
                user.Show();
            }
        }

        /// <summary>
        /// cmbType goes as its text, while the POS, group or category and customer boxes go as
        /// controls.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            CustomerSummaryForm form = new CustomerSummaryForm();
            form.GCData(this.cmbPOS, this.cmbGC, this.cmbCustomer, this.cmbToCust, this.dtpFrom.Text, this.dtpTo.Text, this.cmbType.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.cmbType = ReportScreen.Choice("cmbType", "Group", "Category");
            this.cmbGC = new ComboBox { Name = "cmbGC" };
            this.cmbCustomer = new ComboBox { Name = "cmbCustomer" };
            this.cmbToCust = new ComboBox { Name = "cmbToCust" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "Report", this.cmbType, "Group / Category", this.cmbGC, "From Customer", this.cmbCustomer, "To Customer", this.cmbToCust, "From Date", this.dtpFrom, "To Date", this.dtpTo);
            this.cmbCustomer.KeyDown += new KeyEventHandler(this.cmbCust_KeyDown);
            this.cmbToCust.KeyDown += new KeyEventHandler(this.cmbCust_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.CustomerGC_Load);
            this.Name = "CustomerGC";
            this.Text = "CUSTOMER GROUP CATEGORY REPORT";
            this.ResumeLayout(false);
        }
    }
}
