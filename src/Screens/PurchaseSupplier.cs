/*
 * Collects the filters for purchases by supplier and opens either a summary or a detail report.
 * Load reads session and firm, then fills the location list. The two supplier boxes share one F1
 * handler. PassValue1 and PassValue2 set the from and to codes.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the purchases by supplier: location, an optional supplier range (F1 lists the
    /// suppliers), date range and Summary or Detail, then shows PurSWSummForm or PurSupplierWiseForm
    /// with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class PurchaseSupplier : Form
    {
        private ComboBox cmbLoc;
        public TextBox txtFSCode;
        public TextBox txtTSCode;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public PurchaseSupplier()
        {
            InitializeComponent();
        }

        private void PurchaseSupplier_Load(object sender, EventArgs e)
        {
            try
            {
                // Caption must run first, because Fill needs the firm it sets; if either call
                // throws, the location list may stay empty.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbLoc, ReportScreen.LocationList, this.firm, true);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        public void PassValue1(string id, string nm)
        {
            txtFSCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtTSCode.Text = id;
        }

        /// <summary>
        /// One handler serves both supplier boxes. Sender picks the title, so a new box wired here
        /// would get the "To" title.
        /// </summary>
        private void txtSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                // The location combo is passed along so the list can use the chosen location.
                user.TXTData(sender == this.txtFSCode ? "Help on From Supplier Code" : "Help on To Supplier Code", this.cmbLoc);
                user.Owner = this;
                user.Show();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Only the exact text "Summary" opens the summary report. "Detail", or any other text
            // typed into the combo, opens the detail report.
            if (this.cmbType.Text == "Summary")
            {
                PurSWSummForm form = new PurSWSummForm();
                // Both branches pass the same trimmed values in the same order. A blank supplier
                // box is passed as an empty string.
                form.PSW_DATA(this.cmbLoc.Text.Trim(), this.txtFSCode.Text.Trim(), this.txtTSCode.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
                form.Show();
            }
            else
            {
                PurSupplierWiseForm form = new PurSupplierWiseForm();
                form.PSW_DATA(this.cmbLoc.Text.Trim(), this.txtFSCode.Text.Trim(), this.txtTSCode.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
                form.Show();
            }
        }

        private void InitializeComponent()
        {
            this.cmbLoc = new ComboBox { Name = "cmbLoc" };
            this.txtFSCode = new TextBox { Name = "txtFSCode" };
            this.txtTSCode = new TextBox { Name = "txtTSCode" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbType = ReportScreen.Choice("cmbType", "Summary", "Detail");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "Location", this.cmbLoc, "From Supplier", this.txtFSCode, "To Supplier", this.txtTSCode, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Report", this.cmbType);
            this.txtFSCode.KeyDown += new KeyEventHandler(this.txtSupplier_KeyDown);
            this.txtTSCode.KeyDown += new KeyEventHandler(this.txtSupplier_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.PurchaseSupplier_Load);
            this.Name = "PurchaseSupplier";
            this.Text = "PURCHASE SUPPLIER WISE";
            this.ResumeLayout(false);
        }
    }
}
