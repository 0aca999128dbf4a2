/*
 * Collects the filters for stock on hand and opens the code-wise or the category-wise report. Load
 * reads session and firm and fills the location list. The from and to combos share one F1 handler,
 * and PassValue and PassValue1 write into them.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the quantity on hand: location, an optional item code range (F1 lists the items) or
    /// category range, date and Code or Category, then shows QOHCodeForm or QOHCatForm with them.
    /// Session and firm come from the owner's caption.
    /// </summary>
    public partial class QuantityonHand : Form
    {
        private ComboBox cmbLoc;
        public ComboBox cmbfrmcode;
        public ComboBox cmbtocode;
        private DateTimePicker dtpDate;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public QuantityonHand()
        {
            InitializeComponent();
        }

        private void QuantityonHand_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                // Fill needs the firm that Caption has just set, so keep these two calls in this
                // order.
                ReportScreen.Fill(this.cmbLoc, ReportScreen.LocationList, this.firm, true);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        public void PassValue(string id, string nm)
        {
            cmbfrmcode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtocode.Text = id;
        }

        private void cmbcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                // The help list gets the location combo, firm and session. These are set in Load,
                // which runs before the user can press a key.
                user.TXTSSNData(sender == this.cmbfrmcode ? "From Code Help for Quantity on Hand" : "To Code Help for Quantity on Hand", this.cmbLoc, this.firm, this.session);
                user.Owner = this;
                user.Show();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Only the exact text "Code" gives the code report; "Category" or any other text gives
            // the category report. The same from and to combos serve as the range in both cases.
            if (this.cmbType.Text == "Code")
            {
                QOHCodeForm form = new QOHCodeForm();
                // The argument order is location, range, session, firm, then the date last as the
                // picker's display text.
                form.FIDATA(this.cmbLoc.Text.Trim(), this.cmbfrmcode.Text.Trim(), this.cmbtocode.Text.Trim(), this.session, this.firm, this.dtpDate.Text);
                form.Show();
            }
            else
            {
                QOHCatForm form = new QOHCatForm();
                form.FIDATA(this.cmbLoc.Text.Trim(), this.cmbfrmcode.Text.Trim(), this.cmbtocode.Text.Trim(), this.session, this.firm, this.dtpDate.Text);
                form.Show();
            }
        }

        private void InitializeComponent()
        {
            this.cmbLoc = new ComboBox { Name = "cmbLoc" };
            this.cmbfrmcode = new ComboBox { Name = "cmbfrmcode" };
            this.cmbtocode = new ComboBox { Name = "cmbtocode" };
            this.dtpDate = ReportScreen.Date("dtpDate");
            this.cmbType = ReportScreen.Choice("cmbType", "Code", "Category");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "Location", this.cmbLoc, "From", this.cmbfrmcode, "To", this.cmbtocode, "Date", this.dtpDate, "Report", this.cmbType);
            this.cmbfrmcode.KeyDown += new KeyEventHandler(this.cmbcode_KeyDown);
            this.cmbtocode.KeyDown += new KeyEventHandler(this.cmbcode_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.QuantityonHand_Load);
            this.Name = "QuantityonHand";
            this.Text = "QUANTITY ON HAND";
            this.ResumeLayout(false);
        }
    }
}
