/*
 * Builds and shows a tax collection report for a POS code, date range, session and firm chosen by
 * the caller. The caller passes these through TXTDATA before the form loads. The Load handler then
 * reads several settings from the database: which tax report layout to use, whether a custom
 * header is on, a footer line, and the configured state. It runs one of several bill queries and
 * binds the resulting DataTable to a Crystal Reports document in the docked viewer. The report
 * file and query depend on the state setting, on whether the tax setting equals "VS SUMMARY", and
 * on whether a POS code was given.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    /// <summary>
    /// A form holding one full-window Crystal Reports viewer, whose content is set once, by the
    /// Load handler.
    /// </summary>
    public class TaxCollectionDailyForm : Form
    {
          /// <summary>
          /// The constructor replaces this with a connection built from the connection string of
          /// dlac. It is not opened here, because SqlDataAdapter.Fill opens a closed connection and
          /// closes it again after filling.
          /// </summary>
          SqlConnection con = new SqlConnection();
          DataLAccess dlac = new DataLAccess();
          /// <summary>
          /// da and ds are reused for each settings query in turn. Each new query overwrites the
          /// previous adapter and data set, so the needed values are copied into string fields
          /// before the next query runs.
          /// </summary>
          SqlDataAdapter da;
          /// <summary>
          /// Holds the bill rows that are bound to the report.
          /// </summary>
          DataTable dt;
          DataSet ds;
          /// <summary>
          /// Sent as the NTTAX report parameter, but only in the Uttarakhand, non-"VS SUMMARY",
          /// single-POS branch.
          /// </summary>
          string nttax = "0.00";

          private IContainer components;
          private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

          public TaxCollectionDailyForm()
          {
              // CreateConnection must run first so that SqlCon can supply its connection string on
              // the next line.
              dlac.CreateConnection();
              con = new SqlConnection(dlac.SqlCon.ConnectionString);
              // InitializeComponent also attaches Form2_Load to Load, so the query work happens
              // when the form is first shown, not here.
              InitializeComponent();
          }

         /// <summary>
         /// These filter and display values are filled by TXTDATA and Form2_Load. They start null
         /// and the load queries read them, so TXTDATA must be called between construction and
         /// Show.
         /// </summary>
         string pcode;
         string fdate;
         string tdate;
         string active;
         string rphead;
         string cname;
         string session;
         string firm;
         string taxreport;
         string state;
         string sno;

         /// <summary>
         /// Stores the report filters; nothing is queried until the form loads. SQL Server later
         /// parses the dates as text with style 103, so they must be in day/month/year form. An
         /// empty or null poscode selects the all-POS queries.
         /// </summary>
         public void TXTDATA(string poscode, string frmdate, string todate, string ssn, string fm)
         {
             pcode = poscode;
             fdate = frmdate;
             tdate = todate;
             session = ssn;
             firm = fm;
         }

         /// <summary>
         /// Adds all five filters to the adapter's command, whether or not its query text uses each
         /// one. Null fields become empty strings so that AddWithValue never gets a null value.
         /// </summary>
         private void AddParameters(SqlDataAdapter adapter)
         {
             adapter.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? "");
             adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
             adapter.SelectCommand.Parameters.AddWithValue("@tdate", tdate ?? "");
             adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
             adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
         }

         /// <summary>
         /// Runs once on Load, and the order matters: taxreport, rphead, sno and state are all read
         /// before the branch below uses them to pick a report file and set its parameters. If
         /// state matches neither listed value, no report source is assigned and the viewer stays
         /// empty.
         /// </summary>
         private void Form2_Load(object sender, EventArgs e)
         {
              try
              {
                    // Only the first row's Tax value is used. With no rows, the setting falls back
                    // to "NVS SUMMARY", which takes the non-"VS SUMMARY" branches below.
                    string qry = "select Tax from AUTO_Tax";

                    da = new SqlDataAdapter(qry, con);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0) { taxreport = ds.Tables[0].Rows[0]["Tax"].ToString(); } else { taxreport = "NVS SUMMARY"; }

                    // Checks whether a custom header is turned on for this POS code and firm. With
                    // no matching row it counts as off, and only the exact text "True" counts as
                    // on.
                    string qry1 = "select Active from APOS_ARAttributes where POS_Code=@pcode and Attributes='Tax Collection Report' and Firm=@firm";

                    da = new SqlDataAdapter(qry1, con);
                    AddParameters(da);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0) { active = ds.Tables[0].Rows[0]["Active"].ToString(); } else { active = "False"; }

                    // The header text is looked up only when the flag is on; otherwise RPHEAD is
                    // sent to the report as an empty string.
                    if (active == "True")
                    {
                        string qry2 = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";

                        da = new SqlDataAdapter(qry2, con);
                        AddParameters(da);
                        ds = new DataSet();
                        da.Fill(ds);

                        if (ds.Tables[0].Rows.Count > 0) { rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString(); } else { rphead = ""; }
                    }
                    else { rphead = ""; }

                    // Builds the footer line passed as SNO from the admin user's office phone
                    // number. A fixed fallback text is used when no admin row exists.
                    string str = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";

                    da = new SqlDataAdapter(str, con);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0) { sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString(); } else { sno = "Developed by TELRONO-5550100123"; }

                    string qrry = "select State from APOS_ChooseState";

                    da = new SqlDataAdapter(qrry, con);
                    ds = new DataSet();
                    da.Fill(ds);

                    // When the table is empty, state keeps its previous value, which is null on
                    // the first load, so neither state block below runs.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        state = ds.Tables[0].Rows[0]["State"].ToString();
                    }

                    // Uttar Pradesh branch. The "VS SUMMARY" path and the other path use different
                    // report files, and the other path joins and sorts bills differently.
                    if (state == "UP-UTTAR PRADESH")
                    {

                        if (taxreport == "VS SUMMARY")
                        {

                            // An empty or null POS code drops the POS_Code filter, so bills from
                            // every POS in the session and firm are included; otherwise only that
                            // POS code's bills are selected. The two queries are otherwise
                            // identical text.
                            if (string.IsNullOrEmpty(pcode))
                            {
                                // Joins printed bills to billing lines on Bill_No and Session.
                                // BETWEEN with Convert style 103 (day/month/year) includes both
                                // ends of the date range. Bills with status Cancelled, Refund or
                                // Finished are left out. The Expr aliases separate BillPrint and
                                // Billing columns that share a name, and the report file reads
                                // these names, so renaming them changes what it finds.
                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                // The report file is loaded from a fixed local path. A load
                                // failure throws, and the general catch below shows it in a
                                // message box.
                                cryRpt.Load("C:\\GMTSREPORTS\\APTAXSINGLER.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                // The Date parameter is built from the raw input strings, so the
                                // report shows the dates exactly as the caller passed them.
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                // Assigning ReportSource is what makes the viewer render; every
                                // branch ends this way.
                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                            else
                            {

                                // The same query as the all-POS case above, with
                                // APOS_BillPrint.POS_Code=@pcode added to the filter.
                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\GMTSREPORTS\\APTAXSINGLER.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;

                            }
                        }

                        else
                        {

                            if (string.IsNullOrEmpty(pcode))
                            {

                                // Unlike the "VS SUMMARY" query, this join also matches POS_Code
                                // and Firm, so billing lines pair with a bill only when both sides
                                // share them. The ORDER BY sorts first by the letters before
                                // Bill_No's first digit, then by the rest as an integer. For
                                // "INV9" and "INV12", PATINDEX gives 4, both prefixes are "INV",
                                // and 9 < 12 puts "INV9" first, where a plain text sort would put
                                // "INV12" first.
                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                // The Uttar Pradesh non-summary layout; the single-POS branch
                                // below uses the same file with a POS_Code filter added.
                                cryRpt.Load("C:\\GMTSREPORTS\\CrystalReport2R.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                            else
                            {

                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                                
                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\GMTSREPORTS\\CrystalReport2R.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                        }



                    }

                    // This is a separate check, not an else, so the block runs only when state
                    // equals this exact text. The two state values cannot both match, so at most
                    // one report source is set.
                    if (state == "UK-UTTARAKHAND")
                    {

                        // Uttarakhand uses its own report files. Its queries join only on Bill_No
                        // and Session and have no ORDER BY, so row order is left to SQL Server.
                        if (taxreport == "VS SUMMARY")
                        {

                            if (string.IsNullOrEmpty(pcode))
                            {
                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                                
                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\GMTSREPORTS\\APTAXSINGLE.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                            else
                            {

                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\GMTSREPORTS\\APTAXSINGLE.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                        }

                        else
                        {

                            if (string.IsNullOrEmpty(pcode))
                            {

                                // Selects a shorter column list ending at Discount, with no
                                // NetAmount, VT or ST columns. This layout's report file is bound
                                // to that narrower table.
                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\GMTSREPORTS\\CrystalReport2.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                            else
                            {

                                string qry3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                                da = new SqlDataAdapter(qry3, con);
                                AddParameters(da);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\GMTSREPORTS\\CrystalReport2.rpt");
                                cryRpt.SetDataSource(dt);

                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                                // Only this branch sets NTTAX, and it always sends the fixed
                                // "0.00" held in the field.
                                cryRpt.SetParameterValue("NTTAX", nttax);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                cryRpt.SetParameterValue("SNO", sno);

                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                        }
                        
                    }
               
              }
              catch (SqlException ex)
              {
                  // Shows the message and leaves the form open with an empty viewer, because
                  // ReportSource is assigned only as the last step of a branch.
                  MessageBox.Show(ex.Message.ToString());
              }
              catch (Exception ex)
              {
                  MessageBox.Show(ex.Message.ToString());
              }
              finally
              {
                  // Runs after success or failure, so the connection is closed whichever way the
                  // handler ends.
                  con.Close();
              }
         }

         /// <summary>
         /// Standard form disposal: releases the designer components when disposing, then lets the
         /// base Form release the rest.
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
         /// Designer layout: the viewer fills the form, and its close and refresh buttons, logo and
         /// tool panel are hidden. The form opens maximized in a fixed dialog border, and the Load
         /// handler is attached last.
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
             // TaxCollectionDailyForm
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
             this.ClientSize = new System.Drawing.Size(331, 282);
             this.Controls.Add(this.crystalReportViewer1);
             this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
             this.Name = "TaxCollectionDailyForm";
             this.Text = "TAX COLLECTION REPORT";
             this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
             this.Load += new System.EventHandler(this.Form2_Load);
             this.ResumeLayout(false);
         }
    }
}
