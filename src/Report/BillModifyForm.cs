/*
 * Shows paid bill lines that also have an entry in the bill-modification table for one POS code,
 * firm and session, through a Crystal Reports viewer. A caller sets the public filter fields,
 * usually through DPData, before the form loads. The Load handler reads those fields and runs its
 * queries in a fixed order: the header switch, the header text, the admin phone for the footer
 * text, and then the report rows for a single day or for a date range. The rows and the three text
 * values go to a report file loaded from disk, which is shown in the docked viewer.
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
    public class BillModifyForm : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from DataLAccess's connection
        /// string, and every query in the Load handler runs over that one instance.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each query reuses this field in turn, and AddParameter writes to whichever adapter it
        /// holds, so a new adapter must be assigned before its parameters are added.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// fdate and todate go to SQL as text and are parsed there with style 103, so they must be
        /// written as day/month/year.
        /// </summary>
        public String fdate, poscode, todate, Header;
        /// <summary>
        /// type selects the query, and only the exact values Daily and Periodically produce a
        /// report; active and rphead are filled in by the Load handler rather than supplied by the
        /// caller.
        /// </summary>
        public String type, active, rphead, session, firm;
        public String sno;
        public BillModifyForm()
        {
            // CreateConnection has to run first so that dlac.SqlCon exists when its connection
            // string is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the filters and runs no query; call it before the form is shown, because the
        /// Load handler reads these fields once.
        /// </summary>
        public void DPData(String date, String pcode, String tdate,String tp,String ssn,String fm)
        {
            fdate = date;
            poscode = pcode;
            todate = tdate;
            type = tp;
            session = ssn;
            firm = fm;
        }

        private void AddParameter(String name, String value)
        {
            // AddWithValue infers the SQL type from the string, and the null check turns a filter
            // that was never set into an empty string, so every named parameter still gets a
            // value.
            da.SelectCommand.Parameters.AddWithValue(name, value ?? "");
        }

        /// <summary>
        /// This handler never opens the connection itself: SqlDataAdapter.Fill opens a closed
        /// connection and closes it again, so each Fill stands on its own.
        /// </summary>
        private void BillModifyForm_Load(object sender, EventArgs e)
        {
            try
            {
                String activeQuery = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Bill Modified Report' and Firm=@firm";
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
                // Example: with no attribute row, active becomes False, the header query is
                // skipped and rphead ends up empty; only the exact text True leads to the lookup.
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

                // This query has no POS code or firm condition, so every store gets the same
                // footer text, taken from the first admin row returned.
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

                // The inner joins keep only paid lines whose bill number, POS code and item code
                // also appear in APOS_BillModify, so each row holds the original and the modified
                // values side by side.
                if (type == "Daily")
                {
                    Header = "Bill Modified Report on " + fdate;
                    // The Expr aliases keep the BillModify columns apart from the Billing columns
                    // of the same name in the DataTable, and the report is bound to that table by
                    // column name.
                    String str = "SELECT APOS_Billing.Item_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Discount,APOS_Billing.NetAmount, APOS_Billing.POS_Code,APOS_Billing.Reason,APOS_Billing.Rate AS Expr7,APOS_Billing.Date, APOS_BillModify.Bill_No AS Expr1, APOS_BillModify.Item_Code AS Expr2,APOS_BillModify.Item_Description AS Expr3, APOS_BillModify.Quantity AS Expr4, APOS_BillModify.SubTotal AS Expr5, APOS_BillModify.Rate,APOS_BillModify.Discount AS Expr6, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.BillModify_Person,APOS_BillPrint.BillModify_Time,APOS_BillPrint.BillModify_Date,APOS_BillPrint.Billing_Time,APOS_BillPrint.Date As Expr10 FROM APOS_Billing INNER JOIN APOS_BillModify ON APOS_Billing.Bill_No = APOS_BillModify.Bill_No and APOS_Billing.POS_Code=APOS_BillModify.POS_Code and APOS_Billing.Item_Code=APOS_BillModify.Item_Code INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No where APOS_Item_Master.POS_Code=@poscode and APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Billing.Status='Paid' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                    da = new SqlDataAdapter(str, con);
                    AddParameter("@poscode", poscode);
                    AddParameter("@fdate", fdate);
                    AddParameter("@session", session);
                    AddParameter("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\GMTSREPORTS\\BillModifyReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                // Periodically uses an inclusive BETWEEN on the two converted dates; any other
                // type skips both branches and the viewer stays empty.
                if (type == "Periodically")
                {
                    Header = "Bill Modified Report from " + fdate + " to " + todate;
                    String str = "SELECT APOS_Billing.Item_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Discount,APOS_Billing.NetAmount, APOS_Billing.POS_Code,APOS_Billing.Reason,APOS_Billing.Rate AS Expr7,APOS_Billing.Date, APOS_BillModify.Bill_No AS Expr1, APOS_BillModify.Item_Code AS Expr2,APOS_BillModify.Item_Description AS Expr3, APOS_BillModify.Quantity AS Expr4, APOS_BillModify.SubTotal AS Expr5, APOS_BillModify.Rate,APOS_BillModify.Discount AS Expr6, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.BillModify_Person,APOS_BillPrint.BillModify_Time,APOS_BillPrint.BillModify_Date,APOS_BillPrint.Billing_Time,APOS_BillPrint.Date As Expr10 FROM APOS_Billing INNER JOIN APOS_BillModify ON APOS_Billing.Bill_No = APOS_BillModify.Bill_No and APOS_Billing.POS_Code=APOS_BillModify.POS_Code and APOS_Billing.Item_Code=APOS_BillModify.Item_Code INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No where APOS_Item_Master.POS_Code=@poscode and APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Status='Paid' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                    da = new SqlDataAdapter(str, con);
                    AddParameter("@poscode", poscode);
                    AddParameter("@fdate", fdate);
                    AddParameter("@todate", todate);
                    AddParameter("@session", session);
                    AddParameter("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\GMTSREPORTS\\BillModifyReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;

                }
            }
            catch (SqlException sqlEx)
            {
                sqlEx.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Close does nothing on a connection that Fill has already closed, so this step
                // behaves the same whether or not a query failed.
                con.Close();
            }
        }

        private IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// InitializeComponent never creates a container, so components stays null and only
        /// base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer across a maximized fixed dialog and hides its close button, logo and
        /// tool panel; it also wires up the Load handler, which is what starts the queries.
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
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // BillModifyForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BillModifyForm";
            this.Text = "BILL MODIFIED REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BillModifyForm_Load);
            this.ResumeLayout(false);
        }
    }
}
