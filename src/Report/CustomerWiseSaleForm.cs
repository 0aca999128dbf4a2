/*
 * Shows item-level sales per customer for one POS code, firm and session in a Crystal Reports
 * viewer. The caller passes the POS code, customer range, period, session and firm through Data
 * before showing the form. The Load handler then checks whether the 'Customer Wise Sale Report'
 * header is active for that POS code and firm, reads the header and footer texts, fills a table of
 * billing lines joined to customers, and binds it to a report file. A single space in either
 * customer bound means all customers; otherwise only codes inside the range are listed. Dispose
 * also releases the report document held by the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class CustomerWiseSaleForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Data sets the input fields and Load reads them; Header, active, rphead and sno are
        /// computed in Load.
        /// </summary>
        public string poscode, fromcust, tocust, Header, fromdate, todate, session, firm, active, rphead, sno;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;


        public CustomerWiseSaleForm()
        {
            // CreateConnection must run before dlac.SqlCon is read; con is a separate connection
            // built from its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the values. The all-customers test in Load compares fromcust and tocust with
        /// a single space, not with an empty string.
        /// </summary>
        public void Data(string pcode, string fcust, string tcust, string fdate, string tdate, string ssn, string fm)
        {
            poscode = pcode;
            fromcust = fcust;
            tocust = tcust;
            fromdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        private void CustomerWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Both the attribute lookup and the header lookup are keyed on POS_Code as well as
                // Firm. firm has no ?? fallback, unlike the other parameters, so Data must receive
                // a non-null firm.
                string QueryStmt1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Customer Wise Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(QueryStmt1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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


                // Only the exact, case-sensitive text 'True' turns the header on; a missing
                // attribute row was already mapped to 'False'.
                if (active == "True")
                {
                    string QueryStmt2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(QueryStmt2, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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

                // The footer text does not depend on POS code or firm; the first Admin row is
                // used, or a fixed text when there is none.
                string Squery2 = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(Squery2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }

                // A single space in either bound selects all customers. For example, fromcust
                // 'C001' with tocust ' ' still lists everyone, while an empty string takes the
                // range branch and becomes a bound of ''.
                if (fromcust == " " || tocust == " ")
                {
                    Header = "Customer Wise Sale Report from " + fromdate + " to " + todate;

                    // Each row is one billing line. The != tests drop Cancelled and Refund lines,
                    // and also lines whose Bill_Status is NULL, because a comparison with NULL is
                    // not true in SQL.
                    string Squery = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Firm=@firm and APOS_Billing.Session=@session";

                    da = new SqlDataAdapter(Squery, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");

                    dt = new DataTable();

                    // The connection is opened explicitly for the main query; the finally block
                    // closes it if Fill throws.
                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();
                    // Header, FIRM, RPHEAD and SNO must match parameters defined in this report
                    // file.
                    cryRpt.Load("C:\\GMTSREPORTS\\CustomerWiseSaleReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    Header = "Customer Wise Sale Report from " + fromdate + " to " + todate;

                    // BETWEEN on Cust_Code compares text and includes both ends. With bounds 'C1'
                    // and 'C3', the code 'C10' falls inside, because it sorts after 'C1' and
                    // before 'C3'.
                    string Squery = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Customer.Cust_Code between @fromcust and @tocust and APOS_Billing.Firm=@firm and APOS_Billing.Session=@session";

                    da = new SqlDataAdapter(Squery, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromcust", fromcust ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tocust", tocust ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");

                    dt = new DataTable();

                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\GMTSREPORTS\\CustomerWiseSaleReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }               
            }
            catch (SqlException Ex)
            {
                // Both catch blocks show only the message text, with no caption or icon.
                MessageBox.Show(Ex.Message);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The report document is detached from the viewer before it is closed and disposed, so
            // the viewer is not left pointing at a disposed document.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                crystalReportViewer1.ReportSource = null;
                if (rpt != null)
                {
                    rpt.Close();
                    rpt.Dispose();
                }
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
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CustomerWiseSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CustomerWiseSaleForm";
            this.Text = "CUSTOMER WISE SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerWiseSaleForm_Load);
            this.ResumeLayout(false);
        }
    }
}
