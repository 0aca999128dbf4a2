/*
 * Session and firm are read from the owner when the form loads, and the POS box is filled for that
 * firm. Pressing F1 in the item box opens an item list owned by this form, which can hand a choice
 * back through PassValue. The Show button passes every box to a new PrintBarcodes form in one
 * CQData call.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for barcode labels: POS, item (F1 lists the items), number of labels, layout, the MRP and
    /// rate printed on them, item code or sub-item barcodes, and whether all pending sub-item labels
    /// are printed instead of one item's, the kinds PrintBarcodes branches on; then shows PrintBarcodes
    /// with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class BarCodePrinting : Form
    {
        private ComboBox cmbPOS;
        public TextBox textBox1;
        private NumericUpDown nudQty;
        private ComboBox cmbType;
        private TextBox txtMRP;
        private TextBox txtRate;
        private ComboBox cmbBT;
        private CheckBox chkPending;
        private Button btnShow;
        private string session;
        private string firm;

        public BarCodePrinting()
        {
            InitializeComponent();
        }

        private void BarCodePrinting_Load(object sender, EventArgs e)
        {
            try
            {
                // Caption must run first because the POS fill below uses the firm it sets. If
                // either call throws, the exception is dropped and the form still opens.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
                ReportScreen.Fill(this.cmbPOS, ReportScreen.POSList, this.firm, true);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Only the id goes into the item box; the name is ignored.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            textBox1.Text = id;
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser user = new ListofUser(this);
                user.TXTSSNData("Help for Bar Printing", this.cmbPOS, this.firm, this.session);
                user.Owner = this;
                user.Show();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            PrintBarcodes form = new PrintBarcodes();
            // A ticked All Pending box sends "0" and an unticked one sends "1". The label count is
            // the spinner value cast to int, from 0 to 10000.
            form.CQData(this.cmbPOS, this.textBox1.Text.Trim(), (int)this.nudQty.Value, this.firm, this.cmbType.Text, this.txtMRP.Text.Trim(), this.txtRate.Text.Trim(), this.cmbBT.Text, this.chkPending.Checked ? "0" : "1");
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.textBox1 = new TextBox { Name = "textBox1" };
            this.nudQty = new NumericUpDown { Name = "nudQty", Maximum = 10000 };
            this.cmbType = ReportScreen.Choice("cmbType", "L", "L40", "T40", "TM2", "T", "TC", "TB50X25", "TM3", "TMS2");
            this.txtMRP = new TextBox { Name = "txtMRP" };
            this.txtRate = new TextBox { Name = "txtRate" };
            this.cmbBT = ReportScreen.Choice("cmbBT", "IC", "SI");
            this.chkPending = new CheckBox { Name = "chkPending", Text = "All Pending Labels" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "Item Code", this.textBox1, "Quantity", this.nudQty, "Layout", this.cmbType, "MRP", this.txtMRP, "Rate", this.txtRate, "Barcode", this.cmbBT, null, this.chkPending);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.BarCodePrinting_Load);
            this.Name = "BarCodePrinting";
            this.Text = "BARCODE PRINTING";
            this.ResumeLayout(false);
        }
    }
}
