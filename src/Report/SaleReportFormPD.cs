/*
 * Builds and shows a periodic sales report in a Crystal Reports viewer for a date range, a firm, a
 * session and optionally one POS code. A caller sets the public filter fields through PDData
 * before the form loads. The Load handler then reads a contact number for the footer text and
 * checks whether a report header is enabled for the POS code and firm. It then picks one of eight
 * SQL queries from the customer switch, the GST switch and whether a POS code was given. The
 * query's rows fill a DataTable that becomes the data source of a .rpt file, together with four
 * text parameters. Every query goes through one shared connection, the reused adapter field and
 * the AddParameters helper.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class SaleReportFormPD : Form
    {
        /// <summary>
        /// Shared by every query in the Load handler. The constructor replaces this empty instance
        /// with one built from the connection string of dlac.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructor, to obtain the connection string after CreateConnection has
        /// run.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each query replaces this adapter and the matching DataSet or DataTable below, so they
        /// only hold the results of the most recent query.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Start and end of the period, as text. The SQL reads them with CONVERT style 103, which
        /// means dd/mm/yyyy, so they must arrive in that day-first form.
        /// </summary>
        public string fdate;
        public string todate;
        /// <summary>
        /// An empty string means all POS codes. Any other value, including null, takes the branch
        /// that filters on POS_Code.
        /// </summary>
        public string poscode;
        public string Header;
        /// <summary>
        /// Holds the text of the Active column, or "False" when no attribute row exists. Only the
        /// exact text "True" enables the report header lookup.
        /// </summary>
        public string Active;
        public string rpheader;
        public string session;
        public string firm;
        /// <summary>
        /// Footer text sent to the report as the SNO parameter.
        /// </summary>
        public string sno;
        /// <summary>
        /// "WOC" selects the billing-only report. Any other value hands the choice to chgst.
        /// </summary>
        public string chcust;
        /// <summary>
        /// Checked only when chcust is not "WOC". "ALL" keeps every customer, "GST" keeps customers
        /// with a non-empty TIN, and anything else keeps customers whose TIN is empty.
        /// </summary>
        public string chgst;

        /// <summary>
        /// CreateConnection must run before its SqlCon property is read, because the form's own
        /// connection copies that connection string. The designer setup runs last.
        /// </summary>
        public SaleReportFormPD()
        {


            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields
        /// once. Header, Active, rpheader and sno are not set here; they are computed during Load.
        /// </summary>
        public void PDData(string date, string pcode, string tdate, string cust,string ssn,string fm,string cgst)
        {
            this.fdate = date;
            this.poscode = pcode;
            this.todate = tdate;
            this.chcust = cust;
            this.session = ssn;
            this.firm = fm;
            this.chgst = cgst;

        }

        /// <summary>
        /// Adds all five filter values to the adapter's select command, even when its SQL uses only
        /// some of them. Null fields are sent as empty strings so the parameters always carry a
        /// value. Call it once per new adapter, because each query is built on a fresh
        /// SqlDataAdapter.
        /// </summary>
        private void AddParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
        }

        /// <summary>
        /// Runs on form load. It fills the footer text first and then the report header, because
        /// every report branch below passes both values to the .rpt file. Only one branch then
        /// assigns the viewer's ReportSource.
        /// </summary>
        private void SaleReportFormPD_Load(object sender, EventArgs e)
        {
            // Any failure in a query or in loading the report ends the handler at the catch
            // blocks, which leaves the viewer without a report source.
            try
            {
                // For Signetic
                string sign = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                // This lookup and the next two never open the connection explicitly.
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards.
                da = new SqlDataAdapter(sign, con);
                ds = new DataSet();
                da.Fill(ds);

                // When several Admin rows exist, only the first one returned is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // Fallback used when no Admin row exists, so the SNO parameter is never left
                    // unset.
                    sno = "Developed by TELRONO-0000000000";
                }

                // Controls whether the report shows a header taken from APOS_ALLHeader for this
                // POS code and firm. An empty POS code matches only rows stored with an empty
                // code.
                string act="select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                da = new SqlDataAdapter(act, con);
                AddParameters(da);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // ToString turns a SQL bit value into "True" or "False", which the comparison
                    // below depends on.
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }
                if (Active == "True")
                {
                    // When several header rows match, only the first one returned is used.
                    string rh = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(rh, con);
                    AddParameters(da);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        // Clearing the field here, and in the outer else, means a header left over
                        // from an earlier load is never reused.
                        rpheader = "";
                    }

                }
                else
                {
                    rpheader = "";
                }

                // Default title used by the WOC branch. The other branches overwrite it with their
                // own wording.
                Header="SALE FROM "+ fdate+" TO "+todate;
                if (chcust == "WOC")
                {
                    // With no POS code, the query below leaves out the POS_Code condition and
                    // covers every POS for the firm and session.
                    if (poscode =="")
                    {
                        // Reads item-level rows straight from APOS_Billing, filtered by session,
                        // firm, ITYPE 'I' and the inclusive BETWEEN date range, with no customer
                        // join and no ordering.
                        string str1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code, "
                            + " APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No, APOS_Billing.Discount,APOS_Billing.VAT "
                            + " FROM  APOS_Billing  where  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)";
                        
                        da = new SqlDataAdapter(str1, con);
                        AddParameters(da);
                        dt = new DataTable();
                        // The connection is opened explicitly around Fill; the finally block
                        // closes it again if Fill throws in between.
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The .rpt file must define the parameters Header, RPHeader, FIRM and SNO,
                        // otherwise the SetParameterValue calls throw and the catch blocks report
                        // the error.
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPd.rpt");
                        // SetDataSource runs before the parameters are set, and the DataTable
                        // columns must match the fields that the .rpt file expects.
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        // Assigning the source makes the viewer render the report with the data
                        // and parameter values set above.
                        crystalReportViewer1.ReportSource = cr;
                    }
                    else
                    {
                        // Same columns as the query above, plus a filter on APOS_Billing.POS_Code.
                        string str1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code, "
                                   + " APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No, APOS_Billing.Discount,APOS_Billing.VAT "
                                   + " FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)";
                        da = new SqlDataAdapter(str1, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPd.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                    }
                    
                }
                else if (chgst == "ALL")
                {
                    // Replaces the default title, so the ALL report is labelled separately from
                    // the WOC one.
                    Header = "SALE(ALL) FROM " + fdate + " TO " + todate;

                    if (poscode =="")
                    {
                        // Joins each bill header to its billing lines by Bill_No, to POS company
                        // details by POS code and firm, and to the customer. The inner joins drop
                        // bills whose customer or POS company row is missing. The ORDER BY splits
                        // Bill_No at its first digit: the text before it sorts as text, and the
                        // rest sorts as an integer. For example, INV2 comes before INV12, which
                        // plain text sorting would reverse.
                        string SaleAll = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,"
                            + " APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,"
                            + " APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt,"
                            + " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,"
                            + " APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO"
                            + " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm "
                            + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No"
                            + " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code"
                            + " where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Session=@session"
                            + " and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        // The date, session and firm filters in this query apply to
                        // APOS_BillPrint, not to APOS_Billing.
                        da = new SqlDataAdapter(SaleAll, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // All six non-WOC branches use this second .rpt file, which is laid out
                        // for the joined column set rather than the billing-only columns.
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPdWC.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                    }
                    else
                    {
                        string SaleAll = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage,"
                            + " APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,"
                            + " APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt,"
                            + " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,"
                            + " APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO"
                            + " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm "
                            + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No"
                            + " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code"
                            + " where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session"
                            + " and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        // Same flow as the branch above. The only change is the added
                        // APOS_BillPrint.POS_Code condition.
                        da = new SqlDataAdapter(SaleAll, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPdWC.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                    }
                   
                }
                else if (chgst == "GST")
                {
                    // The GST branches differ from the ALL branches only in this title and in the
                    // TIN condition in their SQL.
                    Header = "SALE(GSTIN) FROM " + fdate + " TO " + todate;
                    if (poscode == "")
                    {
                        // Cust_TINNO<>'' keeps only customers with a non-empty TIN. A NULL TIN
                        // fails the comparison, so those rows are left out.
                        string SaleAll = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,"
                            + " APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,"
                            + " APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt,"
                            + " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,"
                            + " APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO"
                            + " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm "
                            + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No"
                            + " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between "
                            + " Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm"
                            + " and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        // Same parameter set as every other query. The POS code parameter is added
                        // but not used by this SQL.
                        da = new SqlDataAdapter(SaleAll, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPdWC.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                    }
                    else
                    {
                        // POS-specific version of the GSTIN query, with the same ordering by bill
                        // prefix and number.
                        string SaleAll = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight,"
                            + " APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax,"
                            + " APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,"
                            + " APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt,"
                            + " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,"
                            + " APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO"
                            + " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm "
                            + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No"
                            + " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code"
                            + " where APOS_BillPrint.Date between "
                            + " Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode"
                            + " and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(SaleAll, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPdWC.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                       
                    }
                }
                else
                {
                    // Final fallback: it covers any chgst value other than "ALL" or "GST",
                    // including null.
                    Header = "SALE(NON GSTIN) FROM "+fdate+" TO "+todate;
                    if (poscode =="")
                    {
                        // NOT binds more loosely than <>, so the condition reads NOT(Cust_TINNO <>
                        // ''). That keeps only customers whose TIN is empty. A NULL TIN leaves the
                        // expression unknown, so those rows fall out here as well as in the GST
                        // query.
                        string SaleAll = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,"
                           + " APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,"
                           + " APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt,"
                           + " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,"
                           + " APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO"
                           + " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm "
                           + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No"
                           + " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between "
                           + " Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm"
                           + " and  NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(SaleAll, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPdWC.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                    }
                    else
                    {
                        // POS-specific version of the non-GSTIN query, with the same TIN
                        // condition.
                        string SaleAll = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight,"
                            + " APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax,"
                            + " APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,"
                            + " APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt,"
                            + " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,"
                            + " APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO"
                            + " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm "
                            + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No"
                            + " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between "
                            + " Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode"
                            + " and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(SaleAll, con);
                        AddParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cr.Load(@"C:\GMTSREPORTS\SaleReportPdWC.rpt");
                        cr.SetDataSource(dt);
                        cr.SetParameterValue("Header", Header);
                        cr.SetParameterValue("RPHeader", rpheader);
                        cr.SetParameterValue("FIRM", firm);
                        cr.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cr;
                    }
                }
            }
            catch (SqlException exp)
            {
                // SQL errors show the full exception text, including the stack trace, in a message
                // box, and the form stays open without a report.
                MessageBox.Show(exp.ToString());
            }
            catch (Exception exp)
            {
                // Any other error, such as a missing .rpt file or an unknown report parameter, is
                // shown the same way.
                MessageBox.Show(exp.ToString());
            }
            finally
            {
                // Runs on every path, so the shared connection is not left open after an exception
                // thrown between an explicit Open and Close.
                con.Close();
            }
        }
       
    }
}
