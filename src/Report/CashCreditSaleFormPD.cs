/*
 * Shows cash and credit sales for a point of sale over a range of dates in a report viewer that
 * fills the form. The caller sets the range, point-of-sale code, session and firm through DPData
 * before showing the form, and the Load handler reads those fields. Load looks up the header
 * switch, the header text and the admin phone line. It then fetches every bill in the range that
 * is not cancelled and binds the rows to a layout loaded from disk, with four text parameters. The
 * steps match the single-day cash and credit report, except for the range filter and the layout
 * file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class CashCreditSaleFormPD : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Both ends are day/month/year text converted with SQL Server style 103; text in another
        /// form makes the bill query throw, and the catch shows the error.
        /// </summary>
        public string fromdate;
        public string poscode;
        public string todate;
        public string Header;
        public string rphead;
        /// <summary>
        /// Holds the switch as text read in Load; only the exact string "True" turns the report
        /// header on.
        /// </summary>
        public string active;
        public string session;
        public string firm;
        public string sno;
        public CashCreditSaleFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown, because Load reads these fields then; date sets the
        /// start of the range and tdate its end. Without this call the fields stay null and every
        /// query receives empty strings.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm, string tp)
        {
            fromdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Any exception is shown in a message box and the handler returns, leaving the viewer
        /// without a report.
        /// </summary>
        private void CashCreditSaleFormPD_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The heading echoes both strings as passed; with null fields it reads
                // "CASH/CREDIT SALE FROM  TO ".
                Header = "CASH/CREDIT SALE FROM " + fromdate + " TO " + todate;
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
                // The between filter includes both ends. A from date later than the to date
                // returns no rows, and the inner join drops bills with no sale-info row for the
                // same code and firm.
                string query = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value,APOS_BillPrint.Paid_Coupon, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm ";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                // Opening before Fill keeps the connection open for this query, and the Close
                // right after returns it; Fill would otherwise open and close it by itself.
                con.Open();
                da.Fill(dt);
                con.Close();
                CrystalDecisions.CrystalReports.Engine.ReportDocument crystalRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The layout is loaded from a fixed path. If the file is absent, Load throws and
                // the catch shows the error and leaves the viewer empty.
                crystalRpt.Load(@"C:\GMTSREPORTS\CashCreditSaleReportPD.rpt");
                crystalRpt.SetDataSource(dt);
                // These four names must match parameters defined in the layout file; a name the
                // layout lacks makes the call throw, and the catch reports it.
                crystalRpt.SetParameterValue("Header", Header);
                crystalRpt.SetParameterValue("RPHEAD", rphead);
                crystalRpt.SetParameterValue("FIRM", firm);
                crystalRpt.SetParameterValue("SNO", sno);
                // Assigning the source is the last step, so any earlier failure leaves the viewer
                // empty.
                crystalReportViewer1.ReportSource = crystalRpt;
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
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
            this.Name = "CashCreditSaleFormPD";
            this.Text = "CASH/CREDIT SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashCreditSaleFormPD_Load);
            this.ResumeLayout(false);

        }
    }
}
