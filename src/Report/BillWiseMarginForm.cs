/*
 * Shows a margin figure for each billed line in a date range. Bill lines for one POS code, firm
 * and session are joined with the item's purchase cost and rate and with the company details. Data
 * must be called first to set the filters, which the Load handler then reads. Before the rows are
 * fetched, the handler resolves the optional header text and the footer text, which become Crystal
 * Reports parameters. ReleaseReport detaches and closes whatever report the viewer holds, and both
 * the Load handler and Dispose call it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace POS.Report
{
    public class BillWiseMarginForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// These are read once by the Load handler; active is not an input and receives the Active
        /// attribute text during load.
        /// </summary>
        public String poscode, fromdate, todate, firm, session, active;
        public String rphead;
        public String sno;
        public BillWiseMarginForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public void Data(String pcode, String fdate, String tdate, String ssn, String fm)
        {
            poscode = pcode;
            fromdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        private void AddParameter(String name, String value)
        {
            // A filter that Data never received is bound as an empty string, on whichever adapter
            // da holds at the moment.
            da.SelectCommand.Parameters.AddWithValue(name, value ?? "");
        }

        /// <summary>
        /// The connection is closed by the explicit Close after the main Fill, while the three
        /// lookup Fills open and close a closed connection on their own.
        /// </summary>
        private void BillWiseMarginForm_Load(object sender, EventArgs e)
        {
            try
            {
                String activeQuery = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Bill Wise Margin Report' and Firm=@firm";
                da = new SqlDataAdapter(activeQuery, con);
                AddParameter("@poscode", poscode);
                AddParameter("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Example: no attribute row gives active the value False, so the header query
                // never runs and rphead becomes an empty string.
                if (active == "True")
                {
                    String headerQuery = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(headerQuery, con);
                    AddParameter("@poscode", poscode);
                    AddParameter("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }

                // This query has no POS code or firm condition; the first admin row supplies the
                // phone text, and a fixed string is used when there is none.
                String infoQuery = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(infoQuery, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                // Filters on Bill_Status, and a NULL Bill_Status fails both != tests, so those
                // lines are dropped too; BETWEEN includes both end dates.
                String str = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Item_Master.Purchase_Cost, APOS_Item_Master.Rate, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_Billing INNER JOIN APOS_Item_Master ON APOS_Billing.Item_Code = APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm ";

                da = new SqlDataAdapter(str, con);
                AddParameter("@poscode", poscode);
                AddParameter("@fromdate", fromdate);
                AddParameter("@todate", todate);
                AddParameter("@session", session);
                AddParameter("@firm", firm);
                dt = new DataTable();
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load("C:\\GMTSREPORTS\\BillWiseMarginReport.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
                // Detaches and disposes any report already on the viewer before the new one is
                // assigned; on a first load there is none, so this does nothing.
                ReleaseReport();
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// ReleaseReport runs only on the disposing path, where managed objects may still be used;
        /// when called with disposing false, only base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseReport();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ReleaseReport()
        {
            // The null check covers a viewer that was never created, and the as cast gives null
            // when the viewer has no source or its source is not a ReportDocument.
            ReportDocument rpt = crystalReportViewer1 == null ? null : crystalReportViewer1.ReportSource as ReportDocument;
            if (rpt != null)
            {
                // The source is cleared first so the viewer does not keep a reference to a
                // document that is about to be closed and disposed.
                crystalReportViewer1.ReportSource = null;
                rpt.Close();
                rpt.Dispose();
            }
        }

        /// <summary>
        /// Hides the viewer's close button, logo, refresh button and tool panel, docks it across
        /// the maximized dialog and wires up the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // BillWiseMarginForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BillWiseMarginForm";
            this.Text = "BILL WISE MARGIN REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BillWiseMarginForm_Load);
            this.ResumeLayout(false);
        }
    }
}
