/*
 * Shows pending customer orders in a Crystal Reports viewer. DATA stores the date range, optional
 * order-number range, session and firm, and the Load handler uses them to query order lines with
 * status 'P' joined to their order headers. It then binds the result to a report loaded from a
 * fixed path. A footer string is built first from the admin row in PCS_INFO and passed to the
 * report as SNO. Errors are shown in a message box titled with the form caption.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class PENDIGORDERFORM : Form
    {
        /// <summary>
        /// Reused for each query, with a new adapter created at each step.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter values from DATA, plus the footer text sno built in Load.
        /// </summary>
        String fromdate,todate,fromorder,toorder,session,firm,sno;

        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        public PENDIGORDERFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, since Load reads only these fields. Dates are
        /// day/month/year text for SQL Server style 103, and leaving either order bound empty drops
        /// the order-number filter.
        /// </summary>
        public void DATA(String frmdate,String tdate,String frmorder,String torder,String ssn,String fm)
        {
            fromdate = frmdate;
            todate = tdate;
            fromorder = frmorder;
            toorder = torder;
            session = ssn;
            firm = fm;
        }

        private void PENDIGORDERFORM_Load(object sender, EventArgs e)
        {
           

            try
            {
                // Only the first matching admin row is used; with no admin row, a fixed fallback
                // text is used instead.
                String s3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s3, con);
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
                // Both order bounds must be non-empty for the order-number filter to apply; a
                // single bound on its own is ignored.
                if(String.IsNullOrEmpty(fromorder) || String.IsNullOrEmpty(toorder))
                {
                    // The join matches order number, firm and session together, so an order number
                    // repeated in another session or firm does not pull in a different header.
                    String sql = "select APOS_OrderBooking.Order_No,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time " +
                    " from APOS_OrderBooking INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session " +
                    " where APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='P' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", fromdate);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    
                dt = new DataTable();
                da.Fill(dt);

                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cryRpt.Load(@"C:\GMTSREPORTS\PENDINGORDERREPORT.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("SNO", sno);
                cryRpt.SetParameterValue("FIRM", firm);
                crystalReportViewer1.ReportSource = cryRpt;
                }
                else
            {
                // Order_No BETWEEN includes both bounds, on top of the same date, status, session
                // and firm filters.
                String sql = "select APOS_OrderBooking.Order_No,APOS_OrderBooking.Item_Code,APOS_OrderBooking.Item_Description,APOS_OrderBooking.Quantity,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time " +
                " from APOS_OrderBooking INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session " +
                " where APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103)  and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='P' and APOS_OrderBooking.Order_No between @FromOrder and @ToOrder and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", fromdate);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                da.SelectCommand.Parameters.AddWithValue("@FromOrder", fromorder);
                da.SelectCommand.Parameters.AddWithValue("@ToOrder", toorder);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dt = new DataTable();
                da.Fill(dt);

                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Same layout and parameters as the date-only branch; only the row filter differs.
                cryRpt.Load(@"C:\GMTSREPORTS\PENDINGORDERREPORT.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("SNO", sno);
                cryRpt.SetParameterValue("FIRM", firm);
                crystalReportViewer1.ReportSource = cryRpt;
                }

            }

            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection on its own, so this normally finds it
                // already closed.
                con.Close();
            }
          
        }
    }
}
