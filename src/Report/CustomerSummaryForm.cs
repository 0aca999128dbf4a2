/*
 * Shows a customer sales summary, grouped either by item group or by item category. The caller
 * must pass the filters through GCData before the form is shown, because the Load handler reads
 * only the shared fields GCData fills. Load first fetches an optional header text, enabled per POS
 * and firm, and a footer text. It then picks one of four queries, depending on whether a
 * group/category code and a full customer range were given. It fills a table through CreateAdapter
 * and binds it, with the same five parameters, to one of two report files.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.XPath;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class CustomerSummaryForm : Form
    {
        private System.Data.SqlClient.SqlConnection con=new System.Data.SqlClient.SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private System.Data.SqlClient.SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// This state is shared by GCData, CreateAdapter and the Load handler. GCData sets nine of
        /// these fields; Header, active, rphead and sno are computed during Load. The fields are
        /// public, so a caller could also set them directly before the form loads.
        /// </summary>
        public string poscode, gc, custcode, tocustcode, fdate, tdate, type, Header, session, firm, active, rphead, sno;

        /// <summary>
        /// CreateConnection must run first so the helper's SqlCon is set. The form keeps its own
        /// connection, built from that connection string, and every query here uses it.
        /// </summary>
        public CustomerSummaryForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(this.dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the current text of four combo boxes and five strings into the shared fields, and
        /// must be called before Load fires. Empty combo text means no group or category filter for
        /// gc, and an empty customer bound means no customer range. If GCData is never called, type
        /// stays null, neither report branch runs, and the viewer stays empty.
        /// </summary>
        public void GCData(ComboBox cmbPOS, ComboBox cmbGC, ComboBox cmbCust, ComboBox cmbToCust,string fromdate, string todate, string tp, string ssn,string fm)
        {
            poscode = cmbPOS.Text;
            gc = cmbGC.Text;
            custcode = cmbCust.Text;
            tocustcode = cmbToCust.Text;
            fdate = fromdate;
            tdate = todate;
            type = tp;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Builds an adapter on the shared connection and binds all eight filter parameters whether
        /// or not the query uses them, so every query in Load can reference any of them. A null
        /// field is replaced by an empty string, so each parameter always carries a string. Values
        /// travel as parameters and are never spliced into the SQL text.
        /// </summary>
        private SqlDataAdapter CreateAdapter(string query)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(query, con);
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@gc", gc ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@custcode", custcode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tocustcode", tocustcode ?? "");
            // The queries convert @fdate and @tdate with style 103, which expects day/month/year
            // text (dd/mm/yyyy). Text in another form either fails to convert or is read with day
            // and month swapped when both are 12 or less.
            adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tdate", tdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            return adapter;
        }

        void CustomerSummaryReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Checks whether the group/category report header is enabled for this POS and
                // firm. This lookup and the header lookup go through CreateAdapter, because they
                // use @poscode and @firm.
                string query111 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Customer Group/Category Report' and Firm=@firm";
                da = CreateAdapter(query111);
                ds = new DataSet();
                da.Fill(ds);
                // A missing attribute row counts as disabled.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Active is compared as text, so only the exact string True enables the header;
                // values such as true or 1 leave it off.
                if (active == "True")
                {
                    // Reads the header text from the first matching row of the per-POS header
                    // table.
                    string query222 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = CreateAdapter(query222);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        // With no header row, or when the attribute is off, rphead is empty rather
                        // than null, so the RPHEAD parameter always gets a value.
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }
                // Builds the same footer as the customer list report, using the first admin row's
                // office phone after a fixed prefix. This query has no parameters, so a plain
                // adapter is enough.
                string query6 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query6, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }
                // For a given gc and customer range, exactly one of three blocks below runs. Block
                // one runs when gc is empty and either customer bound is empty; block two when gc
                // is empty and both bounds are set; block three when gc is set. For example, gc
                // empty with custcode C001 and tocustcode empty takes block one, and the single
                // bound is ignored.
                if (type == "Group")
                {
                    if (gc == "")
                    {
                        if (custcode == "" || tocustcode =="")
                        {
                            Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                            // Joins bill lines to the item master on item and POS, to bill print
                            // on bill, POS and customer, and to the customer table. Rows are
                            // limited to this POS, session and firm and the inclusive date range,
                            // and bills with status Cancelled, Refund or Finished are dropped.
                            string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                            da = CreateAdapter(query);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rcp = new ReportDocument();
                            // Group mode always uses this report file. A missing file throws, and
                            // the catch below handles it.
                            rcp.Load(@"C:\GMTSREPORTS\CustomerGroupSummary.rpt");
                            rcp.SetDataSource(dt);
                            rcp.SetParameterValue("Header", Header);
                            // GC is set on every path, empty when no group was chosen, so all
                            // paths set the same five parameters on the report.
                            rcp.SetParameterValue("GC", gc);
                            rcp.SetParameterValue("FIRM", firm);
                            rcp.SetParameterValue("RPHEAD", rphead);
                            rcp.SetParameterValue("SNO", sno);
                            // Assigning ReportSource is what makes the viewer show the report.
                            // Because only one block runs, the viewer gets exactly one source.
                            crystalReportViewer1.ReportSource = rcp;
                        }
                    }
                    // This test is the exact opposite of block one's condition for an empty gc, so
                    // the two never both run.
                    if (gc == "" && custcode != "" && tocustcode != "")
                    {
                        Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                        // Same as the unfiltered query plus an inclusive Cust_Code range. If the
                        // codes are text they are compared by character order, so a range from C1
                        // to C2 also takes C10.
                        string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = CreateAdapter(query);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rcp = new ReportDocument();
                        rcp.Load(@"C:\GMTSREPORTS\CustomerGroupSummary.rpt");
                        rcp.SetDataSource(dt);
                        rcp.SetParameterValue("Header", Header);
                        rcp.SetParameterValue("GC", gc);
                        rcp.SetParameterValue("FIRM", firm);
                        rcp.SetParameterValue("RPHEAD", rphead);
                        rcp.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rcp;
                    }
                    else
                    {
                        // Block three applies the group filter. Inside it, a missing customer
                        // bound drops the customer range instead of failing.
                        if (gc != "")
                        {
                            if (custcode == "" || tocustcode == "")
                            {
                                Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                                // Adds Item_Group=@gc, keeping only lines whose item belongs to
                                // the chosen group, for all customers.
                                string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@gc and APOS_Billing.POS_Code=@poscode  and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = CreateAdapter(query);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rcp = new ReportDocument();
                                rcp.Load(@"C:\GMTSREPORTS\CustomerGroupSummary.rpt");
                                rcp.SetDataSource(dt);
                                rcp.SetParameterValue("Header", Header);
                                rcp.SetParameterValue("GC", gc);
                                rcp.SetParameterValue("FIRM", firm);
                                rcp.SetParameterValue("RPHEAD", rphead);
                                rcp.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = rcp;
                            }
                            else
                            {
                                Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                                // Applies the group filter and the inclusive customer range
                                // together.
                                string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@gc and APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = CreateAdapter(query);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rcp = new ReportDocument();
                                rcp.Load(@"C:\GMTSREPORTS\CustomerGroupSummary.rpt");
                                rcp.SetDataSource(dt);
                                rcp.SetParameterValue("Header", Header);
                                rcp.SetParameterValue("GC", gc);
                                rcp.SetParameterValue("FIRM", firm);
                                rcp.SetParameterValue("RPHEAD", rphead);
                                rcp.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = rcp;
                            }
                        }
                    }
                }
                // Category mode uses the same three-way choice as Group mode. Its unfiltered and
                // customer-range queries have the same filters as Group mode and differ only in
                // the report file. If type is neither Group nor Category, no block runs and the
                // viewer stays empty.
                if (type == "Category")
                {
                    if (gc == "")
                    {
                        if (custcode == "" || tocustcode == "")
                        {
                            Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                            string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                            da = CreateAdapter(query);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rcp = new ReportDocument();
                            // Category mode always uses this report file instead of the group
                            // summary file.
                            rcp.Load(@"C:\GMTSREPORTS\CustomerCategorySummary.rpt");
                            rcp.SetDataSource(dt);
                            rcp.SetParameterValue("Header", Header);
                            rcp.SetParameterValue("GC", gc);
                            rcp.SetParameterValue("FIRM", firm);
                            rcp.SetParameterValue("RPHEAD", rphead);
                            rcp.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rcp;
                        }
                    }
                    // Same test as in Group mode, so exactly one Category block runs.
                    if (gc == "" && custcode != "" && tocustcode != "")
                    {
                        Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                        string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = CreateAdapter(query);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rcp = new ReportDocument();
                        rcp.Load(@"C:\GMTSREPORTS\CustomerCategorySummary.rpt");
                        rcp.SetDataSource(dt);
                        rcp.SetParameterValue("Header", Header);
                        rcp.SetParameterValue("GC", gc);
                        rcp.SetParameterValue("FIRM", firm);
                        rcp.SetParameterValue("RPHEAD", rphead);
                        rcp.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rcp;
                    }
                    else
                    {
                        if (gc != "")
                        {
                            if (custcode == "" || tocustcode == "")
                            {
                                Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                                // Here gc is matched against Item_Category instead of Item_Group,
                                // so in this mode the same combo value holds a category code.
                                string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@gc and APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = CreateAdapter(query);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rcp = new ReportDocument();
                                rcp.Load(@"C:\GMTSREPORTS\CustomerCategorySummary.rpt");
                                rcp.SetDataSource(dt);
                                rcp.SetParameterValue("Header", Header);
                                rcp.SetParameterValue("GC", gc);
                                rcp.SetParameterValue("FIRM", firm);
                                rcp.SetParameterValue("RPHEAD", rphead);
                                rcp.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = rcp;
                            }
                            else
                            {
                                Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                                // Applies the category filter and the inclusive customer range
                                // together.
                                string query = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@gc and APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = CreateAdapter(query);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rcp = new ReportDocument();
                                rcp.Load(@"C:\GMTSREPORTS\CustomerCategorySummary.rpt");
                                rcp.SetDataSource(dt);
                                rcp.SetParameterValue("Header", Header);
                                rcp.SetParameterValue("GC", gc);
                                rcp.SetParameterValue("FIRM", firm);
                                rcp.SetParameterValue("RPHEAD", rphead);
                                rcp.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = rcp;
                            }
                        }
                    }
                }
            }
            catch (SqlException sex)
            {
                // The exception text is built and then dropped, so a failed load shows no message
                // and the viewer keeps no report.
                sex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Each Fill has already closed the connection it opened, and Close does nothing on
                // a closed connection, so this call has no effect in that case.
                con.Close();
            }
        }
    }
}
