/*
 * Shows a profit and loss report built from day book entries in a Crystal Reports viewer. DATA
 * stores the date range, firm and session, and the Load handler, wired as BALANCESHEETFORM_Load,
 * runs three queries over the same join of APOS_DayBook_Management to APOS_DayBook_Master. All
 * non-cancelled entries feed the main report, indirect expense heads feed the first subreport and
 * indirect income heads the second. The header, firm and footer text are then set as parameters on
 * the main report and on both subreports.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class PROFITLOSSFORM : Form
    {
        /// <summary>
        /// Reused for each of the four queries, with a new adapter created at each step.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// ds first holds the admin phone lookup and is then replaced by the expense rows; ds1
        /// holds the income rows.
        /// </summary>
        DataSet ds,ds1;
        DataTable dt;
        String frmdt, todt, session, firm,Header,sno;

        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        public PROFITLOSSFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown; dates are day/month/year text because the
        /// queries use Convert style 103. Note the argument order here is firm before session.
        /// </summary>
        public void DATA(string fdt,string tdt,string fm,string ssn)
        {
            frmdt = fdt;
            todt = tdt;
            firm = fm;
            session = ssn;

        }

        /// <summary>
        /// Wired to the Load event in the designer even though its name differs from the form's.
        /// </summary>
        private void BALANCESHEETFORM_Load(object sender, EventArgs e)
        {
          

            try
            {
                // Footer text for SNO comes from the first admin row's office phone, or a fixed
                // fallback text when there is no admin row.
                String sql = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql, con);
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

                Header = "PROFIT & LOSS ACCOUNT FROM " + frmdt + " TO " + todt;
                // Main data set: every non-cancelled entry in the range for the session and firm,
                // with no head-type filter. The inner join drops entries whose DayBook_Head has no
                // matching DBHead in the master.
                String sql1 = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management " +
                "INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) " +
                "and APOS_DayBook_Management.Status!='Cancelled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // Two spellings of the expense type are matched, so heads saved under either one
                // land in this subreport.
                String sql2 = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management " +
                "INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) " +
                "and APOS_DayBook_Management.Status!='Cancelled' and (APOS_DayBook_Master.DBType='Indirect Expense' or APOS_DayBook_Master.DBType= 'Indirect Expenses') and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                da = new SqlDataAdapter(sql2, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // Two spellings of the income type are matched as well; these rows also appear in
                // the main set from sql1.
                String sql3 = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management " +
                "INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) " +
                "and APOS_DayBook_Management.Status!='Cancelled' and (APOS_DayBook_Master.DBType='Indirect Income' or APOS_DayBook_Master.DBType= 'InDirect Income') and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                da = new SqlDataAdapter(sql3, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds1 = new DataSet();
                da.Fill(ds1);


                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Closes and disposes the report document when the form closes, so its resources
                // are released together with the form.
                this.FormClosed += (s, ev) => { cryRpt.Close(); cryRpt.Dispose(); };
                cryRpt.Load(@"C:\GMTSREPORTS\PROFITLOSSREPORT.rpt");
                // Subreports are bound by position: index 0 gets the expense rows and index 1 the
                // income rows, so the subreport order inside the .rpt must match.
                cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
                cryRpt.Subreports[1].SetDataSource(ds1.Tables[0]);
                cryRpt.SetDataSource(dt);
                // The third argument names the subreport that receives the value; each subreport
                // and the main report take HEADER, FIRM and SNO separately.
                cryRpt.SetParameterValue("HEADER", Header,"INDIRECTEXPENSE.rpt");
                cryRpt.SetParameterValue("FIRM", firm, "INDIRECTEXPENSE.rpt");
                cryRpt.SetParameterValue("SNO", sno, "INDIRECTEXPENSE.rpt");
                cryRpt.SetParameterValue("HEADER", Header, "INDIRECTINCOME.rpt");
                cryRpt.SetParameterValue("FIRM", firm, "INDIRECTINCOME.rpt");
                cryRpt.SetParameterValue("SNO", sno, "INDIRECTINCOME.rpt");
                cryRpt.SetParameterValue("HEADER", Header);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;

            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString());
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, so this
                // normally finds it already closed.
                con.Close();
            }
            
        }
    }
}
