/*
 * Shows a tax collection report over bills in a date range for one firm and session, optionally
 * limited to one POS code, in a Crystal Reports viewer that fills the form. A caller first passes
 * the filters through TXTDATA; the Load handler, wired in InitializeComponent, then reads several
 * settings (header switch, tax layout, footer text, state). It runs one of four bill queries with
 * the filters bound by AddFilterParameters and binds the result to a report file. The state and
 * tax setting choose the report file and columns; the POS code chooses whether rows are limited to
 * one terminal. Errors end loading silently, leaving the viewer empty.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
#endregion

///<summary>
///This class is to show tax collection report based on item
///</summary>
namespace POS.Report
{
    ///<summary>
    ///It is called when the tax collection report form is loaded and shows
    ///the tax collection  report
    ///</summary>
    public class TaxCollectionPDForm : System.Windows.Forms.Form
    {
         /// <summary>
         /// Replaced in the constructor by a connection built from dlac's connection string; every
         /// query below runs on it, and SqlDataAdapter opens and closes it around each fill.
         /// </summary>
         SqlConnection con = new SqlConnection();
         DataLAccess dlac = new DataLAccess();
        private System.Data.DataTable dt;
        /// <summary>
        /// da and ds are reused for each settings query; each step makes a fresh DataSet, so
        /// Tables[0] always holds the latest result.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataSet ds;
        /// <summary>
        /// Filter values come from TXTDATA; active, rphead, taxreport, state and sno are read from
        /// settings tables during Load, and header is the date-range caption for the per-bill
        /// layout.
        /// </summary>
        private string pcode, fdate, tdate, active, rphead, cname, session, firm, taxreport, header,state,sno;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
      
        /// <summary>
        /// Default constructor
        /// </summary>
        public TaxCollectionPDForm()
        {
            // The connection string is read from dlac.SqlCon after CreateConnection, so these
            // calls keep this order.
            dlac.CreateConnection();
            con  = new SqlConnection(dlac.SqlCon.ConnectionString);
            
            // Required for Windows Form Designer support
            InitializeComponent();

        }

        /// <summary>
        /// To set parameters for the report
        /// </summary>
        /// <param name="poscode">a strig which holds POS Code</param>
        /// <param name="frmdate">a strig which holds From Date</param>
        /// <param name="todate">a string which holds To Date</param>
        /// <param name="ssn">a string which holds session value</param>
        /// <param name="fm">a string which holds Firm </param>
        public void TXTDATA(string poscode, string frmdate, string todate, string ssn,string fm)
        {
            // Only stores the values; nothing is queried until Load, so this must be called before
            // the form is shown. The dates are later read by SQL Server with style 103, which
            // takes day/month/year text, and an empty poscode selects all terminals.
            pcode = poscode;
            fdate = frmdate;
            tdate = todate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Adds the report filter values as query parameters
        /// </summary>
        /// <param name="adapter">the adapter whose select command gets the parameters</param>
        private void AddFilterParameters(SqlDataAdapter adapter)
        {
            // Each filter goes in as a parameter rather than being spliced into the SQL text; a
            // field still null because TXTDATA was not called is sent as an empty string. All five
            // are added to every adapter, whichever names its query actually uses.
            adapter.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tdate", tdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
        }

        /// <summary>
        /// Shows the tax collection report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaxCollectionPDForm_Load(object sender, System.EventArgs e)
        {
         try
         {

         // Per-terminal switch for this report: only the first matching row counts, and no row
         // means the header is off.
         string s11 = "select Active from APOS_ARAttributes where POS_Code=@pcode and Attributes='Tax Collection Report' and Firm=@firm";
            da = new SqlDataAdapter(s11,con);
            AddFilterParameters(da);
            ds = new DataSet();
            da.Fill(ds);
            if ((ds.Tables[0].Rows.Count > 0))
            {
                // The value is compared as text below, so only one whose ToString gives exactly
                // "True" turns the header on; for a bit column that is the true value.
                active = ds.Tables[0].Rows[0]["Active"].ToString();

            }
            else
            {
                active = "False";
            }
            // AUTO_Tax is read without a filter, so its first row sets the layout for every firm;
            // the fallback "NVS SUMMARY" leads to the per-bill layout because only "VS SUMMARY" is
            // tested.
            string s12 = "select Tax from AUTO_Tax";
            da = new SqlDataAdapter(s12,con);
            ds = new DataSet();
            da.Fill(ds);
            if ((ds.Tables[0].Rows.Count > 0))
            {
                taxreport = ds.Tables[0].Rows[0]["Tax"].ToString();

            }
            else
            {
                taxreport = "NVS SUMMARY";
            }

            // The header text is looked up only when the switch is on; otherwise, or when no
            // header row exists, RPHEAD gets an empty string.
            if (active == "True")
            {

                // Filtered by POS code and firm only; with an empty pcode, only a row stored with
                // an empty POS_Code matches.
                string s13 = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                da = new SqlDataAdapter(s13, con);
                AddFilterParameters(da);
                ds = new DataSet();
                da.Fill(ds);
                if ((ds.Tables[0].Rows.Count > 0))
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
         // Same footer rule as the supplier report: the first Admin row's Office_PhoneNo, or a
         // fixed text when there is none.
         string s14 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
            da = new SqlDataAdapter(s14, con);
            ds = new DataSet();
            da.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {

                sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();

            }
            else
            {

                sno = "Developed by TELRONO-5550100100";
            }

            // With no row here, state keeps its earlier value (null on a first load), so neither
            // state block below matches and no report is bound.
            string s15 = "select State from APOS_ChooseState";
            da = new SqlDataAdapter(s15, con);
            ds = new DataSet();
            da.Fill(ds);
            if ((ds.Tables[0].Rows.Count > 0))
            {
                state = ds.Tables[0].Rows[0]["State"].ToString();
            }
            
          

            // Only these two state texts are handled; any other value leaves the viewer without a
            // report. The blocks are separate ifs, but one state value can match at most one of
            // them.
            if (state == "UP-UTTAR PRADESH")
            {
                // "VS SUMMARY" picks the VS layout, which also carries the VT and ST amounts; any
                // other tax setting picks the per-bill layout ordered by bill number.
                if (taxreport == "VS SUMMARY")
                {
                    // An empty POS code means all terminals, so this query drops the POS_Code
                    // test. A null pcode, left when TXTDATA was not called, does not equal "" and
                    // takes the other branch, filtering on POS_Code = ''.
                    if (pcode == "")
                    {
                        // The join matches on both Bill_No and Session, so bill numbers that
                        // repeat across sessions stay apart, and a bill yields one row per
                        // matching APOS_Billing row. BETWEEN includes both ends, and cancelled,
                        // refunded and finished bills are left out. The Expr aliases keep
                        // same-named columns of the two tables as distinct, fixed column names in
                        // the DataTable.
                        string s16 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(s16, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        // A new ReportDocument is made per load; the viewer shows whichever one is
                        // assigned last.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The UP VS layout uses APTAXPERIODICR.rpt, while the UK block uses
                        // APTAXPERIODIC.rpt with the same query.
                        cryRpt.Load("C:\\GMTSREPORTS\\APTAXPERIODICR.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM",firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        // FromDate gets the whole range caption, so the report shows the filter
                        // dates exactly as the caller passed them.
                        cryRpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same as the all-terminal query, with one extra POS_Code = @pcode
                        // condition.
                        string s17 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(s17, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\APTAXPERIODICR.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    // Built once for both per-bill queries and passed as the Header parameter.
                    header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                    if (pcode == "")
                    {
                        // The ORDER BY sorts bill numbers first by the text before the first
                        // digit, then by the rest as an integer, so B2 comes before B10 where
                        // plain text order would put B10 first. PATINDEX finds the first digit:
                        // for B10 it is 2, LEFT takes 1 character (B) and SUBSTRING from 2 gives
                        // 10. A number starting with a digit has an empty prefix; one with no
                        // digit, or with a non-digit after its first digit, makes SQL Server raise
                        // an error and the fill throws.
                        string s18 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(s18, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\TaxCollectionPDRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Adds Item_Code to the columns and the POS_Code = @pcode condition; the
                        // ordering matches the all-terminal query.
                        string s19 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund'  and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(s19, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\TaxCollectionPDRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            // Mirrors the UP block line for line, except that the VS layout loads
            // APTAXPERIODIC.rpt.
            if (state == "UK-UTTARAKHAND")
            {

                if (taxreport == "VS SUMMARY")
                {
                    if (pcode == "")
                    {
                        string s20 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(s20, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\APTAXPERIODIC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        string s21 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No  and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(s21, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\APTAXPERIODIC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                    // As in the UP block, an empty pcode selects all terminals and any other value
                    // limits rows to that POS code.
                    if (pcode == "")
                    {
                        string s22 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(s22, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\TaxCollectionPDRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        string s23 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund'  and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(s23, con);
                        AddFilterParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\GMTSREPORTS\\TaxCollectionPDRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            
        }
            
         catch (SqlException s)
          {
          // The exception text is built and dropped, so any failure (a missing report file, a date
          // text SQL Server cannot convert) ends loading with no message and an empty viewer.
          s.ToString();
          }
         catch (Exception a)
          {
          a.ToString();
          }
        finally
        {
            // Runs on success and on error alike, closing the shared connection.
            con.Close();
        }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so the null test keeps this call
            // from throwing; the viewer, as a child control, is disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the maximized fixed-dialog form with its close and refresh buttons and
        /// tool panel hidden. The Load handler is attached here, so the report is built when the
        /// form is first shown.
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
            // TaxCollectionPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TaxCollectionPDForm";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TaxCollectionPDForm_Load);
            this.ResumeLayout(false);
        }
    }
}
