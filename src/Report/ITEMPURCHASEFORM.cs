/*
 * Shows an item-wise purchase report in a Crystal Reports viewer that fills the form. A caller
 * sets the filters through SummaryData, or the public fields directly, before showing the form,
 * because the Load handler reads them only once to build the query. Load picks one of two queries
 * on APOS_PurchaseEntry, with or without an item-code range, and fills a DataTable. It binds that
 * table, with the FIRM and HEADER parameters, to a report file loaded from a fixed path.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public partial class ITEMPURCHASEFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
         public string poscode;
        public string sdate; 
            public string todate;
        public string fromcode; 
        public string tocode;
        public string rphead;
        public string active;
         public string session;
         public string firm;
         public string header;
        public ITEMPURCHASEFORM()
        {
            // CreateConnection must run first so that dlac.SqlCon exists when its connection
            // string is copied on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon .ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the values; nothing is queried until the form's Load event, so calling this
        /// after the form has loaded does not change the report.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm)
        {
            poscode = pcode;
            sdate=date;
            todate=tdate;
            fromcode=ficode;
            tocode=ticode;
            session = ssn;
            firm=fm;
        }

        private void ITEMPURCHASEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The dates appear in the title exactly as the caller passed them, unparsed.
                header="ITEM WISE PURCHASE FROM " + sdate + " TO " + todate + "";
                // If either bound is null or empty, the item-code range is dropped and all items
                // for the location, dates, firm and session are listed.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {
                    // Convert style 103 reads the date strings as dd/mm/yyyy, so callers must pass
                    // dates in that order; BETWEEN includes both end dates.
                    string str = ("select Item_Code,Item_Description,Quantity,Amount from APOS_PurchaseEntry where Location=@Location and Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Firm=@Firm and Session=@Session");
                    da = new SqlDataAdapter(str, con);
                    // A null location, date or session is sent as an empty string rather than as
                    // DBNull.
                    da.SelectCommand.Parameters.AddWithValue("@Location", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new DataTable();
                    // Fill opens the connection if it is closed and returns it to its earlier
                    // state afterwards.
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load("C:\\GMTSREPORTS\\ITEMPURCHASEREPORT.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else
                {
                    // Item_Code BETWEEN is inclusive at both ends and compares by the column's
                    // type and collation, so text codes are ordered character by character.
                    string str = ("select Item_Code,Item_Description,Quantity,Amount from APOS_PurchaseEntry where Location=@Location and Item_Code between @FromCode and @ToCode and Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Firm=@Firm and Session=@Session");
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load("C:\\GMTSREPORTS\\ITEMPURCHASEREPORT.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rpt;
                }

            }
            catch (SqlException ex)
            {
                // ToString includes the exception type and stack trace, not just the message.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs whether or not the load succeeded.
                con.Close();
            }
        }
    }
}
