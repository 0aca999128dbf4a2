/*
 * Shows one day's paid cash sales for a point of sale in a report viewer that fills the form. The
 * caller passes the date, point-of-sale code, session, firm and a type string through DPData
 * before showing the form, and the Load handler reads them. Load reads the header switch, the
 * header text and the admin phone line in the same way as the cash and credit reports. It then
 * uses the type to choose one of two bill queries, each with its own layout. "Bill" uses an exact
 * date match, and any other value uses a date range whose two ends are equal. Both queries keep
 * only bills with status Paid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class CashSaleForm : System.Windows.Forms.Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Expected as day/month/year text, because both bill queries convert it with SQL Server
        /// style 103; text in another form makes the query throw, and the catch shows the error.
        /// </summary>
        public string billdate;
        public string poscode;
        public string Header;
        /// <summary>
        /// Holds the switch as text; only the exact string "True" turns the report header on.
        /// </summary>
        public string active;
        public string rphead;
        public string session;
        public string firm;
        /// <summary>
        /// Chooses the query and layout in Load; only the exact string "Bill" selects the bill
        /// layout, while null or any other value, including "bill", selects the date layout.
        /// </summary>
        public string type;
        public string sno;
        private System.ComponentModel.IContainer components;
        
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public CashSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown, because Load reads these fields then. Unlike the cash
        /// and credit forms, it also stores tp, which decides the layout.
        /// </summary>
        public void DPData(string date, string pcode, string ssn, string fm, string tp)
        {
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
            type = tp;
        }
        /// <summary>
        /// Any exception is shown in a message box, and the viewer is then left without a report.
        /// </summary>
        private void CashSaleForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The heading shows billdate as passed; with a null date it reads "CASH SALE ON "
                // with nothing after it.
                Header = "CASH SALE ON " + billdate;
                string q = "select Active from APOS_ARAttributes where POS_Code=@pcode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(q, con);
                // A null field is sent as an empty string rather than as a database null.
                da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // With no matching row the switch falls back to off; with several rows, only the
                // first counts.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else { active = "False"; }
                // The comparison is exact and case-sensitive; a Boolean bit value prints as
                // "True", so a stored 1 passes.
                if (active == "True")
                {
                    string p = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                    da = new SqlDataAdapter(p, con);
                    da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else { rphead = ""; }
                }
                else { rphead = ""; }
                // No point-of-sale or firm filter applies here, so the first admin row returned
                // supplies the phone line; with no admin row, a fixed fallback line is used.
                string c = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(c, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else { sno = "Developed by TELRONO-5550100199"; }
                // For example, type "Bill" takes this branch and loads the bill layout, while type
                // "Date" or an empty string falls to the else branch.
                if (type == "Bill")
                {
                    // Keeps only Paid bills, whereas the cash and credit reports keep every status
                    // but Cancelled. The columns include loyalty card and wallet amounts but leave
                    // out cheque, transfer and coupon amounts.
                    string query = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    // Opening before Fill keeps the connection open for this query, and the Close
                    // right after returns it; Fill would otherwise open and close it by itself.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crystalRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The layout comes from a fixed path on the local drive; a missing file makes
                    // Load throw, and the catch reports it.
                    crystalRpt.Load(@"C:\GMTSREPORTS\CashSaleReport.rpt");
                    crystalRpt.SetDataSource(dt);
                    // These four names must match parameters defined in the layout file; a name
                    // the layout lacks makes the call throw.
                    crystalRpt.SetParameterValue("Header", Header);
                    crystalRpt.SetParameterValue("RPHEAD", rphead);
                    crystalRpt.SetParameterValue("FIRM", firm);
                    crystalRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = crystalRpt;
                }
                else
                {
                    // Both ends of the range are the same converted value, so this selects the
                    // same rows as the exact match in the other branch; only the layout file
                    // differs.
                    string query = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    // As in the other branch, the connection is held open only for this Fill.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crystalRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The second layout also comes from a fixed local path; if the file is
                    // missing, the error is shown and the viewer stays empty.
                    crystalRpt.Load(@"C:\GMTSREPORTS\CASHSALEDATEREPORT.rpt");
                    crystalRpt.SetDataSource(dt);
                    crystalRpt.SetParameterValue("Header", Header);
                    crystalRpt.SetParameterValue("RPHEAD", rphead);
                    crystalRpt.SetParameterValue("FIRM", firm);
                    crystalRpt.SetParameterValue("SNO", sno);
                    // Assigning the source is the last step in either branch, so any earlier
                    // failure leaves the viewer with no report.
                    crystalReportViewer1.ReportSource = crystalRpt;
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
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
        /// Builds one viewer docked to fill the form, hides its close, refresh, logo and tool
        /// panel, opens the form maximized with a fixed dialog border, and wires Load to the
        /// handler above.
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
            this.Name = "CashSaleForm";
            this.Text = "CASH SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashSaleForm_Load);
            this.ResumeLayout(false);

        }
    }
}
