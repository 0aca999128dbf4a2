/*
 * Collects POS, customer range and dates and hands them as strings to a new CustomerWiseSaleForm.
 * Load reads session and firm and fills the POS list; F1 in either customer text box opens a
 * ListofUser help with the POS box, and PassValue or PassValue1 set the from or to code.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the customer wise sale: POS, an optional customer range (F1 lists the customers) and a
    /// date range, then shows CustomerWiseSaleForm with them; a blank customer goes as the single
    /// space that the viewer reads as no range. Session and firm come from the owner's caption.
    /// </summary>
    public partial class CustomerWiseSale : Form
    {
        private ComboBox cmbPOS;
        public TextBox txtFCust;
        public TextBox txtTCust;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public CustomerWiseSale()
        {
            InitializeComponent();
        }

        private void CustomerWiseSale_Load(object sender, EventArgs e)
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
            txtFCust.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            txtTCust.Text = id;
        }

        /// <summary>
        /// One handler serves both boxes: the from box gets the From title and every other sender
        /// the To title.
        /// </summary>
        private void txtCust_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                user.TXTData(sender == this.txtFCust ? "From Customer Help" : "To Customer Help", this.cmbPOS);
                user.Owner = this;
                user.Show();
            }
        }

        /// <summary>
        /// Each end is trimmed and tested on its own: "" or "   " becomes " " and " C01 " becomes
        /// "C01", so a filled from with a blank to sends a code and a single space.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            string fcust = this.txtFCust.Text.Trim() == "" ? " " : this.txtFCust.Text.Trim();
            string tcust = this.txtTCust.Text.Trim() == "" ? " " : this.txtTCust.Text.Trim();
            CustomerWiseSaleForm form = new CustomerWiseSaleForm();
            form.Data(this.cmbPOS.Text.Trim(), fcust, tcust, this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.txtFCust = new TextBox { Name = "txtFCust" };
            this.txtTCust = new TextBox { Name = "txtTCust" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Customer", this.txtFCust, "To Customer", this.txtTCust, "From Date", this.dtpFrom, "To Date", this.dtpTo);
            this.txtFCust.KeyDown += new KeyEventHandler(this.txtCust_KeyDown);
            this.txtTCust.KeyDown += new KeyEventHandler(this.txtCust_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.CustomerWiseSale_Load);
            this.Name = "CustomerWiseSale";
            this.Text = "CUSTOMER WISE SALE REPORT";
            this.ResumeLayout(false);
        }
    }
}
