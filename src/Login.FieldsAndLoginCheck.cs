using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        private const int WM_MDINEXT = 0x0224;
        private const int WM_NCPAINT = 0x85;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        SqlConnection con, oconn;
        SqlDataAdapter da;
        DataSet ds, dsOLICENSE;
        SqlCommand cmd, gcmd;

        /// <summary>
        /// The signed-in user: uid, userlevel and text (the company code) are set through ULCode,
        /// c_code, c_name, date and pwd by LOGINCHECK.
        /// </summary>
        string uid, userlevel, text, c_code, c_name, date, pwd;
        string mname, sname, str, firm, comcode, cperson, comlocation, swrun, pid, hdid, enroll, voicename, actPEODC;
        int xpos, ypos, xpos1, ypos1;
        Image backgroundImg;

        /// <summary>
        /// The sign-in that btnNext_Click runs before the rest of its work. The user id, password
        /// and company code must match an Active AUTO_LOGIN row that is not already logged in. On
        /// success the user is marked logged in, the caption is written the way CurrentDate writes
        /// it (firm after "->", running date, session after "--"), and the login panel gives way
        /// to the startup bar.
        /// </summary>
        private bool LOGINCHECK()
        {
            if (string.IsNullOrEmpty(txtUserId.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter User Id", txtUserId);
                txtUserId.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Password", txtPassword);
                txtPassword.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(cmbCCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Company Code", cmbCCode);
                cmbCCode.Focus();
                return false;
            }
            try
            {
                string sql = "select User_Level,Password,Status,Logged from AUTO_LOGIN where User_Id=@User_Id and Company_Code=@Company_Code";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserId.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Company_Code", cmbCCode.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "AUTO_LOGIN");
                // The password is compared here rather than in the query, so that its case counts.
                if (ds.Tables["AUTO_LOGIN"].Rows.Count == 0 || ds.Tables["AUTO_LOGIN"].Rows[0]["Password"].ToString() != txtPassword.Text)
                {
                    MessageBox.Show("Invalid User Id or Password");
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return false;
                }
                DataRow dr = ds.Tables["AUTO_LOGIN"].Rows[0];
                if (dr["Status"].ToString() != "Active")
                {
                    MessageBox.Show("User is InActive");
                    return false;
                }
                // linklogged clears this flag when a session ended without logging out.
                if (dr["Logged"].ToString() == "1")
                {
                    MessageBox.Show("User Already Logged In");
                    return false;
                }
                string upd = "update AUTO_LOGIN set Logged='1' where User_Id=@User_Id and Company_Code=@Company_Code";
                cmd = new SqlCommand(upd, con);
                cmd.Parameters.AddWithValue("@User_Id", txtUserId.Text.Trim());
                cmd.Parameters.AddWithValue("@Company_Code", cmbCCode.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                ULCode(txtUserId.Text.Trim(), dr["User_Level"].ToString(), cmbCCode);
                c_code = cmbCCode.Text.Trim();
                c_name = firm;
                date = swrun;
                pwd = txtPassword.Text;
                this.Text = "CONTOSO RETAIL SYSTEMS -> " + firm + "                                                 Running Date ->" + date + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + cmbSession.Text;
                panel3.Visible = false;
                panel1.Visible = true;
                panel2.Visible = true;
                return true;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return false;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
