/*
 * Load takes session and firm from the owner and fills the location box and both item boxes for
 * that firm. Each Show click opens a new MINMAXSTOCKFORM with the current selections.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// Asks for the minimum and maximum stock levels: location and an optional item range, then shows
    /// MINMAXSTOCKFORM with them. Session and firm come from the owner's caption.
    /// </summary>
    public partial class MINMAXSTOCK : Form
    {
        private ComboBox cmbLoc;
        private ComboBox cmbFrmCode;
        private ComboBox cmbToCode;
        private Button btnShow;
        private string session;
        private string firm;

        public MINMAXSTOCK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption runs first because the three fills use the firm it sets. Any exception is caught
        /// and dropped, so the screen still opens.
        /// </summary>
        private void MINMAXSTOCK_Load(object sender, EventArgs e)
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
        /// Location and item codes go trimmed. Empty item boxes pass as empty strings, and From and
        /// To are not compared here.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            MINMAXSTOCKFORM form = new MINMAXSTOCKFORM();
            form.DATA(this.cmbLoc.Text.Trim(), this.cmbFrmCode.Text.Trim(), this.cmbToCode.Text.Trim(), this.session, this.firm);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.cmbLoc = new ComboBox { Name = "cmbLoc" };
            this.cmbFrmCode = new ComboBox { Name = "cmbFrmCode" };
            this.cmbToCode = new ComboBox { Name = "cmbToCode" };
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow, "Location", this.cmbLoc, "From Item", this.cmbFrmCode, "To Item", this.cmbToCode);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Load += new EventHandler(this.MINMAXSTOCK_Load);
            this.Name = "MINMAXSTOCK";
            this.Text = "MIN/MAX ITEM STOCK";
            this.ResumeLayout(false);
        }
    }
}
