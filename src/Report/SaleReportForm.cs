/*
 * Shows a daily sale report in a Crystal Reports viewer, built from SQL Server rows for one bill
 * date, session and firm. A caller constructs the form, passes its filters through PDData and then
 * shows it; the Load handler reads those fields, so PDData must run first. Load looks up an
 * optional report header and a contact line, then picks one of eight billing queries by the
 * customer flag, the GST flag and whether a POS code was given. The chosen rows feed a report file
 * loaded from disk, along with four text parameters, and the report becomes the viewer's source.
 * All queries run on one shared connection and take their named parameters from the same fields.
 */
using POS.Report;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class SaleReportForm : Form
    {

        /// <summary>
        /// Field initializers run before this body, so dlac already exists here. CreateConnection
        /// is called first so that SqlCon holds a connection string, which is then copied into a
        /// new connection that replaces the one from the field initializer. InitializeComponent
        /// builds the viewer afterwards.
        /// </summary>
        public SaleReportForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The adapter, table and set are reassigned for each query in Load, so they only ever hold
        /// the objects of the most recent query.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// These are filter and display values read by Load. billdate, poscode, session and firm
        /// become SQL parameters. billdate must be text in dd/mm/yyyy form, because every query
        /// converts it with style 103.
        /// </summary>
        public string billdate;
        public string poscode;
        /// <summary>
        /// Header, Active, rpheader and sno are each assigned by Load on its normal path before
        /// they are used, so any value set from outside before Load is overwritten.
        /// </summary>
        public string Header;
        public string Active;
        public string rpheader;
        public string session;
        public string firm;
        public string sno;
        /// <summary>
        /// chcust selects the item-level layout when it equals "WOC". Otherwise chgst chooses
        /// between all customers ("ALL"), customers with a tax number ("GST"), and, for any other
        /// value including null, customers without one.
        /// </summary>
        public string chcust;
        public string chgst;
        /// <summary>
        /// Copies the caller's filters into the fields that Load reads. It has to be called before
        /// the form is first shown, because Load runs at that moment and takes whatever the fields
        /// hold then.
        /// </summary>
        public void PDData(string date, string pcode, string tdate, string cust,string ssn,string fm,string cgst)
        {
            billdate = date;
            poscode = pcode;
            chcust = cust;
            session = ssn;
            firm = fm;
            chgst = cgst;
        }
        /// <summary>
        /// This connection is replaced in the constructor. Every query in Load runs on it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Attaches the four named parameters shared by the queries, sending null fields as empty
        /// strings so every parameter carries a value. Each new adapter comes with a fresh command,
        /// so every query except the contact lookup calls this for its own command. A query that
        /// names fewer of them still receives all four.
        /// </summary>
        private void AddQueryParameters(SqlCommand command)
        {
            command.Parameters.AddWithValue("@poscode", poscode ?? "");
            command.Parameters.AddWithValue("@firm", firm ?? "");
            command.Parameters.AddWithValue("@session", session ?? "");
            command.Parameters.AddWithValue("@billdate", billdate ?? "");
        }
        /// <summary>
        /// Runs when the form loads. It sets the report header and the contact line, then builds
        /// and displays one report. Exceptions of any kind are caught here, so if a step fails
        /// before ReportSource is assigned, the viewer has no report. The finally block closes the
        /// shared connection whichever branch ran or failed.
        /// </summary>
        private void SaleReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Fill opens and closes the connection itself when it finds it closed, which is
                // why the first three lookups need no explicit Open.
                string Query = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                da = new SqlDataAdapter(Query, con);
                AddQueryParameters(da.SelectCommand);
                ds = new DataSet();
                da.Fill(ds);
                // With no matching row, the header counts as switched off. Active is compared as
                // text: a bit column converts to "True" or "False", and a database null becomes an
                // empty string, so only a stored true value enables the header.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                { Active = "False"; }
                if (Active == "True")
                {
                    // Takes the first header row for this POS code and firm. An empty result gives
                    // an empty header, the same as when the attribute is off.
                    string Q2 = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(Q2, con);
                    AddQueryParameters(da.SelectCommand);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    { rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString(); }
                    else
                    {
                        rpheader = "";
                    }
                }
                else
                {
                    rpheader = "";
                }
                // Builds the contact line from the phone number in the first admin row, and uses
                // fixed fallback text when there is no such row. This query has no parameters, so
                // AddQueryParameters is not called for it.
                string c = @"select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(c, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";
                }
                // The WOC layout reads rows straight from APOS_Billing, with no customer or print
                // data, and uses SaleReport.rpt. Every other choice joins bill print, sale info
                // and customer data and uses SaleReportWC.rpt.
                if (chcust == "WOC")
                {
                    // An empty POS code means all POS codes, so the query leaves out the POS_Code
                    // filter. A null poscode does not take this path: it is sent as an empty
                    // string and so matches only rows whose POS_Code is empty.
                    if (poscode == "")
                    {
                        Header = "SALE ON " + billdate;
                        // Keeps only items with ITYPE 'I'. The between range has the same
                        // converted date at both ends, so it matches only Date values equal to
                        // midnight of that day. A stored time part other than midnight falls
                        // outside the range.
                        String query1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103)";
                        da = new SqlDataAdapter(query1, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        // Open and Close surround Fill here. If Fill throws, this Close is skipped
                        // and the finally block closes the connection instead.
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        // The report file path is fixed on disk. The file must declare parameters
                        // named Header, RPHeader, FIRM and SNO, which receive the title with the
                        // date, the looked-up report header, the firm and the contact line.
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        // Assigning ReportSource makes the viewer render the report. It is the
                        // last step of each branch, so an earlier failure leaves the viewer empty.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        Header = "SALE ON " + billdate;
                        // Same as the branch above, with an extra POS_Code filter.
                        String query1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103)";
                        da = new SqlDataAdapter(query1, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
                else if (chgst == "ALL")
                {
                    // ALL lists every customer, with or without a tax number, in the print-level
                    // layout.
                    if (poscode == "")
                    {
                        Header = "SALE(ALL) ON " + billdate;
                        // Each APOS_Billing row sharing the bill number yields its own output row,
                        // so print-level columns such as Amount repeat across those rows. Bills
                        // without a matching sale info, billing or customer row are dropped by the
                        // inner joins. APOS_Billing.Discount is renamed Expr1 to keep it apart
                        // from the print discount.
                        string query2 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date= Convert(DateTime,@billdate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(query2, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReportWC.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        Header = "SALE(ALL) ON " + billdate;
                        // The ORDER BY used by all six joined queries splits Bill_No at its first
                        // digit: the text before that digit sorts first, then the remainder as an
                        // integer. For A9 and A10 the prefix is A in both, and the numbers 9 and
                        // 10 put A9 first, where plain text order would put A10 first. A bill
                        // number with no digit, or with non-digits after the first digit, makes
                        // LEFT or CONVERT raise an error, which the catch blocks absorb.
                        String query2 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_BillPrint.Sett_Mode, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(query2, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReportWC.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (chgst == "GST")
                {
                    if (poscode == "")
                    {
                        Header = "SALE(GSTIN) ON " + billdate;
                        // The GSTIN layout keeps only customers whose Cust_TINNO is not an empty
                        // string. A null tax number fails the comparison, so those customers are
                        // left out too. This query also returns APOS_SaleInfo.POS_Code as a
                        // column.
                        string query3 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(query3, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReportWC.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        Header = "SALE(GSTIN) ON " + billdate;
                        String query3 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Cust_TINNO FROM APOS_BillPrint  INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(query3, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReportWC.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    if (poscode == "")
                    {
                        Header = "SALE(NON GSTIN) ON " + billdate;
                        // NOT(Cust_TINNO)<>'' reads as NOT (Cust_TINNO <> ''), which keeps
                        // customers whose tax number is an empty string. For a null tax number the
                        // inner comparison is unknown, and NOT of unknown stays unknown, so those
                        // customers appear in neither this layout nor the GSTIN one.
                        String query4 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(query4, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReportWC.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Same filter as the branch above, limited to one POS code.
                        Header = "SALE(NON GSTIN) ON " + billdate;
                        String query4 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Sett_Mode , APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Cust_TINNO FROM APOS_BillPrint  INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(query4, con);
                        AddQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument rd = new ReportDocument();
                        rd.Load("C:\\GMTSREPORTS\\SaleReportWC.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Close on an already closed connection has no effect, so this runs after every
                // branch's own Close and also covers an exception thrown between Open and Close.
                con.Close();
            }
        }


    }
}
