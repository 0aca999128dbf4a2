/*
 * Shows a customer settlement ledger from APOS_AR_CustSettlement in a Crystal Reports viewer. The
 * caller sets the filters through DATA before the form is shown, and the Load handler reads them
 * from fields to build parameterized queries. With no party name, it lists every non-cancelled
 * settlement of the firm in the date range on one report layout. With a party, it first sums DR
 * and CR before the start date and up to the end date, then lists that customer's rows on a second
 * layout that also receives those totals as parameters. Any failure is shown in a message box, and
 * the connection is closed in the finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class PARTYLEDGERFORM : Form
    {
        /// <summary>
        /// Reused for every query in Load; each step replaces it with a new adapter bound to the
        /// shared connection.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Filter values copied in by DATA, plus amounts computed in Load; amounts are kept as
        /// strings formatted to two decimals because they go straight into report parameters.
        /// </summary>
        String frmdt, todt, partyname, header, sessionwise, datewise, session, firm,type,partycode,dramt,cramt,tdramt,tcramt,dtdramt,dtcramt,tcrdr;

        /// <summary>
        /// The empty instance is replaced in the constructor by one built from the connection
        /// string that DataLAccess exposes.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        public PARTYLEDGERFORM()
        {
            // CreateConnection runs before SqlCon is read on the next line; the form then works
            // through its own SqlConnection built from the same connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads only these fields. Dates are
        /// expected as day/month/year text, since every query converts them with SQL Server style
        /// 103. ssnw and datew are flags compared with "Y", pcode is the customer code used in
        /// queries, and party is the printed name whose emptiness picks the report layout.
        /// </summary>
        public void DATA(string fdt,string tdt,string party,string pcode,string ssnw,string datew,string ssn,string fm)
        {
            frmdt = fdt;
            todt = tdt;
            partyname = party;
            partycode = pcode;
            sessionwise = ssnw;
            datewise = datew;
            session = ssn;
            firm = fm;
        }

        private void PARTYLEDGERFORM_Load(object sender, EventArgs e)
        {
           

            try
            {
                // Built from the raw date strings, so the header prints them exactly as passed to
                // DATA.
                header = "LEDGER FROM " + frmdt + " TO " + todt;

                String qu = "select Type from APOS_AR_CustSettlement where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(qu, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    type = ds.Tables[0].Rows[0]["Type"].ToString();
                }
                
                
                // A null or empty party name selects the all-customers listing; the party code
                // then plays no part in the rows shown.
                if (String.IsNullOrEmpty(partyname))
                {
                    // Style 103 reads each parameter as dd/mm/yyyy, and BETWEEN includes both end
                    // dates.
                    String sql = "select AR_ReceiptNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Narration,DR,CR,Type from APOS_AR_CustSettlement where " +
                        " Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Status<>'Cancelled' and Firm=@Firm";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // The .rpt is loaded from a fixed local path, so the file must be present
                    // there on each machine; a load failure is caught by the general catch and
                    // shown.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\GMTSREPORTS\PARTYLEDGERREPORTWOC.rpt");
                    cryRpt.SetDataSource(dt);
                    // Parameter names must match those defined inside the report file; PARTYNAME
                    // is null or empty in this branch.
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("PARTYNAME", partyname);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    String sqlr = "";
                    // Opening totals: DR and CR summed strictly before the from-date for this
                    // customer and firm, with both columns cast to float before summing.
                    sqlr="select SUM(CAST(DR as Float)) as DAMT,SUM(CAST(CR as Float)) as CAMT from APOS_AR_CustSettlement where Received_Date < Convert(DateTime,@FromDate,103) " +
                    "and Cust_Code=@Cust_Code and Status<>'Cancelled' and Firm=@Firm";
                    // The session filter is appended only for session-wise figures; a null
                    // sessionwise throws here, and the general catch shows the message.
                    if (sessionwise.Equals("Y"))
                    {
                        sqlr = sqlr + " and Session=@Session";
                    }
                     da = new SqlDataAdapter(sqlr, con);
                     da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                     da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode);
                     // @Session is added even when the query text does not use it, so one
                     // parameter list serves both query shapes.
                     da.SelectCommand.Parameters.AddWithValue("@Session", session);
                     da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();

                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["DAMT"].ToString()))
                        {
                            dramt = "0.00";
                        }
                        else
                        {
                            // For example, a sum of 1234.5 becomes "1234.50".
                            dramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                        }

                        if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["CAMT"].ToString()))
                        {
                            cramt = "0.00"; 
                        }
                        else
                        {
                            cramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        dramt = "0.00";
                        cramt = "0.00";
                    }

                    String sqlrr = "";
                    // Closing totals use <= the to-date, so they cover everything up to and
                    // including the period end, not only the period itself.
                    sqlrr = "select SUM(CAST(DR as Float)) as DAMT,SUM(CAST(CR as Float)) as CAMT from APOS_AR_CustSettlement where Received_Date <= Convert(DateTime,@ToDate,103) " +
                    "and Cust_Code=@Cust_Code and Status<>'Cancelled' and Firm=@Firm";
                    if (sessionwise.Equals("Y"))
                    {
                        sqlrr = sqlrr + " and Session=@Session";
                    }
                    da = new SqlDataAdapter(sqlrr, con);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["DAMT"].ToString()))
                        {
                            tdramt = "0.00";
                        }
                        else
                        {
                            tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                        }

                        if (String.IsNullOrEmpty(ds.Tables[0].Rows[0]["CAMT"].ToString()))
                        {
                            tcramt = "0.00";
                        }
                        else
                        {
                            tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        tdramt = "0.00";
                        tcramt = "0.00";
                    }

                    // Net balance is total debit minus total credit up to the to-date. For
                    // example, tdramt "1500.00" and tcramt "400.00" give "1100.00", and a credit
                    // surplus gives a negative value.
                    tcrdr = (Convert.ToDouble(tdramt) - Convert.ToDouble(tcramt)).ToString("0.00");


                    dtdramt="0.00";
                    dtcramt="0.00";

                        String sql = "";
                    // The listing selects cheque number and booking columns that the all-customers
                    // query does not, to match the second report layout.
                    sql = "select AR_ReceiptNo,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Cheque_No,Narration,DR,CR,Type,EntryType,BCType,BCTypeNo,PInvoiceNo from APOS_AR_CustSettlement where " +
                    "Cust_Code=@Cust_Code and Status<>'Cancelled' and Firm=@Firm";
                    if (sessionwise.Equals("Y"))
                    {
                        sql = sql + " and Session=@Session";
                    }
                     // Without the date-wise flag, the listing has no date limit and shows every
                     // non-cancelled row of the customer, while the opening and closing totals
                     // still use the dates.
                     if(datewise.Equals("Y"))
                    {
                        sql = sql + " and Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)";
                    }
                    // All five parameters are added whichever filters were appended to the text.
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\GMTSREPORTS\PARTYLEDGERREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("PARTYNAME", partyname);
                    cryRpt.SetParameterValue("HEADER", header);
                    // DRAMT and CRAMT carry the opening totals, TRDR and TRCR the closing totals,
                    // and TCRDR their difference.
                    cryRpt.SetParameterValue("DRAMT", dramt);
                    cryRpt.SetParameterValue("CRAMT", cramt);
                    cryRpt.SetParameterValue("TRDR", tdramt);
                    cryRpt.SetParameterValue("TRCR", tcramt);
                    cryRpt.SetParameterValue("DTDR", dtdramt);
                    cryRpt.SetParameterValue("DTCR", dtcramt);
                    cryRpt.SetParameterValue("TCRDR", tcrdr);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
               

            }
            catch(SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString());
            }
            catch(Exception ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, so it is
                // normally already closed here; Close on a closed connection does nothing.
                con.Close();
            }
        }
    }
}
