/*
 * Shows every row of APOS_Supplier_Master in a Crystal Reports viewer that fills the form. The
 * constructor builds the form's own SqlConnection from the connection string held by the shared
 * data-access object. The Load handler, wired in InitializeComponent, first reads the SNO footer
 * text, then fills a DataTable with the supplier columns, binds it to the report file and hands
 * the report to the viewer. Any error during loading is shown in a message box titled with the
 * form caption, and the viewer stays empty.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

#endregion

///<summary>
///This class is to show supplier report 
///</summary>

namespace POS.Report
{
    ///<summary>
    ///It is called when the supplier report form is loaded and 
    ///shows the supplier report.
    ///</summary>
    public class SupplierRForm : System.Windows.Forms.Form
    {
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        /// <summary>
        /// Footer text passed to the report as SNO, set in Load before the report is bound.
        /// </summary>
        private string sno;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        
        /// <summary>
        /// Default contructor
        /// </summary>
        public SupplierRForm()
        {
            // The connection string is read from dlac.SqlCon after CreateConnection, so the two
            // calls keep this order; the new con replaces the empty connection made by the field
            // initializer.
            dlac.CreateConnection();
            con  = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Shows the supplier report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupplierRForm_Load(object sender, System.EventArgs e)
        {
         try
            {
            // Only the first Admin row is used; with no such row the fixed fallback text below is
            // used instead.
            string serialno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
            da = new SqlDataAdapter(serialno, con);
            ds = new DataSet();
            // This fill runs on a closed connection, which SqlDataAdapter opens and closes by
            // itself.
            da.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {

                sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();

            }
            else
            {

                sno = "Developed by TELRONO-5550100100";
            }
           
            string s1 = "select Supplier_Code,Supplier_Name,Address,MobileNo,Fax,EmailId from APOS_Supplier_Master";
            da = new SqlDataAdapter(s1,con);
            dt = new System.Data.DataTable();
            con.Open();
            da.Fill(dt);
            con.Close();
            CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
              // The layout is read from a fixed path on drive C, so a missing file raises an
              // exception that the catch blocks below show.
              cryRpt.Load("C:\\GMTSREPORTS\\SupplierReport.rpt");
             cryRpt.SetDataSource(dt);
            cryRpt.SetParameterValue("SNO", sno);
            this.crystalReportViewer1.ReportSource = cryRpt;
            }

               catch (SqlException s)
           {
           MessageBox.Show(s.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
            catch (Exception a)
           {
           MessageBox.Show(a.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
        finally
        {
            // Runs after success or error alike, so the connection is closed even when the fill
            // after Open throws.
            con.Close();
        }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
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
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SupplierRForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SupplierRForm";
            this.Text = "SUPPLIER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SupplierRForm_Load);
            this.ResumeLayout(false);
        }
    }
}
