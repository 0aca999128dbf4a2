/*
 * Lists bill lines with customer names for a range of bill numbers at one POS code, either for a
 * single day or for a date period, in an embedded Crystal report viewer. IUData stores the
 * caller's filters, and the form's Load handler reads them once, so IUData has to run before the
 * form is shown. Loading first decides an optional report header from the 'Item Utilization
 * Report' attribute, then picks one of two queries by the type text. Both queries feed the same
 * report file with the same parameters; only the date condition and the title text differ.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
    public partial class ItemUtilizationForm : Form
    {
        /// <summary>
        /// Built again in the constructor from DataLAccess's connection string; each adapter opens
        /// and closes it as it fills.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set by IUData and the Load handler; date1 is used only in the period case.
        /// </summary>
        public string header, poscode, frmbill, tobill, date, date1, type, session, firm, CMPHeader, active, rphead;
        /// <summary>
        /// Never reassigned in this form, so the report's SNO parameter is always an empty string.
        /// </summary>
        public string sno = "";
        public ItemUtilizationForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only copies arguments into fields; typ must be exactly "Daily" or "Periodically",
        /// because any other value makes the Load handler build no report at all.
        /// </summary>
        public void IUData(string pos, string fbill, string tbill, string dt, string dt1, string typ, string ssn, string fm)
        {
            poscode = pos;
            frmbill = fbill;
            tobill = tbill;
            date = dt;
            date1 = dt1;
            type = typ;
            session = ssn;
            firm = fm;
        }
        private void ItemUtilizationForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only a stored Active value whose text is "True" enables the custom header taken
                // from APOS_AllHeader.
                string s = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Item Utilization Report'";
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

                // Without this branch, a POS code with no header setting would leave rphead null
                // for the report parameter.
                if (active == "True")
                {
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
                    rphead = "";
                }
                // This check and the "Periodically" one below are separate ifs, but a single type
                // value can match at most one of them.
                if (type == "Daily")
                {
                    header = "Bill History on " + date;
                    // The inner join keeps only bill lines that have a customer bill row with the
                    // same bill number and POS code. Lines marked Cancelled, Refund or Finished
                    // are left out, and the date is parsed as day/month/year text by style 103.
                    string qstr = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name FROM APOS_Billing  INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code where APOS_Billing.Bill_No between @frmbill and @tobill and APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished'";
                    da = new SqlDataAdapter(qstr, con);
                    // The bill range bounds are passed as text, and a null bound becomes an empty
                    // string.
                    da.SelectCommand.Parameters.AddWithValue("@frmbill", frmbill ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tobill", tobill ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument crRpt = new ReportDocument();
                    // The report file must define Header, FIRM, RPHEAD and SNO, matching the names
                    // set below.
                    crRpt.Load("C:\\GMTSREPORTS\\ItemUtilizationReport.rpt");
                    crRpt.SetDataSource(dt);
                    crRpt.SetParameterValue("Header", header);
                    crRpt.SetParameterValue("FIRM", firm);
                    crRpt.SetParameterValue("RPHEAD", rphead);
                    crRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = crRpt;

                }
                // The period case differs from the daily one only in the inclusive BETWEEN on the
                // two dates and in the header wording.
                if (type == "Periodically")
                {
                    header = "Bill History from " + date + " to " + date1;
                    // Rows are returned in no declared order, so any grouping or sorting is left
                    // to the report file.
                    string qstr = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name FROM APOS_Billing  INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code where APOS_Billing.Bill_No between @frmbill and @tobill and APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished'";
                    da = new SqlDataAdapter(qstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmbill", frmbill ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tobill", tobill ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument crRpt = new ReportDocument();
                    crRpt.Load("C:\\GMTSREPORTS\\ItemUtilizationReport.rpt");
                    crRpt.SetDataSource(dt);
                    crRpt.SetParameterValue("Header", header);
                    crRpt.SetParameterValue("FIRM", firm);
                    crRpt.SetParameterValue("RPHEAD", rphead);
                    crRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = crRpt;
                }


            }
            catch (SqlException SqlExp)
            {
                // The message is shown, the viewer keeps no report source, and the connection is
                // still closed below.
                MessageBox.Show(SqlExp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Runs after success or failure; Fill has normally already closed the connection
                // it opened.
                con.Close();
            }

        }
    }
}
