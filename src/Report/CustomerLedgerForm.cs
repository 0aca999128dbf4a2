/*
 * Shows a customer ledger in a Crystal Reports viewer. The caller builds the form and passes the
 * period, customer code, session and firm through Data, and the Load handler does the rest when
 * the form is first shown. Load runs three lookups on one connection, in order: whether the firm
 * has the header turned on for 'Customer Ledger', the firm's Report_Header text if it does, and a
 * footer text from the 'Admin' info row. It then fills a table of settlement rows and binds it,
 * with four parameters, to a report file. An empty custcode lists every customer, any other value
 * lists only that customer, and any exception is shown in a message box with the viewer left
 * empty.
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
    public class CustomerLedgerForm : Form
    {
        /// <summary>
        /// The constructor replaces this connection before anything uses it, so the empty one made
        /// here is never opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Data fills these fields and the Load handler reads them, so Data has to be called before
        /// the form is shown; Header, active, rphead and sno are worked out inside Load.
        /// </summary>
        public string fromdate, todate, custcode, Header, Header1, session, firm, active, rphead, sno;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
               
        public CustomerLedgerForm()
        {
            // CreateConnection runs first so that dlac.SqlCon exists; con is a separate
            // SqlConnection built from its connection string, so opening and closing con here
            // leaves dlac.SqlCon alone.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the values; nothing is queried until the form loads.
        /// </summary>
        public void Data(string fdate, string tdate, string ccode, string ssn, string fm)
        {
            fromdate = fdate;
            todate = tdate;
            custcode = ccode;
            session = ssn;
            firm = fm;
        }

        private void CustomerLedgerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // con is still closed at this point, so each of the three lookup Fill calls opens
                // the connection, runs its query and closes it again.
                string QueryStmt1 = "select Active from APOS_ARAttributes where Firm=@firm and Attributes='Customer Ledger'";
                da = new SqlDataAdapter(QueryStmt1, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // When the firm has no row for this attribute, the header stays off, as if Active
                // were 'False'.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }


                // This is an ordinal, case-sensitive comparison, so only the exact text 'True'
                // (what a bit column gives through ToString) turns the header on.
                if (active == "True")
                {
                    string QueryStmt2 = "select Report_Header from APOS_AllHeader where Firm=@firm";
                    da = new SqlDataAdapter(QueryStmt2, con);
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

                // This lookup does not filter by firm; the first returned Admin row supplies the
                // phone number, and a fixed footer text is used when there is none.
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

                // Null does not equal the empty string, so a null custcode takes the
                // single-customer branch, where ?? binds '' and only settlements with an empty
                // Cust_Code can match.
                if (custcode == "")
                {
                    Header = "Customer Ledger from " + fromdate + " to " + todate;

                    // Every customer's settlements of the period are listed, except rows with
                    // Settlement_Mode 'CashHand'. The inner join also drops settlements whose
                    // Cust_Code has no row in APOS_Customer.
                    string Squery = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.Received_Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_AR_CustSettlement.Settlement_Mode!='CashHand'";

                    // Style 103 reads the text as dd/mm/yyyy, so fromdate and todate must be in
                    // that form; BETWEEN includes both ends, and a date-only text becomes midnight
                    // of that day. Rows with a NULL Settlement_Mode are also left out, because !=
                    // against NULL is never true in SQL.
                    da = new SqlDataAdapter(Squery, con);
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");

                    dt = new DataTable();

                    // The connection is opened explicitly for the main query; if Fill throws
                    // between Open and Close, the finally block closes it.
                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    // The report file is loaded from a fixed path, and Header, FIRM, RPHEAD and
                    // SNO must match parameters defined in that file.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\GMTSREPORTS\\CustomerLedgerReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt; 
                }
                else
                {
                    // The header text is the same as in the all-customers branch; the only
                    // difference is the added Cust_Code filter.
                    Header = "Customer Ledger from " + fromdate + " to " + todate;

                    string Squery = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.Cust_Code=@custcode and APOS_AR_CustSettlement.Received_Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_AR_CustSettlement.Settlement_Mode!='CashHand'";

                    da = new SqlDataAdapter(Squery, con);
                    da.SelectCommand.Parameters.AddWithValue("@custcode", custcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");

                    dt = new DataTable();

                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\GMTSREPORTS\\CustomerLedgerReport.rpt");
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
                // SQL errors and all other errors get the same message box; if any step before the
                // ReportSource assignment fails, the viewer shows no report.
                MessageBox.Show(Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this call is harmless
                // after the normal Close.
                con.Close();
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

        /// <summary>
        /// Designer layout: the viewer fills the maximised dialog, and its close and refresh
        /// buttons are hidden.
        /// </summary>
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
            // CustomerLedgerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CustomerLedgerForm";
            this.Text = "CUSTOMER LEDGER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerLedgerForm_Load);
            this.ResumeLayout(false);
        }
    }
}
