/*
 * Shows a bill again in a Crystal Reports viewer, using bill keys the caller passes in before the
 * form loads. A caller first sets the bill number, date, POS code, firm, session and layout type,
 * either through BILLNO or the public fields; the Load handler then reads them. On load the form
 * reads the firm's company row and a footer text, then runs one of several bill queries chosen by
 * the layout type. It binds the rows to a .rpt file under C:\GMTSREPORTS and hands that report to
 * the viewer. Every query runs on the single connection held in con, which is opened and closed
 * around each fill and closed again in finally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace POS.Report
{
    public partial class ReprintBillReport : Form
    {
        /// <summary>
        /// Shared connection for every query on this form; the constructor replaces this empty
        /// instance with one built from the data-access helper's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reassigned for each query in the Load handler; AddBillParameters writes into whichever
        /// adapter this holds at the time.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataRow dr;
        /// <summary>
        /// Bill number; one of the five keys (with billdate, pos, firm and session) that every bill
        /// query filters on.
        /// </summary>
        public string Billno;
        /// <summary>
        /// Bill date as text; SQL Server converts it with style 103, so it must be day/month/year,
        /// with the day first.
        /// </summary>
        public string billdate;
        public string ccode;
        public string cname;
        public string pos;
        /// <summary>
        /// Layout selector: "A4", "GA1", "GA2" and "GA3" each have their own query branch; any
        /// other value, including null, falls to the last branch, which loads a report file named
        /// after this value.
        /// </summary>
        public string billtype;
        /// <summary>
        /// Company name read from the AUTO_Firm row for the current firm; it stays null when that
        /// lookup finds no row.
        /// </summary>
        public string cmpname;
        public string Header;
        public string Address;
        public string Address1;
        public string pincode;
        public string email;
        public string TIN;
        public string OPHNO;
        public string addr;
        public string addr1;
        public string admno;
        public string defloc;
        public string assignloc;
        public string custname;
        public string title;
        public string city;
        public string state;
        public string country;
        public string OrderNo;
        public string ParcelNo;
        public string Dispatch;
        public string BillHeader;
        public string BillFooter;
        public string AccInfo;
        public string ToInfo;
        public string OtherInfo;
        public string mrp;
        /// <summary>
        /// Session key; the bill queries match it against both APOS_BillPrint.Session and, through
        /// the join, APOS_Billing.Session.
        /// </summary>
        public string session;
        /// <summary>
        /// Firm name; used as the key for the company lookup and the bill queries, and passed as
        /// the CMPNAME report parameter in the A4, GA1 and default branches.
        /// </summary>
        public string firm;
        public string typeb;
        /// <summary>
        /// Footer text passed to every report as the SNO parameter, built during Load from the
        /// admin phone lookup.
        /// </summary>
        public string sno;
        public ReprintBillReport()
        {

            // The helper's connection is set up first, because the next line copies its connection
            // string into this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the caller's selections into fields for the Load handler, so it must be called
        /// before the form is shown. The bill number comes from the second combo box and the POS
        /// code from the first, so swapping the two arguments swaps the keys. The addr parameter
        /// hides the field of the same name, so the field addr is left unchanged here and only
        /// Address is set.
        /// </summary>
        public void BILLNO(ComboBox comboText1, ComboBox comboText, string date, string comcode, string comname, string addr, string addr1, string phno, string tn, string btype, string ssn, string fm, string tb)
        {
            Billno = comboText.Text;

            billdate = date;
            ccode = comcode;
            cname = comname;
            pos = comboText1.Text;
            billtype = btype;
            Address = addr;
            Address1 = addr1;
            TIN = tn;
            OPHNO = phno;
            session = ssn;
            firm = fm;
            typeb = tb;
        }

        /// <summary>
        /// Binds the five bill keys to the current adapter's select command and must run after each
        /// new adapter is created. A null field is sent as DBNull; under SQL Server's default null
        /// handling a comparison with NULL matches no row, so an unset key yields an empty result,
        /// not an error.
        /// </summary>
        private void AddBillParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@billno", (object)Billno ?? DBNull.Value);
            da.SelectCommand.Parameters.AddWithValue("@billdate", (object)billdate ?? DBNull.Value);
            da.SelectCommand.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
            da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
            da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
        }

        /// <summary>
        /// Runs when the form loads. It looks up company details, builds the footer text, then
        /// picks a query and report file from billtype. Any failure is shown in message boxes, and
        /// the form stays open with an empty viewer.
        /// </summary>
        private void ReprintBillReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the details of the firm given by the caller; only the first matching
                // row is read below.
                string p = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name=@firm";
                da = new SqlDataAdapter(p, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                con.Open();
                // The table name PCS_INFO names this in-memory table only; the DataSet is replaced
                // before the next query runs.
                da.Fill(ds, "PCS_INFO");

                con.Close();
                DataRow s;
                // With no firm row, cmpname and the other company fields keep their earlier
                // values; for cmpname that is null unless a caller set it.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    s = ds.Tables["PCS_INFO"].Rows[0];
                    cmpname = s["Company_Name"].ToString();
                    // The left-hand names here are the form's fields, so this overwrites addr, TIN
                    // and OPHNO, including any values BILLNO set.
                    addr = s["Address"].ToString();
                    addr1 = s["Address1"].ToString();
                    TIN = s["TIN_No"].ToString();
                    OPHNO = s["Office_PhoneNo"].ToString();
                    city = s["City"].ToString();
                    state = s["State"].ToString();
                    country = s["Country"].ToString();
                    pincode = s["PinCode"].ToString();
                    email = s["Email"].ToString();
                }
              
                // Reads the phone number of the first Admin-level row to append to the footer
                // text.
                string fin = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(fin, con);
                ds = new DataSet();
                // The connection was closed above; SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again when it finishes.
                da.Fill(ds);
                // When no Admin row exists, the footer falls back to a fixed text.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // Each branch below repeats the same steps: build a query, bind the five keys,
                // fill, load a .rpt, bind data and parameters, then show it. The column list must
                // match the fields the chosen .rpt file expects.
                if (billtype == "A4")
                {

                    Header = cmpname;
                    // The A4 query has no MMT, ST, VT, HSN or Title columns. The inner joins drop
                    // any bill line that lacks a matching purchase-master row (by code,
                    // description, location and firm), item-master row, sale-info row or customer
                    // row.
                    string qery = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                            " where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session";
                    da = new SqlDataAdapter(qery, con);
                    AddBillParameters();
                    dt = new DataTable();

                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();

                    // The A4 layout loads a file whose name differs from billtype, unlike the GA2,
                    // GA3 and default branches.
                    cryRpt.Load("C:\\GMTSREPORTS\\BillReprint.rpt");


                    cryRpt.SetDataSource(dt);
                    // This branch sets CMPNAME to the caller's firm value, not to the cmpname read
                    // from AUTO_Firm.
                    cryRpt.SetParameterValue("CMPNAME", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (billtype == "GA1")
                {
                    Header = cmpname;
                    // Adds GST-style columns (ST, VT and their values, HSN, Short_Code,
                    // Alias_Name, Category, Item_Group) and the customer's Title and state code to
                    // the A4 column set.
                    string qery = "SELECT APOS_Billing.Bill_No,APOS_Billing.MMT,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                             " where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session";
                    da = new SqlDataAdapter(qery, con);
                    AddBillParameters();
                    dt = new DataTable();

                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();

                    cryRpt.Load("C:\\GMTSREPORTS\\GA1.rpt");


                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("CMPNAME", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (billtype == "GA2")
                {
                    Header = cmpname;
                    // Same columns as GA1 plus Pair and Carton from the purchase master.
                    string qery = "SELECT APOS_Billing.Bill_No,APOS_Billing.MMT,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                             " where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session";
                    da = new SqlDataAdapter(qery, con);
                    AddBillParameters();
                    dt = new DataTable();
                    // Second container for the same rows, used only as the subreport's data
                    // source.
                    DataSet dss = new DataSet();
                    con.Open();
                    da.Fill(dt);
                    // Runs the query a second time, so the subreport gets its own copy of the rows
                    // that fill dt.
                    da.Fill(dss);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();

                    cryRpt.Load("C:\\GMTSREPORTS\\" + billtype + ".rpt");
                    // Assumes the report has at least one subreport. If it has none, the indexer
                    // throws and the general catch below reports the error.
                    cryRpt.Subreports[0].SetDataSource(dss.Tables[0]);

                    cryRpt.SetDataSource(dt);
                    // GA2 and GA3 pass the AUTO_Firm company name under the parameter Header,
                    // while the other layouts pass firm under CMPNAME. Each .rpt file must declare
                    // the parameter names its branch sets.
                    cryRpt.SetParameterValue("Header", cmpname);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (billtype == "GA3")
                {
                    Header = cmpname;
                    // Same query as GA2; this branch differs only in binding the main report's
                    // data before the subreport's.
                    string qery = "SELECT APOS_Billing.Bill_No,APOS_Billing.MMT,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                             " where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session";
                    da = new SqlDataAdapter(qery, con);
                    AddBillParameters();
                    dt = new DataTable();
                    DataSet dss = new DataSet();
                    con.Open();
                    da.Fill(dt);
                    // Runs the query a second time to fill the subreport's separate copy of the
                    // rows.
                    da.Fill(dss);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();

                    cryRpt.Load("C:\\GMTSREPORTS\\" + billtype + ".rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.Subreports[0].SetDataSource(dss.Tables[0]);

                    cryRpt.SetParameterValue("Header", cmpname);
                    cryRpt.SetParameterValue("SNO", sno);

                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {

                    Header = cmpname;
                    // Fallback query: adds Cashier and Remark from APOS_BillPrint. It joins the
                    // purchase master without matching Item_Description, so one bill line can join
                    // more than one purchase row when several share the same code, location and
                    // firm.
                    string qery = "SELECT APOS_Billing.Bill_No,APOS_Billing.MMT,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Cashier,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Remark,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                             " where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session";
                    da = new SqlDataAdapter(qery, con);
                    AddBillParameters();
                    dt = new DataTable();

                    con.Open();
                    da.Fill(dt);
                    con.Close();

                    ReportDocument cryRpt = new ReportDocument();

                    // The file name is taken directly from billtype. An unknown or null type
                    // points to a file that may not exist, and the load failure lands in the
                    // general catch.
                    cryRpt.Load("C:\\GMTSREPORTS\\" + billtype + ".rpt");


                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("CMPNAME", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;

                }
            } catch (SqlException ex)
            {
                // Each error is shown twice: first with its full details, including the stack
                // trace, then with just the message.
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs on success and on failure alike. Closing a SqlConnection that is already
                // closed does nothing, so this is harmless after the closes inside the branches.
                con.Close();
            }
        }

    }
}
