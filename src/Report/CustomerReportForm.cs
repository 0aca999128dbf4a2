/*
 * Shows a Crystal report listing every customer's code, name, address and mobile number. On load
 * it reads the admin office phone to build a footer text, fills a table from the customer table,
 * then binds the table and that text to a fixed report file and gives the report to the viewer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class CustomerReportForm : Form
    {
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private System.Data.SqlClient.SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private string sno;

        /// <summary>
        /// CreateConnection must run first so the helper's SqlCon is set; the form then builds its
        /// own connection from that connection string.
        /// </summary>
        public CustomerReportForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(this.dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        void CustomerReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                string query3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query3, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first admin row is used. With no row the fixed fallback text is used,
                // so SNO always has a value before binding.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }
                string query = "select Cust_Code,Cust_Name,Cust_Address,Cust_MobileNo from APOS_Customer";
                da = new SqlDataAdapter(query, con);
                dt = new DataTable();
                // Fill opens and closes a closed connection by itself, so this explicit Open and
                // Close has the same effect. The finally block closes again, which does nothing on
                // a closed connection.
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument rcp = new ReportDocument();
                // The report file is read from a fixed absolute path, so it must exist on each
                // machine. A missing or unreadable file throws, and the catch below handles it.
                rcp.Load(@"C:\GMTSREPORTS\GuestReport.rpt");
                rcp.SetDataSource(dt);
                rcp.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rcp;
            }
            catch (SqlException sex)
            {
                // Any failure leaves the viewer empty, and the error is shown to the user.
                MessageBox.Show(sex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
