/*
 * Builds a supplier-wise purchase report and shows it in a Crystal Reports viewer. Before the data
 * query, the Load handler runs three lookups in a fixed order. It reads a per-firm Active flag,
 * and only when that flag is on does it read the firm's report header. It then builds a footer
 * from PCS_INFO and composes a date-range title. The data query joins purchase lines to their
 * totals and is filtered by date and, when given, by supplier range and location. The table it
 * fills is passed to a report file along with the FIRM, RPHEAD, HEADER and SNO parameters.
 * PSW_DATA must fill the filter fields before the form loads.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class PurSupplierWiseForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        System.Data.DataTable dt;
        System.Data.DataSet ds;
        /// <summary>
        /// location, SFCode, STCode, FDate, TDate, session and firm come from the caller. active,
        /// rphead, header and sno are worked out in Load and only feed the report parameters.
        /// </summary>
        public string location, SFCode, STCode, FDate, TDate, session, firm, active, rphead, header,sno;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public PurSupplierWiseForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The loc argument is stored in the field named location, which the Load handler and
        /// AddFilterParameters read.
        /// </summary>
        public void PSW_DATA(string loc, string SFCode, string STCode, string FDate, string TDate, string ssn, string fm)
        {
            this.location = loc;
            this.SFCode = SFCode;
            this.STCode = STCode;
            this.FDate = FDate;
            this.TDate = TDate;
            this.session = ssn;
            this.firm = fm;
        }
        /// <summary>
        /// Each query names only some of these five parameters; the others are sent unused. Null
        /// becomes "" so every parameter carries a value. This must be called after da holds the
        /// adapter for the query about to run.
        /// </summary>
        private void AddFilterParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
            da.SelectCommand.Parameters.AddWithValue("@SFCode", SFCode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@STCode", STCode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@FDate", FDate ?? "");
            da.SelectCommand.Parameters.AddWithValue("@TDate", TDate ?? "");
        }
        /// <summary>
        /// The three lookups and the whole empty-location branch sit outside any try. A database
        /// error there, or a null firm, is thrown out of the Load event instead of being caught.
        /// </summary>
        private void PurSupplierWiseForm_Load(object sender, EventArgs e)
        {
            // firm is concatenated into the SQL with each quote doubled, so A'B becomes 'A''B'.
            // firm must be non-null here or Replace throws before any query runs.
            string attrib = "select Active from APOS_ARAttributes where  Attributes='Purchase Supplier Wise' and Firm='" + firm.Replace("'", "''") + "'";
            da = new SqlDataAdapter(attrib, con);
            ds = new DataSet();
            da.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                active = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                // A firm with no attribute row is treated as inactive.
                active = "False";
            }

            // Only the exact text "True" turns the header on; a boolean column value gives "True"
            // or "False" from ToString.
            if (active == "True")
            {
                string headerqry = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(headerqry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                }
                else
                {
                    // An active firm with no header row still gets an empty header rather than a
                    // null parameter value.
                    rphead = "";
                }
            }
            else
            {
                rphead = "";
            }

            string phnnu = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
            da = new SqlDataAdapter(phnnu, con);
            ds = new DataSet();
            da.Fill(ds);

            // Only the first row's phone number is used; with no rows the fixed fallback text is
            // used.
            if (ds.Tables[0].Rows.Count > 0)
            {
                sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
            }
            else
            {
                sno = "Developed by TELRONO-5550100100";
            }

            // With FDate X and TDate Y this reads "SUPPLIER WISE PURCHASE FROM X TO Y", using the
            // caller's text as given.
            header = "SUPPLIER WISE PURCHASE FROM " + FDate + " TO " + TDate;

            // Only an exact "" skips the location filter. A null location goes to the filtered
            // branch, where @Location is "" and only rows with an empty Location match.
            if (location == "")
            {
                // The supplier filter is dropped only when both codes are empty; a single empty
                // code still gives an inclusive BETWEEN on strings.
                if (SFCode == "" && STCode == "")
                {
                    // The INNER JOIN keeps only lines that have a matching APOS_PETotal row on
                    // Reference_No, Session and Firm, and Expr1 repeats that total on each line.
                    // Style 103 reads the dates as day/month/year.
                    string str = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm where  APOS_PurchaseEntry.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103)";
                    da = new SqlDataAdapter(str, con);
                    AddFilterParameters();
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rep = new ReportDocument();
                    // The four parameter names set below must match parameters defined in this
                    // .rpt file.
                    rep.Load("C:\\GMTSREPORTS\\PurSupplierWiseRpt.rpt");
                    rep.SetDataSource(dt);
                    rep.SetParameterValue("FIRM", firm);
                    rep.SetParameterValue("RPHEAD", rphead);
                    rep.SetParameterValue("HEADER", header);
                    rep.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rep;
                }
                else
                {
                    string str = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm where APOS_PurchaseEntry.Supplier_Code between @SFCode and @STCode and APOS_PurchaseEntry.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103)";
                    da = new SqlDataAdapter(str, con);
                    AddFilterParameters();
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rep = new ReportDocument();
                    rep.Load("C:\\GMTSREPORTS\\PurSupplierWiseRpt.rpt");
                    rep.SetDataSource(dt);
                    rep.SetParameterValue("FIRM", firm);
                    rep.SetParameterValue("RPHEAD", rphead);
                    rep.SetParameterValue("HEADER", header);
                    rep.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rep;
                }
            }
            else
            {
                // This try covers only the branch with a location. An exception here leaves the
                // viewer without a report source.
                try
                {
                    if (SFCode == "" && STCode == "")
                    {
                        string str = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm where APOS_PurchaseEntry.Location= @Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103)";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\GMTSREPORTS\\PurSupplierWiseRpt.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("FIRM", firm);
                        rep.SetParameterValue("RPHEAD", rphead);
                        rep.SetParameterValue("HEADER", header);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                    else
                    {
                        // This query differs from the one above only by the extra supplier range,
                        // with the location test placed last.
                        string str = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm where APOS_PurchaseEntry.Supplier_Code between @SFCode and @STCode and APOS_PurchaseEntry.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and APOS_PurchaseEntry.Location=@Location";
                        da = new SqlDataAdapter(str, con);
                        AddFilterParameters();
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rep = new ReportDocument();
                        rep.Load("C:\\GMTSREPORTS\\PurSupplierWiseRpt.rpt");
                        rep.SetDataSource(dt);
                        rep.SetParameterValue("FIRM", firm);
                        rep.SetParameterValue("RPHEAD", rphead);
                        rep.SetParameterValue("HEADER", header);
                        rep.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rep;
                    }
                }
                catch (SqlException)
                { }
                catch (Exception)
                { }
                finally
                {
                    // Fill opens and closes a closed connection by itself, so this Close only
                    // matters if the connection was left open.
                    con.Close();
                }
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
        /// Same layout as the other report forms, except that ShowRefreshButton is not set, so the
        /// viewer's refresh button keeps its default. Load is wired to the handler here.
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
            this.Name = "PurSupplierWiseForm";
            this.Text = "PURCHASE SUPPLIER WISE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurSupplierWiseForm_Load);
            this.ResumeLayout(false);
        }
    }
}
