/*
 * Shows purchase and sales totals for one item in an embedded Crystal report viewer, built when
 * the viewer control itself loads, not when the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ItemWiseLedgerForm : Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da = new SqlDataAdapter();
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Footer contact text, filled before the report is built.
        /// </summary>
        string sno;
        public ItemWiseLedgerForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the viewer's Load event, so it runs once the viewer control loads; the form's
        /// own Load handler below does nothing.
        /// </summary>
        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {
            try
            {
                string st = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(st, con);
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
                // The item code is fixed in the query text, so the output does not depend on any
                // caller input. Sales and purchase rows are joined on item code, and each column
                // is cast to float before it is summed per item.
                string qstr = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description, SUM(cast(APOS_Billing.Quantity as float)), SUM(cast(APOS_Billing.NetAmount as float)),SUM( cast(APOS_PurchaseEntry.Quantity as float)) AS Expr1, SUM( cast(APOS_PurchaseEntry.Amount as float))FROM APOS_Billing INNER JOIN  APOS_PurchaseEntry ON APOS_Billing.Item_Code=APOS_PurchaseEntry.Item_Code  where  APOS_Billing.Item_Code='995' group by APOS_Billing.Item_Code, APOS_Billing.Item_Description";
                da = new SqlDataAdapter(qstr, con);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument crRpt = new ReportDocument();
                // The report file must define an SNO parameter, the only parameter set here.
                crRpt.Load("C:\\GMTSREPORTS\\ItemWiseLedgerRpt.rpt");
                crRpt.SetDataSource(dt);
                crRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = crRpt;
            }
            catch (SqlException SqlExp)
            {
                // Errors end the load here with no message shown, leaving the viewer without a
                // report source.
                SqlExp.ToString();
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void ItemWiseLedgerForm_Load(object sender, EventArgs e)
        {
        }
    }
}
