/*
 * Collects a date range and a customer code and hands them to a new CustomerLedgerForm. Load only
 * reads session and firm; there is no POS list here, and F1 in the code box opens a ListofUser
 * help that is given just a title.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the customer ledger: date range and the customer (F1 lists the customers; no code
    /// lists every customer's settlements, whatever the dates), then shows CustomerLedgerForm with
    /// them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class CustomerLedger : Form
    {
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        public TextBox txtCustCode;
        private Button btnShow;
        private string session;
        private string firm;

        public CustomerLedger()
        {
            InitializeComponent();
        }

        private void CustomerLedger_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Public setter for the customer code; the name argument is unused.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtCustCode.Text = id;
        }

        private void txtCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                user.TXTPData("Customer Ledger Help");
                user.Owner = this;
                user.Show();
            }
        }

        /// <summary>
        /// The code is trimmed, so "  C01 " goes as "C01" and a box of only spaces goes as an empty
        /// string; the dates go as the pickers' displayed text.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            CustomerLedgerForm form = new CustomerLedgerForm();
            form.Data(this.dtpFrom.Text, this.dtpTo.Text, this.txtCustCode.Text.Trim(), this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.txtCustCode = new TextBox { Name = "txtCustCode" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Customer Code", this.txtCustCode);
            this.txtCustCode.KeyDown += new KeyEventHandler(this.txtCustCode_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.CustomerLedger_Load);
            this.Name = "CustomerLedger";
            this.Text = "CUSTOMER LEDGER";
            this.ResumeLayout(false);
        }
    }
}
