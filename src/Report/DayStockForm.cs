/*
 * Shows one day's stock movements for a range of item codes in a Crystal Reports viewer. FTDData
 * must be called before the form is shown. The Load handler then runs a single query that joins
 * the item master to that date's issue, receipt and wastage rows, and binds the result, with no
 * report parameters, to a report file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class DayStockForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;

        /// <summary>
        /// fromcode and tocode bound the item codes inclusively, and date is read as dd/mm/yyyy.
        /// </summary>
        public string fromcode, tocode, date, currdate;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

       
        public DayStockForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Inside this method, dt is the string parameter, which hides the DataTable field of the
        /// same name.
        /// </summary>
        public void FTDData(string frmitem, string toitem, string dt, string cdate)
        {
            fromcode = frmitem;
            tocode = toitem;
            date = dt;
            currdate = cdate;
        }
        private void DayStockForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Expr1 and Expr2 carry the receipt and wastage quantities, and the report's
                // fields bind to these column names. The inner joins keep only items of the
                // chosen range that have rows on the chosen date in all three movement tables.
                string Squery = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Item_Category,APOS_Item_Master.Opening_Balance, APOS_Transfer_Issue.Quantity, APOS_Transfer_Receipt.Quantity AS Expr1, APOS_Wastage.Quantity AS Expr2 FROM APOS_Item_Master INNER JOIN APOS_Transfer_Issue ON APOS_Item_Master.Item_Code = APOS_Transfer_Issue.Item_Code INNER JOIN APOS_Transfer_Receipt ON APOS_Item_Master.Item_Code = APOS_Transfer_Receipt.Item_Code INNER JOIN APOS_Wastage ON APOS_Item_Master.Item_Code = APOS_Wastage.Item_Code where APOS_Item_Master.Item_Code between @FromCode and @ToCode and APOS_Transfer_Issue.Date=Convert(DateTime,@Date,103) and APOS_Transfer_Receipt.Date=Convert(DateTime,@Date,103) and APOS_Wastage.Date=Convert(DateTime,@Date,103)";

                // These parameters get no null fallback, so FTDData must set each one. The joins
                // multiply rows: an item with 2 issue rows, 3 receipt rows and 1 wastage row on
                // the date gives 2 × 3 × 1 = 6 output rows, each repeating its Opening_Balance.
                da = new SqlDataAdapter(Squery, con);
                da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                da.SelectCommand.Parameters.AddWithValue("@Date", date);

                dt = new DataTable();

                // con is not opened here; the adapter opens it around the query and closes it
                // again.
                da.Fill(dt);

                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load("C:\\GMTSREPORTS\\DayStockReport.rpt");
                cryRpt.SetDataSource(dt);
                
                crystalReportViewer1.ReportSource = cryRpt;
                // RefreshReport makes the viewer render the newly assigned document.
                crystalReportViewer1.RefreshReport();

            }
            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message, "DAY STOCK REPORT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "DAY STOCK REPORT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // DayStockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DayStockForm";
            this.Text = "DAY STOCK REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DayStockForm_Load);
            this.ResumeLayout(false);
        }
    }
}
