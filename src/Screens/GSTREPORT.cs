/*
 * Gathers the inputs for a GST summary and opens GSTB2B with them. Load reads session and firm
 * from the owner and fills the POS box for that firm. Show sends those stored values with the
 * dates and the chosen kind, so a failed Load may leave session and firm unset.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for a GST summary: POS, date range and the kind (B2B, B2CL, B2CS or HSN, as GSTB2B
    /// branches), then shows GSTB2B with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class GSTREPORT : Form
    {
        private ComboBox cmbPOS;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbType;
        private Button btnShow;
        private string session;
        private string firm;

        public GSTREPORT()
        {
            InitializeComponent();
        }

        private void GSTREPORT_Load(object sender, EventArgs e)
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

        private void btnShow_Click(object sender, EventArgs e)
        {
            GSTB2B form = new GSTB2B();
            // The argument order differs from the other report screens: both dates come first,
            // then the kind as shown, untrimmed, then session and firm, with the trimmed POS last.
            form.DATA(this.dtpFrom.Text, this.dtpTo.Text, this.cmbType.Text, this.session, this.firm, this.cmbPOS.Text.Trim());
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbPOS = new ComboBox { Name = "cmbPOS" };
            this.dtpFrom = ReportScreen.Date("dtpFrom");
            this.dtpTo = ReportScreen.Date("dtpTo");
            this.cmbType = ReportScreen.Choice("cmbType", "B2B", "B2CL", "B2CS", "HSN");
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "POS", this.cmbPOS, "From Date", this.dtpFrom, "To Date", this.dtpTo, "Report", this.cmbType);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.GSTREPORT_Load);
            this.Name = "GSTREPORT";
            this.Text = "GST REPORT";
            this.ResumeLayout(false);
        }
    }
}
