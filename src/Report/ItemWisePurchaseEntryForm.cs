/*
 * Shows a detailed item-wise purchase entry report, with reference, date, item, rate, quantity,
 * amount and supplier on each row. DATA must be called before the form is shown; it copies the
 * current text of three combo boxes and the date, session and firm strings into private fields.
 * The Load handler then runs three lookups in order. The first is an attribute flag that decides
 * whether a firm-specific report header is used, and the second is an admin phone number for a
 * footer string. The last is one of two APOS_PurchaseEntry queries, with or without an item-code
 * range, whose result and four parameters are bound to a report loaded from a fixed path.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public partial class ItemWisePurchaseEntryForm : Form
    {
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        string loc;
        string frmcode; 
        string tocode;
        string fdate;
        string tdate;
        string cmpHeader; 
        string Header;
        string session;
        string firm;
        string active;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        string rphead;
        string sno;
        public ItemWisePurchaseEntryForm()
        {
            // CreateConnection must run before SqlCon's connection string is read on the next
            // line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Reads each combo box's Text at call time, so later changes to the boxes do not reach the
        /// report.
        /// </summary>
        public void DATA(ComboBox cmbLoc, ComboBox cmbFrmCode, ComboBox cmbToCode, string frmdate, string todate, string ssn,string fm)
        {
            loc = cmbLoc.Text;
            frmcode = cmbFrmCode.Text;
            tocode = cmbToCode.Text;
            fdate = frmdate;
            tdate = todate;
            session = ssn;
            firm = fm;
        }
        private void ItemWisePurchaseEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The firm's 'Item Wise Purchase Entry' attribute row decides whether the firm's
                // report header is printed.
                string st = ("select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Item Wise Purchase Entry'");
                da = new SqlDataAdapter(st, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first matching row is used; with no row the flag is treated as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // The comparison is case-sensitive against "True", which is how a SQL bit value
                // converts to a string; any other text counts as off.
                if (active == "True")
                {
                    string s1 = (" select Report_Header from APOS_AllHeader where Firm=@Firm");
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // No header row for the firm leaves RPHEAD empty rather than failing the
                    // report.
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
                // Only the first admin row's phone number is used, and the query is not restricted
                // by firm.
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
                    // Used when no admin row exists, so SNO is never empty.
                    sno = "Developed by TELRONO-5550100123";
                }

                // The dates appear in the title as passed, unparsed.
                Header = "Item Purchase Entry From " + fdate + " to " + tdate + "";

                // An empty From or To code drops the item-code range and lists every item in the
                // date range; DATA fills both codes from ComboBox.Text.
                if (frmcode == "" || tocode == "")
                {
                    // Style 103 reads the date strings as dd/mm/yyyy, and BETWEEN includes both
                    // end dates.
                    string str = ("SELECT Reference_No, Date, Item_Code,Pur_Cost, Item_Description, UOM, Rate, Quantity, Amount, Supplier_Code,Supplier_Name FROM APOS_PurchaseEntry where Location=@Location and  Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm");
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", loc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    // The report file must define the FIRM, RPHEAD, Header and SNO parameters set
                    // below, or SetParameterValue throws into the catch blocks.
                    rpt.Load("C:\\GMTSREPORTS\\ItemWisePurchaseEntryReport.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else
                {
                    // Item_Code BETWEEN is inclusive, and text codes are compared character by
                    // character under the column's collation.
                    string str = ("SELECT Reference_No, Date, Item_Code,Pur_Cost, Item_Description, UOM, Rate, Quantity, Amount, Supplier_Code,Supplier_Name FROM APOS_PurchaseEntry where Location=@Location and Item_Code between @FromCode and @ToCode and  Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm");
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", loc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", frmcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load("C:\\GMTSREPORTS\\ItemWisePurchaseEntryReport.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rpt;
                }

            }
            catch (SqlException ex)
            {
                // Only the exception message is shown, without the stack trace.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ItemWisePurchaseEntryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        
    }
}
