/*
 * Builds the cashier collection report from paid bills. SETDATA stores the filter values, and the
 * Load handler then runs the enable-flag, header and footer lookups before the main query. The
 * main query joins bill print records to their billing lines by POS code and bill number. It keeps
 * only rows with status Paid within the date range, session and firm. If either cashier name is
 * blank it covers all cashiers; otherwise it limits the rows to an inclusive cashier range. The
 * rows and three parameter values go to a Crystal report shown in the viewer.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class CASHIERCOLLECTIONFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only to obtain the connection string that the constructor passes to con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        public CASHIERCOLLECTIONFORM()
        {
            dlac.CreateConnection();
            // Overwrites the empty connection from the field initializer, which runs before this
            // constructor body.
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        string pos;
        string sperson;
        string tperson;
        string frmdate;
        string todate;
        string session;
        string firm;
        string cname;
        string addr;
        string citys;
        string countryp;
        string phno;
        string active;
        string rphead;
        string sno;
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields.
        /// The combo boxes are read once here, so later edits do not reach the report.
        /// </summary>
        public void SETDATA(ComboBox p,ComboBox sper, ComboBox tper, String fdt, String tdt,string ssn,string fm)
        {
            pos = p.Text;
            sperson = sper.Text;
            tperson = tper.Text;
            frmdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// The report source is assigned as the last step, so any exception from the lookups or the
        /// main query leaves the viewer empty and shows an error box titled for this report.
        /// </summary>
        private void CASHIERCOLLECTIONFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag row is looked up under the attribute name Cashier Collection; a missing
                // row counts as False.
                string strQuery = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Cashier Collection' and Firm=@firm";
                da = new SqlDataAdapter(strQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos);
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

                // Header text is fetched only when the flag reads exactly True; otherwise rphead
                // is empty.
                if (active == "True")
                {
                    string strquery5 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(strquery5, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new System.Data.DataSet();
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

                // The footer phone comes from the first admin row, not filtered by POS or firm,
                // with a fixed fallback text when no row exists.
                string strquery6 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(strquery6, con);
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();

                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

               

                // Only empty text selects the all-cashier query. A null name would not equal the
                // empty string, so it would take the range branch.
                if (sperson == "" || tperson=="")
                {
                    // The join on POS code and bill number yields one row per billing line of each
                    // paid bill, so a bill with three items contributes three rows. Style 103
                    // reads the date strings as day/month/year, and BETWEEN includes both end
                    // dates.
                    string Q = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, " +
                    "APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, " +
                    "APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_BillPrint.Cashier " +
                    "from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code " +
                    "and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pos and " +
                    "APOS_BillPrint.Status='Paid' and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) " +
                    "and Convert(DateTime,@todate,103)  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                    da = new SqlDataAdapter(Q, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument oRpt = new ReportDocument();
                    oRpt.Load(@"C:\GMTSREPORTS\CASHIERCOLLECTIONREPORT.rpt");
                    // Unlike the bill history report, no Header parameter is set here; FIRM,
                    // RPHEAD and SNO must exist in the report file.
                    oRpt.SetParameterValue("FIRM", firm);
                    oRpt.SetParameterValue("RPHEAD", rphead);
                    oRpt.SetParameterValue("SNO", sno);

                    oRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = oRpt;
                }
                else
                {
                    // Adds an inclusive Cashier BETWEEN filter; if sperson sorts after tperson,
                    // the range is empty and no rows come back.
                    string Q1 = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, " +
                    "APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, " +
                    "APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_BillPrint.Cashier " +
                    "from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code " +
                    "and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pos and " +
                    "APOS_BillPrint.Status='Paid' and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) " +
                    "and Convert(DateTime,@todate,103) and APOS_BillPrint.Cashier between @sperson and @tperson and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                    da = new SqlDataAdapter(Q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@sperson", sperson);
                    da.SelectCommand.Parameters.AddWithValue("@tperson", tperson);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument oRpt = new ReportDocument();
                    oRpt.Load(@"C:\GMTSREPORTS\CASHIERCOLLECTIONREPORT.rpt");
                    oRpt.SetDataSource(dt);
                    oRpt.SetParameterValue("FIRM", firm);
                    oRpt.SetParameterValue("RPHEAD", rphead);
                    oRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = oRpt;
                }

            }
                catch (SqlException ex)
            {
                // Both catch blocks show the same error box, so the SqlException case differs only
                // in the exception type it catches.
                MessageBox.Show(ex.Message, "Cashier Collection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cashier Collection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

 
    }
}
