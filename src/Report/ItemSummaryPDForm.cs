/*
 * Shows item sales for one POS code over a date range in an embedded Crystal report viewer.
 * SummaryData only stores the filters, so it has to be called before the form is shown; the Load
 * handler then runs every query and builds the report. It first works out an optional custom
 * header and a footer contact line, then fetches the billing rows between the two dates, narrowing
 * them to an item code range only when both bounds are given. Database or report errors are shown
 * in a message box, and the viewer stays empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
    public partial class ItemSummaryPDForm : Form
    {
        /// <summary>
        /// Rebuilt in the constructor from DataLAccess's connection string, and shared by every
        /// adapter in the Load handler.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filled by SummaryData and the Load handler; rphead, active, header and sno are produced
        /// at load time, not supplied by the caller.
        /// </summary>
        public string poscode, sdate, todate, fromcode, tocode,rphead,active,session,firm,header,sno;
        public ItemSummaryPDForm()
        {
            // SqlCon must already exist when its connection string is read on the next line, so
            // CreateConnection comes first.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only copies arguments into fields. A null argument later becomes an empty-string query
        /// parameter, except fm, which is passed as it is.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode,string ssn,string fm)
        {
            poscode = pcode;
            sdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
        }
        private void ItemSummaryPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Asks whether the 'Item Sales Report' attribute is active for this POS code; only
                // a stored value whose text is exactly "True" turns the custom header on.
                string s = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                if (active == "True")
                {
                    // Only the first header row is used if several exist for the POS code.
                    string str5 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(str5, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                    // The attribute being off or absent gives an empty header rather than a null
                    // parameter value.
                    rphead = "";
                }
                // The first admin row's office phone goes into the footer text; a fixed fallback
                // number is used when the table has no admin row.
                string st = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(st, con);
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
                // Unlike the single-day form, both dates here also bound the query, not just this
                // title.
                header = "Item Sale From " + sdate + " To " + todate;
              
                // Both bounds are needed for a range; one missing bound lists every item in the
                // period.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {
                    // BETWEEN includes both end dates, each parsed as day/month/year text by style
                    // 103. Ordering by code length first keeps numeric codes in number order, e.g.
                    // "7" before "15".
                    string qstr = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status NOT IN ('Cancelled', 'Refund') order by Len(Item_Code),Item_Code";
                    da = new SqlDataAdapter(qstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@sdate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument crRpt = new ReportDocument();
                    // This form uses its own report file; parameter names must match the ones
                    // defined in it.
                    crRpt.Load("C:\\GMTSREPORTS\\ItemSummaryReportPD.rpt");
                    crRpt.SetDataSource(dt);
                    crRpt.SetParameterValue("FIRM", firm);
                    crRpt.SetParameterValue("RPHEAD", rphead);
                    crRpt.SetParameterValue("Header", header);
                    crRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = crRpt;
                }
                else
                {
                    // The casted code is compared numerically against the bounds, so from "1" to
                    // "30" includes "25" but not "100". Any code that cannot be cast to INT makes
                    // the query raise an error.
                    string qstr = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@poscode and CAST(APOS_Billing.Item_Code AS INT) between @fromcode and @tocode  and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status NOT IN ('Cancelled', 'Refund') order by Len(Item_Code),Item_Code";
                    da = new SqlDataAdapter(qstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromcode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@tocode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@sdate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument crRpt = new ReportDocument();
                    crRpt.Load("C:\\GMTSREPORTS\\ItemSummaryReportPD.rpt");
                    crRpt.SetDataSource(dt);
                    crRpt.SetParameterValue("FIRM", firm);
                    crRpt.SetParameterValue("RPHEAD", rphead);
                    crRpt.SetParameterValue("Header", header);
                    crRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = crRpt;
                }
            }
            catch (SqlException SqlExp)
            {
                // The error text is shown, and the finally block still closes the connection.
                MessageBox.Show(SqlExp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Fill already closes a connection that it opened itself, so this only acts if the
                // connection stayed open.
                con.Close();
            }
        }
    }
}
