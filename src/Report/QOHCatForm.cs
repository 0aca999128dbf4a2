/*
 * Shows item stock rows from APOS_PurchaseMaster, including QOH, free quantity and FQOH, in a
 * Crystal Reports viewer, optionally filtered by location and by a category range. The caller
 * fills the filter fields through FIDATA and then shows the form. The Load handler first builds a
 * footer from PCS_INFO, then picks one of four queries from which filters are empty. It binds the
 * values through AddFilterParameters, fills a DataTable and sets it as the data source of a fixed
 * report file.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class QOHCatForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        System.Data.DataTable dt;
        System.Data.DataSet ds;
        /// <summary>
        /// pcode is matched against the Location column and fromcat and tocat bound the Category
        /// column. sno is filled by Load.
        /// </summary>
        public string fromcat, tocat, pcode, session, firm, date, sno;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public QOHCatForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Inside this method dt is the string parameter, which hides the DataTable field of the
        /// same name; it is stored in date. Call this before the form is shown.
        /// </summary>
        public void FIDATA(string poscode, string frmcat, string tcat, string ssn, string fm, string dt)
        {
            pcode = poscode;
            this.fromcat = frmcat;
            this.tocat = tcat;
            this.session = ssn;
            this.firm = fm;
            this.date = dt;
        }
        /// <summary>
        /// Binds only the location and category values, with null turned into "". The unfiltered
        /// query skips this call because it names no parameters.
        /// </summary>
        private void AddFilterParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@PCode", pcode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@FromCat", fromcat ?? "");
            da.SelectCommand.Parameters.AddWithValue("@ToCat", tocat ?? "");
        }
        private void QOHCatForm_Load(object sender, EventArgs e)
        {
            try
            {
                string phnnu = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(phnnu, con);
                ds = new DataSet();
                da.Fill(ds);

                // Only the first row's phone number is used; with no rows the fixed fallback text
                // is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }

                // Only an exact "" skips the location filter. A null pcode reaches the
                // Location=@PCode queries with "" bound, which match only rows with an empty
                // Location.
                if (pcode == "")
                {
                    // Unlike the purchase forms, the category filter is dropped when either bound
                    // is empty. With fromcat "A" and tocat "", every category is listed.
                    if (fromcat == "" || tocat == "")
                    {
                        string str = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster";
                        da = new SqlDataAdapter(str, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\GMTSREPORTS\\QOHCatReport.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                    else
                    {
                        // BETWEEN compares the category text inclusively at both ends, so a
                        // fromcat of "A" and a tocat of "C" keep "A", "B" and exactly "C". Longer
                        // names that start with "C" sort after "C" and are left out.
                        string str = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Category between @FromCat and @ToCat";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\GMTSREPORTS\\QOHCatReport.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                }
                else
                {
                    if (fromcat == "" || tocat == "")
                    {
                        // AddFilterParameters also sends the category values here, but the query
                        // text uses only @PCode.
                        string str = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@PCode";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\GMTSREPORTS\\QOHCatReport.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                    else
                    {
                        string str = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@PCode and APOS_PurchaseMaster.Category between @FromCat and @ToCat";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\GMTSREPORTS\\QOHCatReport.rpt");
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
                con.Close();
            }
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
        /// Builds a viewer that fills the form and hides its close and refresh buttons, and wires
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
            this.Name = "QOHCatForm";
            this.Text = "QOH REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHCatForm_Load);
            this.ResumeLayout(false);
        }
    }
}
