/*
 * Builds the item bill history report. A caller first passes the filter values through DATA, and
 * the Load handler then reads them from fields to run its queries and bind a Crystal report to the
 * viewer. Loading runs three lookups in order before the main billing query: whether report
 * headers are enabled for the POS code and firm, the header text, and the admin office phone for
 * the footer line. The main query has two forms, chosen by whether both item codes are filled in.
 * All queries share the connection built in the constructor, and closing the form releases the
 * report document.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{   
    public partial class BillHistoryForm : Form
    {
        /// <summary>
        /// Used only for its connection string: after CreateConnection its SqlCon is read once, and
        /// every query in this form runs on con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        public BillHistoryForm()
        {
            dlac.CreateConnection();
            // Replaces the empty connection from the field initializer further down, since field
            // initializers run before the constructor body.
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // On close the viewer's source is cleared first, then the loaded ReportDocument is
            // closed and disposed, so the report does not stay attached to the closed form.
            this.FormClosed += (s, e) =>
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null) { crystalReportViewer1.ReportSource = null; rpt.Close(); rpt.Dispose(); }
            };
        }
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Filter values stay null until DATA is called, so DATA has to run before the form is
        /// shown and Load fires.
        /// </summary>
        string frmdate;
        string todate;
        string poscode;
        string Header;
        string CMPHeader;
        string frmcode;
        string tocode;
        string session;
        string firm;
        string active;
        string rphead;
        string sno;
        /// <summary>
        /// Fills rphead, sno and Header, then selects billing rows and binds them; because the
        /// report source is assigned last, any exception leaves the viewer empty and only shows its
        /// message.
        /// </summary>
        private void BillHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                string strQuery = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='BILL HISTORY' and Firm=@firm";
                da = new SqlDataAdapter(strQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // A missing flag row counts the same as an inactive one.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Only the exact text True enables the header lookup; any other value, including a
                // missing row, leaves rphead empty.
                if (active == "True")
                {
                    string strquery5 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(strquery5, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    // If several header rows match the POS code and firm, only the first is used.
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
                // Not filtered by POS code or firm: the first admin row returned supplies the
                // phone for the SNO footer text, and a fixed text is used when there is none.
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


                // The dates go into the title exactly as the caller supplied them, without
                // reformatting.
                Header = "ITEM BILL HISTORY FROM " + frmdate + " TO" + todate;
                // If either item code is empty, the item range filter is dropped entirely, so the
                // range applies only when both codes are filled in.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // Style 103 makes SQL Server read the date strings as day/month/year, so
                    // frmdate and todate must arrive in that order, and BETWEEN includes both end
                    // dates. The inner join drops billing rows without a customer matching on both
                    // code and POS code, and bills marked Cancelled, Refund or Finished are left
                    // out.
                    string Q = " SELECT  APOS_Billing.NetAmount,APOS_Billing.Date," +
                        "APOS_Billing.Item_Code , APOS_Billing.Item_Description , APOS_Billing.Quantity, " +
                        "APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.Bill_No,APOS_Customer.Cust_Name FROM " +
                        "APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and " +
                        "APOS_Billing.POS_Code=APOS_Customer.POS_Code where APOS_Billing.POS_Code=@poscode " +
                        "and APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished'  and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                    da = new SqlDataAdapter(Q, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument oRpt = new ReportDocument();
                    // The layout is read from a fixed local path, and the parameter names set next
                    // have to exist in that report.
                    oRpt.Load(@"C:\GMTSREPORTS\BillHistoryReport.rpt");

                    oRpt.SetDataSource(dt);
                    oRpt.SetParameterValue("Header", Header);
                    oRpt.SetParameterValue("FIRM", firm);
                    oRpt.SetParameterValue("RPHEAD", rphead);
                    oRpt.SetParameterValue("SNO", sno);

                    // Assigning the source displays the report; the FormClosed handler later takes
                    // this document back from the viewer to dispose it.
                    crystalReportViewer1.ReportSource = oRpt;

                }
                else
                {
                    // Same query as the branch above with an added inclusive Item_Code BETWEEN
                    // range; if the from code sorts after the to code, no rows come back.
                    string Q1 = " SELECT  APOS_Billing.NetAmount,APOS_Billing.Date," +
                        "APOS_Billing.Item_Code , APOS_Billing.Item_Description , APOS_Billing.Quantity, " +
                        "APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.Bill_No,APOS_Customer.Cust_Name FROM " +
                        "APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and " +
                        "APOS_Billing.POS_Code=APOS_Customer.POS_Code where APOS_Billing.POS_Code=@poscode " +
                        "and APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Item_Code between @frmcode and @tocode" +
                        " and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                    da = new SqlDataAdapter(Q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@frmcode", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@tocode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument oRpt1 = new ReportDocument();
                    oRpt1.Load(@"C:\GMTSREPORTS\BillHistoryReport.rpt");
                    oRpt1.SetDataSource(dt);
                    oRpt1.SetParameterValue("Header", Header);
                    oRpt1.SetParameterValue("FIRM", firm);
                    oRpt1.SetParameterValue("RPHEAD", rphead);
                    oRpt1.SetParameterValue("SNO", sno);

                    crystalReportViewer1.ReportSource = oRpt1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a query failed; Close on a connection that is already closed
                // does nothing.
                con.Close(); 
            }
        }

        /// <summary>
        /// Copies the filter values into fields for the Load handler. The combo boxes are read only
        /// at this moment, so later changes to them do not reach the report. Dates are expected as
        /// day/month/year text to match style 103 in the queries.
        /// </summary>
        public void DATA(ComboBox cmbPOS, String fdate, String tdate, ComboBox fcode, ComboBox tcode,String ssn,string fm)
        {
            poscode=cmbPOS.Text;
            frmdate=fdate;
            todate=tdate;
            frmcode=fcode.Text;
            tocode=tcode.Text;
            session=ssn;
            firm = fm;
        }
    }
}
