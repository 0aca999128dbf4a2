/*
 * Collects a date range and an optional order-number range, then opens the pending-order report
 * with them. Session and firm are read once in Load, and every click reads the controls again.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the pending orders: date range and an optional order number range, then shows
    /// PENDIGORDERFORM with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class PENDINGORDER : Form
    {
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private TextBox txtFrmOrder;
        private TextBox txtToOrder;
        private Button btnShow;
        private string session;
        private string firm;

        public PENDINGORDER()
        {
            InitializeComponent();
        }

        private void PENDINGORDER_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs on first show, so Owner must already be set; if this throws, the exception
                // is caught and the screen still opens.
                ReportScreen.Caption(base.Owner, out this.session, out this.firm);
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            PENDIGORDERFORM form = new PENDIGORDERFORM();
            // The order numbers are trimmed text and may be empty. The argument order is dates,
            // then order range, then session, then firm.
            form.DATA(this.dtpFrom.Text, this.dtpTo.Text, this.txtFrmOrder.Text.Trim(), this.txtToOrder.Text.Trim(), this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.txtFrmOrder = new TextBox { Name = "txtFrmOrder" };
            this.txtToOrder = new TextBox { Name = "txtToOrder" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "From Date", this.dtpFrom, "To Date", this.dtpTo, "From Order", this.txtFrmOrder, "To Order", this.txtToOrder);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.PENDINGORDER_Load);
            this.Name = "PENDINGORDER";
            this.Text = "PENDING ORDER REPORT";
            this.ResumeLayout(false);
        }
    }
}
