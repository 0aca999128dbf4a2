/*
 * Load takes session and firm from the owner and fills the POS box. Each Show click builds a new
 * ItemUtilizationForm from the current box values and opens it beside this screen.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the item utilization: POS, bill range, date or date range and Daily or Periodically,
    /// then shows ItemUtilizationForm with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class ItemUtilization : Form
    {
        private ComboBox cmbPOS;
        private TextBox txtFrmBill;
        private TextBox txtToBill;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public ItemUtilization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner must be set before the form shows. An exception from either call is caught and
        /// dropped, so the screen still opens.
        /// </summary>
        private void ItemUtilization_Load(object sender, EventArgs e)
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
        /// The bill numbers are trimmed but not compared. The type text goes as shown, untrimmed,
        /// and the dates go as the pickers' text.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            ItemUtilizationForm form = new ItemUtilizationForm();
            form.IUData(this.cmbPOS.Text.Trim(), this.txtFrmBill.Text.Trim(), this.txtToBill.Text.Trim(), this.dtpFrom.Text, this.dtpTo.Text, this.cmbType.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.txtFrmBill = new TextBox { Name = "txtFrmBill" };
            this.txtToBill = new TextBox { Name = "txtToBill" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbType = ReportScreen.Choice("cmbType", "Daily", "Periodically");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Bill", this.txtFrmBill, "To Bill", this.txtToBill, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Report", this.cmbType);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.ItemUtilization_Load);
            this.Name = "ItemUtilization";
            this.Text = "ITEM UTILIZATION REPORT";
            this.ResumeLayout(false);
        }
    }
}
