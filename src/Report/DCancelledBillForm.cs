/*
 * Lists one day's cancelled bills for a POS code, session and firm in a Crystal Reports viewer.
 * The caller passes these values through DPData before showing the form. The Load handler checks
 * whether the 'Cancelled Bill Report' header is active, reads the header and footer texts, fills a
 * table from four joined tables and binds it, with four parameters, to a report file. Errors are
 * shown in a message box and leave the viewer empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class DCancelledBillForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// DPData fills cdate, poscode, session and firm; Header, active, rphead and sno are set in
        /// Load.
        /// </summary>
        public string cdate, poscode, Header, active, rphead, cname, session, firm, sno;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;


        /// <summary>
        /// Only stores the values, and it must run before the form is shown, because Load reads
        /// them.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm)
        {
            cdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }
     
        public DCancelledBillForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DCancelledBillForm_Load(object sender, EventArgs e)
        {
            try
            {
                // con is closed at this point, so each of the three lookup Fill calls opens and
                // closes the connection itself.
                string QueryStmt1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cancelled Bill Report' and Firm=@firm";
                da = new SqlDataAdapter(QueryStmt1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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


                // Only the exact, case-sensitive text 'True' turns the header on; otherwise rphead
                // is an empty string.
                if (active == "True")
                {
                    string QueryStmt2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(QueryStmt2, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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

                string Squery2 = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(Squery2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }


                // The header shows the date text exactly as the caller supplied it.
                Header = "Bill Cancelled Report on " + cdate;

                // Each output row is one billing line of a cancelled bill, with that bill's Amount
                // repeated on every line. A bill appears only if it has a row in APOS_CustBill.
                // APOS_SaleInfo is joined on POS_Code alone, so each line repeats once for every
                // APOS_SaleInfo row with that POS code. The date test is an equality against cdate
                // read as dd/mm/yyyy, so it matches Date values at exactly midnight of that day.
                string Squery = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_CustBill.Comments, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_CustBill ON APOS_BillPrint.Bill_No = APOS_CustBill.Bill_No INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_Status='Cancelled' and APOS_BillPrint.Date=Convert(DateTime,@cdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";

                da = new SqlDataAdapter(Squery, con);
                da.SelectCommand.Parameters.AddWithValue("@cdate", cdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);

                dt = new DataTable();

                con.Open();
                da.Fill(dt);
                con.Close();

                ReportDocument cryRpt = new ReportDocument();
                 cryRpt.Load("C:\\GMTSREPORTS\\DCancelledBillReport.rpt");
                cryRpt.SetDataSource(dt);
                // These four parameter names must exist in the report file.
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("Header", Header);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;

            }
            catch (SqlException Ex)
            {
                // The message box uses the form's title as its caption, for SQL errors and other
                // errors alike.
                MessageBox.Show(Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // DCancelledBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DCancelledBillForm";
            this.Text = "DAILY CANCELLED BILL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DCancelledBillForm_Load);
            this.ResumeLayout(false);
        }
    }
}
