/*
 * Shows the gift master list in a Crystal report viewer when the form loads. Load reads the admin
 * office phone number to build the report's SNO line. It then reads all gift rows, binds them to a
 * report file loaded from a fixed local path and hands that report to the viewer. Any error goes
 * to a message box instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class GIFTMASTERREPORT : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        string sno;
        public GIFTMASTERREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GIFTMASTERREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                string qur = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qur, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first admin row is used. When there is none, a fixed credit line is
                // used so the SNO parameter is never left unset.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";

                }
                string query = "select Gift_Name,Gift_Point,Gift_Price,Gift_Description from APOS_GiftMaster";
                da = new SqlDataAdapter(query, con);
                dt = new DataTable();
                da.Fill(dt);

                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load(@"C:\GMTSREPORTS\GMREPORT.rpt");
                cryRpt.SetDataSource(dt);
                // The name must match a parameter defined in the report file. If the report cannot
                // be set up, the catch below shows the message.
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception se)
            {
                MessageBox.Show(se.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
