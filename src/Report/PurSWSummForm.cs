/*
 * Shows purchase entry lines from APOS_PurchaseEntry in a Crystal Reports viewer, filtered by a
 * date range and, when given, by a supplier code range and a location. The caller creates the
 * form, fills the public filter fields (usually through PSW_DATA) and then shows it. The Load
 * handler reads those fields and picks one of four query texts. AddFilterParameters binds the
 * values, the rows are filled into a DataTable, and that table becomes the data source of a report
 * file loaded from disk. A footer line built from PCS_INFO goes to the report as its SNO
 * parameter.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class PurSWSummForm : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from the DataLAccess connection
        /// string, and every adapter in Load shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        System.Data.DataTable dt;
        System.Data.DataSet ds;
        /// <summary>
        /// These are filter inputs that must be set before Load runs; sno is filled by Load itself.
        /// </summary>
        public string loc, SFCode, STCode, FDate, TDate, session, firm, sno;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public PurSWSummForm()
        {
            // CreateConnection runs first so that SqlCon exists when its connection string is read
            // on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Adds all five parameters whatever the query text is, so a query that names only some of
        /// them still runs; the rest are sent but not referenced. Null fields become "", so every
        /// parameter gets a value. This must run after da is reassigned, because it writes to the
        /// current da.SelectCommand.
        /// </summary>
        private void AddFilterParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@Location", loc ?? "");
            da.SelectCommand.Parameters.AddWithValue("@SFCode", SFCode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@STCode", STCode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@FDate", FDate ?? "");
            da.SelectCommand.Parameters.AddWithValue("@TDate", TDate ?? "");
        }
        private void PurSWSummForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first returned row's phone number is used; with no rows the fixed
                // fallback text below is used.
                string phnnu = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(phnnu, con);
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

                // Only an exact "" skips the location filter. A null loc fails this test and
                // reaches the Location=@Location queries, where the parameter becomes "" and only
                // rows with an empty Location match.
                if (loc == "")
                {
                    // The supplier filter is dropped only when both codes are empty. With SFCode
                    // "" and STCode "S10", the query keeps BETWEEN '' AND 'S10', which is an
                    // inclusive string comparison at both ends.
                    if (SFCode == "" && STCode == "")
                    {
                        // Convert style 103 reads the date text as day/month/year, and BETWEEN
                        // keeps rows on both boundary dates.
                        string str = "SELECT Reference_No, Date,  Item_Code, Rate, Quantity, Amount,Supplier_Name FROM APOS_PurchaseEntry where Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103)";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        // The report file path is fixed, and the DataTable columns selected above
                        // must match the fields that the .rpt expects.
                        rep.Load("C:\\Images\\PurSWiseSummRpt.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                    else
                    {
                        string str = "SELECT Reference_No, Date,  Item_Code, Rate, Quantity, Amount,Supplier_Name FROM APOS_PurchaseEntry where Supplier_Code between @SFCode and @STCode and Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103)";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\Images\\PurSWiseSummRpt.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                }
                else
                {
                    if (SFCode == "" && STCode == "")
                    {
                        string str = "SELECT Reference_No, Date,  Item_Code, Rate, Quantity, Amount,Supplier_Name FROM APOS_PurchaseEntry where Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and Location=@Location";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\Images\\PurSWiseSummRpt.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                    else
                    {
                        string str = "SELECT Reference_No, Date,  Item_Code, Rate, Quantity, Amount,Supplier_Name FROM APOS_PurchaseEntry where Supplier_Code between @SFCode and @STCode and Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and Location=@Location";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\Images\\PurSWiseSummRpt.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                }
            }
            catch (SqlException)
            { }
            catch (Exception)
            { }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this Close only matters
                // if the connection was left open.
                con.Close();
            }
        }
        /// <summary>
        /// Copies the filter arguments into the public fields. Call it before the form is shown,
        /// because the Load handler reads the fields at that point.
        /// </summary>
        public void PSW_DATA(string loc, string SFCode, string STCode, string FDate, string TDate, string ssn, string fm)
        {
            this.loc = loc;
            this.SFCode = SFCode;
            this.STCode = STCode;
            this.FDate = FDate;
            this.TDate = TDate;
            this.session = ssn;
            this.firm = fm;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a viewer that fills the form and hides its close and refresh buttons, then wires
        /// Load to the handler that runs the queries.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PurSWSummForm";
            this.Text = "PURCHASE SUPPLIER WISE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurSWSummForm_Load);
            this.ResumeLayout(false);
        }
    }
}
