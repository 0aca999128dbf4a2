/*
 * Shows a quantity-on-hand stock report in a full-window report viewer. The caller passes the
 * filters through FIDATA, and the form's Load handler reads them. Load runs a chain of lookups
 * first: the location's POS code, whether that code has the 'Quantity On Hand' attribute active,
 * the report header text (used only when it is active), and the admin office phone number for the
 * footer. It then picks one of four item queries, depending on whether a location and a full code
 * range were given. The result is bound to a report file, and four report parameters are set. Any
 * error is shown in a message box, and the connection is closed afterwards.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using System.Data.SqlClient;

#endregion

namespace POS.Report
{
    public class QOHCodeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string, so queries use that string and not this empty initial instance.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The adapter, data set and table are reused and overwritten by each successive query in
        /// Load. They hold only the most recent result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string fromcode;
        public string tocode;
        public string pcode;
        public string getpos;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string date;
        public string header;
        public string sno;

        DataLAccess dlac = new DataLAccess();

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.ComponentModel.IContainer components;

        public QOHCodeForm()
        {
            // CreateConnection must run before its SqlCon is read on the next line. Only the
            // connection string is copied across.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields when it fires.
        /// An empty poscode means all locations. An empty frmcode or tcode drops the item code
        /// range filter.
        /// </summary>
        public void FIDATA(String poscode, String frmcode, String tcode, String ssn, string fm,String dt)
        {
            pcode = poscode;
            fromcode = frmcode;
            tocode = tcode;
            session = ssn;
            firm = fm;
            date=dt;

        }
        /// <summary>
        /// The lookups run in order, because each later step depends on an earlier result: getpos
        /// feeds the attribute and header queries, and active decides whether the header is
        /// fetched.
        /// </summary>
        private void QOHCodeForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                //POS Code
                
                    String str1 = "select POS_Code from APOS_LocationAssign where Location=@Location";
                     da = new SqlDataAdapter(str1, con);
                    // The ?? guards turn a null filter into an empty string, because a null value
                    // given to AddWithValue would not bind as a usable parameter.
                    da.SelectCommand.Parameters.AddWithValue("@Location", pcode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    // Only the first matching row is used. If there is no row, getpos keeps its
                    // previous value, which is null on a fresh form, and the next query then
                    // searches for an empty POS code.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                    }

                    // Flag On or Not
                    String active1 = "select Active from APOS_ARAttributes where POS_Code=@POSCode and Attributes="
                        + "'Quantity On Hand'";
                    da = new SqlDataAdapter(active1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", getpos ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The bit column's ToString gives "True" or "False", which is why the
                        // check below compares against the string "True".
                        active = ds.Tables[0].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        // A POS code with no attribute row is treated the same as an inactive one.
                        active = "False";
                    }

                    // Flag On Then Header
                    if (active == "True")
                    {
                        // The header is fetched only when the attribute is active. Otherwise, and
                        // also when no header row exists, RPHEAD is passed as an empty string.
                        String rph = "select Report_Header from APOS_AllHeader where POS_Code=@POSCode";
                        da = new SqlDataAdapter(rph, con);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", getpos ?? "");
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

                    // Admin Office Phone No For Report Footer
                    String sSMS = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                    // This query has no parameters and takes the first admin row it finds. When
                    // there is none, the footer falls back to a fixed text.
                    da = new SqlDataAdapter(sSMS, con);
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
                
                 
                    // The date string from FIDATA is appended exactly as given, with no
                    // formatting.
                    header = "Quantity On Hand As On " + date;

                    // This is an exact comparison with "", so a null pcode does not count as
                    // empty. It takes the location branch below and queries with an empty
                    // location.
                    if (pcode == "")
                    {

                        // The range filter is applied only when both ends are non-empty. If either
                        // is empty, every item for the firm is returned.
                        if (fromcode == "" || tocode == "")
                        {
                            String cmdtext = "SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM APOS_PurchaseMaster" 
                                + " where Firm=@Firm";
                            da = new SqlDataAdapter(cmdtext, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument rptcode = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The report file is loaded from a fixed absolute path. If the file is
                            // missing, Load throws, and the general catch below reports it.
                            rptcode.Load(@"C:\GMTSREPORTS\QOHCodeReport.rpt");
                            rptcode.SetDataSource(dt);
                            // These four parameters are set identically in every branch. The
                            // report file must define parameters named FIRM, RPHEAD, Header and
                            // SNO.
                            rptcode.SetParameterValue("FIRM", firm);
                            rptcode.SetParameterValue("RPHEAD", this.rphead);
                            rptcode.SetParameterValue("Header", this.header);
                            rptcode.SetParameterValue("SNO", this.sno);
                            crystalReportViewer1.ReportSource = rptcode;
                        }

                        else
                        {

                            // BETWEEN is inclusive and compares the codes as strings. For example,
                            // "A100" to "A200" includes both ends and also "A15", since it sorts
                            // between them.
                            String cmdtext = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM APOS_PurchaseMaster"
                                + " where APOS_PurchaseMaster.Item_Code between @FromCode and @ToCode and Firm=@Firm";
                            da = new SqlDataAdapter(cmdtext, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument rptcode = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rptcode.Load(@"C:\GMTSREPORTS\QOHCodeReport.rpt");
                            rptcode.SetDataSource(dt);
                            rptcode.SetParameterValue("FIRM", firm);
                            rptcode.SetParameterValue("RPHEAD", this.rphead);
                            rptcode.SetParameterValue("Header", this.header);
                            rptcode.SetParameterValue("SNO", this.sno);
                            crystalReportViewer1.ReportSource = rptcode;

                        }
                    }

                    else
                    {
                        // In the location branches, the location filter uses pcode itself, the
                        // value passed in, and not the POS code looked up from it.
                        if (fromcode == "" || tocode == "")
                        {

                            String cmdtext = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM APOS_PurchaseMaster"
                                + " where APOS_PurchaseMaster.Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(cmdtext, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument rptcode = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rptcode.Load(@"C:\GMTSREPORTS\QOHCodeReport.rpt");
                            rptcode.SetDataSource(dt);
                            rptcode.SetParameterValue("FIRM", firm);
                            rptcode.SetParameterValue("RPHEAD", this.rphead);
                            rptcode.SetParameterValue("Header", this.header);
                            rptcode.SetParameterValue("SNO", this.sno);
                            crystalReportViewer1.ReportSource = rptcode;
                        }
                        else
                        {

                            String cmdtext = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM APOS_PurchaseMaster"
                                + " where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Code between @FromCode and @ToCode and Firm=@Firm";
                            da = new SqlDataAdapter(cmdtext, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument rptcode = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rptcode.Load(@"C:\GMTSREPORTS\QOHCodeReport.rpt");
                            rptcode.SetDataSource(dt);
                            rptcode.SetParameterValue("FIRM", firm);
                            rptcode.SetParameterValue("RPHEAD", this.rphead);
                            rptcode.SetParameterValue("Header", this.header);
                            rptcode.SetParameterValue("SNO", this.sno);
                            crystalReportViewer1.ReportSource = rptcode;

                        }
                    }
                
            }
            catch (SqlException se)
            {
                // SQL errors and all other errors are shown the same way, with the form's title as
                // the caption. The viewer then keeps whatever ReportSource it had before the
                // error.
                MessageBox.Show(se.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes a closed connection on its own, so this Close call simply
                // guarantees the connection is closed when Load exits.
                con.Close();
            }
        }

        /// <summary>
        /// Only the designer container is disposed here. The viewer is a child control, so the base
        /// Form disposal releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the whole client area, and the form opens maximized. The Load handler
        /// is attached at the end of this method, so the report is built only when the form is
        /// first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // QOHCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "QOHCodeForm";
            this.Text = "QOH REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHCodeForm_Load);
            this.ResumeLayout(false);

        }

    }
}
