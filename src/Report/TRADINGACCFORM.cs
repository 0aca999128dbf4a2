/*
 * Builds a trading account report for a date range, firm and session, and shows it in a Crystal
 * Reports viewer that fills the window. A caller sets the range, firm and session through DATA
 * before the form is shown. The Load handler then reads an admin phone number for a footer line
 * and runs two day-book queries. It binds the results to the main report and to its first
 * subreport. The main report gets all non-cancelled entries in the range, and the subreport gets
 * only entries whose head is typed as a direct expense. Any error is shown in a message box
 * instead of a report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


using System.Drawing.Imaging;
using CrystalDecisions.Shared;

namespace POS.Report
{
    /// <summary>
    /// Form that holds the filter values and report texts between the call to DATA and the Load
    /// handler.
    /// </summary>
    public class TRADINGACCFORM : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// frmdt and todt are passed to SQL Server as text and parsed there, so they must be in
        /// day/month/year form.
        /// </summary>
        string session, firm, frmdt, todt, sno, Header;
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public TRADINGACCFORM()
        {
            dlac.CreateConnection();
            // The form's own connection copies only the connection string that DataLAccess
            // produces, so the adapters here use a separate connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the values. It must run before the form loads, or the queries get empty
        /// filters and the header shows blank dates.
        /// </summary>
        public void DATA(string fdt, string tdt, string fm, string ssn)
        {
            frmdt = fdt;
            todt = tdt;
            firm = fm;
            session = ssn;
        }
        private void TRADINGACCFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first matching admin row is used. With no admin row, a fixed footer
                // text is used instead.
                string q = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(q, con);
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
                // Built from the raw input strings, so the header shows the dates exactly as the
                // caller passed them.
                Header = "TRADING ACCOUNT FROM " + frmdt + " TO " + todt;

                // Style 103 in CONVERT reads each parameter as dd/mm/yyyy, and BETWEEN includes
                // both ends. Rows marked Cancelled are dropped, and the inner join leaves out
                // entries whose head has no match in the master table.
                string m = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead " +
                    " FROM APOS_DayBook_Management INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_DayBook_Management.Status!='Cancelled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                da = new SqlDataAdapter(m, con);
                // A null date or session becomes an empty string, so for a null session only rows
                // with an empty Session value match.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // Same columns and filters as the main query, plus a DBType test that accepts both
                // the singular and the plural spelling of direct expense.
                string k = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead " +
                    " FROM APOS_DayBook_Management INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_DayBook_Management.Status!='Cancelled' and (APOS_DayBook_Master.DBType='Direct Expenses' or APOS_DayBook_Master.DBType='Direct Expense') and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                da = new SqlDataAdapter(k, con);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                CrystalDecisions.CrystalReports.Engine.ReportDocument rept = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                rept.Load(@"C:\GMTSREPORTS\TRADINGACCREPORT.rpt");
                // The subreport is bound by position, while its parameters below are addressed by
                // name, so the first subreport in the file must be the direct expense one.
                rept.Subreports[0].SetDataSource(ds.Tables[0]);
                rept.SetDataSource(dt);
                // The three-argument overload sets the parameters inside the named subreport. The
                // main report's parameters of the same names are set separately below.
                rept.SetParameterValue("HEADER", Header, "DIRECTEXPENSE.rpt");
                rept.SetParameterValue("FIRM", firm, "DIRECTEXPENSE.rpt");
                rept.SetParameterValue("SNO", sno, "DIRECTEXPENSE.rpt");
                rept.SetParameterValue("HEADER", Header);
                rept.SetParameterValue("FIRM", firm);
                rept.SetParameterValue("SNO", sno);
                // Assigning the report source makes the docked viewer render the report.
                crystalReportViewer1.ReportSource = rept;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, and closing
                // an already closed SqlConnection has no effect.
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
        /// Designer layout: the viewer is docked to fill the form with its close button, logo and
        /// tool panel hidden. The form opens maximized and wires up the Load handler that builds
        /// the report.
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(351, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TRADINGACCFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(351, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "TRADINGACCFORM";
            this.Text = "TRADING ACCOUNT SHEET";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRADINGACCFORM_Load);
            this.ResumeLayout(false);
        }
    }
}
