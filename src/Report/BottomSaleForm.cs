/*
 * Lists the quantity and net amount of every item billed on a single day for one POS code, session
 * and firm, leaving out cancelled and refunded bills, and hands the rows to a Crystal Reports file
 * for display. BOTTOMData sets the filters before the form loads. The Load handler checks the
 * Top/Bottom Item Sale Report attribute, fetches the header and footer texts, and then runs the
 * item query. It returns one row per bill line, and the query itself neither groups nor orders
 * them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace POS.Report
{
    public class BottomSaleForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// poscode and fdate drive the item query, and active receives the attribute text during
        /// load.
        /// </summary>
        public String poscode, fdate, todate, active;
        public String rphead, session, firm;
        public String sno;
        public BottomSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the values the Load handler reads; the item query uses fdate as a single day and
        /// binds no end date.
        /// </summary>
        public void BOTTOMData(String pcode, String date, String tdate,String ssn,String fm)
        {
            poscode = pcode;
            fdate = date;
            session = ssn;
            firm = fm;
        }

        private void AddParameter(String name, String value)
        {
            // Adds to the adapter currently held in da and turns null into an empty string, so it
            // has to follow each new adapter assignment.
            da.SelectCommand.Parameters.AddWithValue(name, value ?? "");
        }

        private void BottomSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // This lookup and the header lookup below filter on POS code only, with no firm
                // condition, so whichever matching row comes back first decides the outcome.
                String activeQuery = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Top/Bottom Item Sale Report'";
                da = new SqlDataAdapter(activeQuery, con);
                AddParameter("@poscode", poscode);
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
                // Only the exact text True fetches the header; a missing row or any other value
                // leaves rphead empty.
                if (active == "True")
                {
                    String headerQuery = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(headerQuery, con);
                    AddParameter("@poscode", poscode);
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

                // The footer text comes from the first admin row regardless of store, or from a
                // fixed fallback when no admin row exists.
                String infoQuery = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(infoQuery, con);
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

                // The join starts from the item master and is inner, so an item with no bill line
                // on that day produces no row at all; a NULL Bill_Status also fails the != tests.
                String str = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.Date, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_Billing.NetAmount FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                da = new SqlDataAdapter(str, con);
                AddParameter("@poscode", poscode);
                AddParameter("@fdate", fdate);
                AddParameter("@session", session);
                AddParameter("@firm", firm);
                dt = new DataTable();
                // Opening the connection first means Fill leaves it open, so it is closed right
                // after; the finally block covers the case where Fill throws.
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument cryRpt = new ReportDocument();
                // The document is loaded from a fixed .rpt path each time and bound to dt by
                // column name, so the file must exist and match the SELECT column names.
                cryRpt.Load("C:\\GMTSREPORTS\\BottomSaleReport.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlEx)
            {
                // Database errors are caught before the general handler; both show the message in
                // a box titled with the form caption.
                MessageBox.Show(sqlEx.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// components is never assigned in InitializeComponent, so only base.Dispose does any work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the docked viewer without its close, logo, refresh or tool-panel elements, and
        /// wires up the Load handler that starts the queries.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // BottomSaleForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BottomSaleForm";
            this.Text = "BOTTOM(ITEM) SALE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BottomSaleForm_Load);
            this.ResumeLayout(false);
        }
    }
}
