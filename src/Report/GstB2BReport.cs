/*
 * Shows one of four GST sales summaries (B2B, B2CL, B2CS or HSN) in a Crystal report viewer.
 * Before the form is shown, a caller passes the date range, report type, session, firm and POS
 * code through DATA. Load then looks up the firm's TIN, runs the billing query whose filter
 * matches the type, binds the rows to the matching report file from a fixed local path and sets
 * its parameters. All four queries share the same columns, joins, and session, POS, date and
 * bill-status filters. They differ only in the customer-TIN and bill-amount conditions.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class GSTB2B : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from DataLAccess's connection
        /// string, and every query below runs on it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// These filter values are set by DATA and read in Load. They stay null if DATA is never
        /// called.
        /// </summary>
        string frmdt;
        string todt;
        string type;
        string firm;
        string session;
        string pcode;
        string header;
        /// <summary>
        /// The firm TIN is looked up at load and stays empty when the firm has no AUTO_Firm row.
        /// Only the B2CS and HSN reports receive it.
        /// </summary>
        string TIN = "";
        public GSTB2B()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form loads, because Load only reads these fields. Dates travel
        /// as text and are converted in SQL with style 103, so they must be in dd/mm/yyyy form. tp
        /// picks the report and must be exactly B2B, B2CL, B2CS or HSN, compared case-sensitively.
        /// </summary>
        public void DATA(string frm, string to, string tp, string ssn, string fm,string pos)
        {
            frmdt = frm;
            todt = to;
            type = tp;
            firm = fm;
            session = ssn;
            pcode = pos;
        }
        /// <summary>
        /// Adds the session, POS code and date-range parameters shared by all four queries to
        /// whatever adapter da holds right now. It must therefore run after da is replaced with the
        /// new query's adapter, or the values land on the previous command. A null field is sent as
        /// an empty string, not DBNull.
        /// </summary>
        private void AddFilterParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
            da.SelectCommand.Parameters.AddWithValue("@PosCode", pcode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
            da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
        }
        /// <summary>
        /// Runs once when the form is shown. Each report branch creates a new adapter, fills a
        /// fresh DataTable, loads its own ReportDocument and makes it the viewer's source. The type
        /// checks are separate ifs, but the values differ, so at most one branch runs. An
        /// unrecognised type leaves the viewer empty.
        /// </summary>
        private void GSTB2B_Load(object sender, EventArgs e)
        {
            try
            {
                // The firm name is bound as a parameter rather than concatenated into the SQL.
                string squr = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(squr, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // The connection is opened and closed by hand around this Fill. The later Fills
                // rely on SqlDataAdapter opening a closed connection itself and closing it
                // afterwards.
                con.Open();
                da.Fill(ds, "AUTO_Firm");
                con.Close();
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    // If several rows share the company name, only the first row's TIN_No is used.
                    DataRow dw = ds.Tables["AUTO_Firm"].Rows[0];
                    TIN = dw["TIN_No"].ToString();
                }
                if (type == "B2B")
                {
                    // frmdt and todt are copied verbatim into the header, so dd/mm/yyyy strings
                    // appear in that form in the report's HEADER parameter.
                    header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                    // Each billing line is joined to its purchase master item (code, description,
                    // location, firm), its bill print header (bill no, POS code, session, firm),
                    // the POS sale info, the item master and the customer. These are inner joins,
                    // so a line missing any match is dropped. B2B keeps only customers whose
                    // Cust_TINNO is non-empty. Like all four queries, it excludes Cancelled,
                    // Refund and Finished bills and keeps bill dates within the range, both ends
                    // included.
                    string query = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@PosCode and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_Customer.Cust_TINNO<>''";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // @Firm is added on the line above; the rest come from AddFilterParameters,
                    // which runs only after da points at this query's adapter.
                    AddFilterParameters();
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\GMTSREPORTS\GSTB2BREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    // FIRM gets the firm name exactly as passed to DATA, not a value read from the
                    // database.
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "B2CL")
                {
                    header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                    // B2CL keeps bills whose Amount, cast to FLOAT, exceeds 250000 and whose
                    // customer TIN is empty. NOT binds looser than <>, so NOT(Cust_TINNO)<>''
                    // means Cust_TINNO = '', and a NULL TIN matches neither this nor the B2B test.
                    // For example, a 300000 bill for a customer with an empty TIN appears here,
                    // while the same bill for a customer with a TIN appears only in B2B. If Amount
                    // holds text that is not numeric, the cast fails and the catch below shows the
                    // error.
                    string query = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@PosCode and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and CAST(APOS_BillPrint.Amount AS FLOAT)>250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and NOT(APOS_Customer.Cust_TINNO)<>''";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    AddFilterParameters();
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\GMTSREPORTS\GSTB2CLREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "B2CS")
                {
                    header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                    // B2CS uses the same empty-TIN condition but keeps bills with Amount below
                    // 250000. For example, a 1200 bill for a customer with an empty TIN lands
                    // here.
                    string query = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@PosCode and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and CAST(APOS_BillPrint.Amount AS FLOAT)<250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and NOT(APOS_Customer.Cust_TINNO)<>''";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    AddFilterParameters();
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\GMTSREPORTS\GSTB2CSREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    // B2CS and HSN also receive the firm TIN as GSTIN. This is an empty string if
                    // the AUTO_Firm lookup found no row.
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "HSN")
                {
                    header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                    // HSN applies no TIN or amount filter. Every non-excluded bill line in the
                    // range for that firm, session and POS appears, including lines whose customer
                    // TIN is NULL, as long as the customer row exists.
                    string query = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@PosCode and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished'";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    AddFilterParameters();
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\GMTSREPORTS\GSTHSNREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = cryRpt;
                }

            }
            catch (SqlException se)
            {
                // Both catches show the full exception text with stack trace, unlike the gift
                // master form, which shows only the message.
                MessageBox.Show(se.ToString());
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after every branch and every error. Closing an already closed connection
                // does nothing, so this does no harm when Fill has already closed it.
                con.Close();
            }
        }
    }
}
