/*
 * Shows a list of minimum and maximum stock levels per item from APOS_PurchaseMaster in a
 * full-window Crystal Reports viewer. DATA stores the location, item range, session and firm and
 * must be called before the form is shown, because the Load handler reads them once. Load first
 * checks the firm's 'MIN/MAX Stock' attribute to decide whether the firm's report header is used.
 * It then builds a footer string from the first admin phone number. Finally it fills a DataTable
 * from one of two queries, with or without an item-code range, sorted by item code, and binds it
 * to a report loaded from a fixed path.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public partial class MINMAXSTOCKFORM : Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();

        string fitem;
        string titem;
        string location;
        string session;
        string firm;
        string active;
        string rphead;
        string header;
        string sno;
        public MINMAXSTOCKFORM()
        {
            // CreateConnection must run before SqlCon's connection string is read on the next
            // line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the values; the queries run in the Load event.
        /// </summary>
        public void DATA(string loc, string frmitem, string toitem, string ssn,string fm)
        {
            location = loc;
            fitem = frmitem;
            titem = toitem;
            session = ssn;
            firm = fm;
        }

        private void MINMAXSTOCKFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row's Active value counts, and only the exact string "True" turns
                // the firm header on; no row means off.
                string st = ("select Active from APOS_ARAttributes where  Attributes='MIN/MAX Stock' and Firm=@Firm");
                da = new SqlDataAdapter(st, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                    // With the attribute on but no header row for the firm, RPHEAD is set to an
                    // empty string.
                    string s1 = ("select Report_Header from APOS_AllHeader where  Firm=@Firm");
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                // Not restricted by firm; the first admin row supplies the phone number, and the
                // fixed fallback is used only when no admin row exists.
                string s3 = ("select Office_PhoneNo from PCS_INFO where User_Level='Admin'");
                da = new SqlDataAdapter(s3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = ("Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString() + "");
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }
                // The title is fixed because this list has no date range.
                header = "ITEM WISE MINIMUM AND MAXIMUM STOCK LIST";
                // Either bound being null or empty drops the item-code range, so the firm's whole
                // item list for the location is shown.
                if (string.IsNullOrEmpty(fitem) || string.IsNullOrEmpty(titem))
                {
                    // Levels are read as stored and no stock quantities are computed here; ORDER
                    // BY Item_Code sets the order of the DataTable rows.
                    string str = ("select  Item_Code,Item_Description,Minimum_Level,Maximum_Level,Location,Firm from APOS_PurchaseMaster where Location=@Location and Firm=@Firm order by Item_Code");
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load("C:\\GMTSREPORTS\\MINMAXSTOCKREPORT.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("HEADER", header);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else
                {
                    // BETWEEN is inclusive at both ends; text item codes are compared character by
                    // character under the column's collation.
                    string str = ("select  Item_Code,Item_Description,Minimum_Level,Maximum_Level,Location,Firm from APOS_PurchaseMaster where Item_Code between @FromItem and @ToItem and Location=@Location and Firm=@Firm order by Item_Code");
                    da = new SqlDataAdapter(str, con);
                    // The item bounds need no null substitution, because this branch is reached
                    // only when both are non-empty.
                    da.SelectCommand.Parameters.AddWithValue("@FromItem", fitem);
                    da.SelectCommand.Parameters.AddWithValue("@ToItem", titem);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load("C:\\GMTSREPORTS\\MINMAXSTOCKREPORT.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("HEADER", header);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rpt;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Runs whether or not the load threw.
                con.Close();
            }

        }
    }
}
