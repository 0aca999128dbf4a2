/*
 * Load takes session and firm from the owner, then fills the location box and both item boxes for
 * that firm. Each Show click hands the boxes to a new ItemWisePurchaseEntryForm and opens it.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the item wise purchase entries: location, an optional item range and a date range,
    /// then shows ItemWisePurchaseEntryForm with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class ItemWisePurchaseEntry : Form
    {
        private ComboBox cmbLoc;
        private ComboBox cmbFrmCode;
        private ComboBox cmbToCode;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private string session;
        private string firm;

        public ItemWisePurchaseEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption must run first, because each list is filled for the firm it sets. Any exception
        /// is caught and dropped, so the screen opens with whatever was filled before it.
        /// </summary>
        private void ItemWisePurchaseEntry_Load(object sender, EventArgs e)
        {
            try
            {
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbLoc, ReportScreen.LocationList, this.firm, true);
                ReportScreen.Fill(this.cmbFrmCode, ReportScreen.ItemList, this.firm, false);
                ReportScreen.Fill(this.cmbToCode, ReportScreen.ItemList, this.firm, false);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// The three combo boxes go by reference, not as text, so the report form works on these
        /// same controls. The dates go as the pickers' shown text.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            ItemWisePurchaseEntryForm form = new ItemWisePurchaseEntryForm();
            form.DATA(this.cmbLoc, this.cmbFrmCode, this.cmbToCode, this.dtpFrom.Text, this.dtpTo.Text, this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbLoc = new ComboBox { Name = "cmbLoc" };
            this.cmbFrmCode = new ComboBox { Name = "cmbFrmCode" };
            this.cmbToCode = new ComboBox { Name = "cmbToCode" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "Location", this.cmbLoc, "From Item", this.cmbFrmCode, "To Item", this.cmbToCode, "From Date", this.dtpFrom, "To Date", this.dtpTo);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.ItemWisePurchaseEntry_Load);
            this.Name = "ItemWisePurchaseEntry";
            this.Text = "ITEM WISE PURCHASE ENTRY";
            this.ResumeLayout(false);
        }
    }
}
