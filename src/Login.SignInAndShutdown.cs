/*
 * Handles the login window's keyboard, menu and shutdown behaviour. Enter moves focus along the
 * tab order, typing or clicking hides the validation tooltips, and most menu items open a report
 * form either owned by this window or as an MDI child. Closing the form resets the Logged flag in
 * AUTO_Login for the current uid and c_code pair, then closes every other open form. The form also
 * acts as an application-wide message filter that drops certain mouse messages, and it stops
 * filtering during shutdown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Drawing.Imaging;
using System.Net.Mail;
namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// SpeakAsync queues the text and returns at once, so a later call can start before earlier
        /// speech has finished.
        /// </summary>
        private void Play(String words)
        {
            speaker.SelectVoice(voicename);
            speaker.SpeakAsync(words);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            txtUserId.Text = "";
            txtPassword.Text = "";
        }

        private void cmbCCode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbCCode);
        }

        /// <summary>
        /// The ForgotPassword form is opened modeless with this form as Owner, so it stays above
        /// this form and is minimized and closed along with it.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ForgotPassword FrmUN = new ForgotPassword();
            FrmUN.Owner = this;
            FrmUN.Show();
        }

        private void transactionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter acts like Tab. GetNextControl finds the next control in tab order, and when none
        /// exists it returns null, so the key is left unhandled.
        /// </summary>
        private void txtUserId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
        }

        private void txtUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtUserId);
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtPassword);
        }


        /// <summary>
        /// The user id and company code fall back to an empty string because AddWithValue with a
        /// null value leaves the parameter unsupplied and the command fails. With an empty string
        /// the update simply matches no normal user row.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                String strquery = "update AUTO_Login set Logged='0' where User_Id=@uid and Company_Code=@ccode";
                cmd = new SqlCommand(strquery, con);
                cmd.Parameters.AddWithValue("@uid", uid ?? "");
                cmd.Parameters.AddWithValue("@ccode", c_code ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The form cleanup, the MessageBoxManager unregistration and the filter removal
                // run only after the update succeeds. If the database call throws, execution jumps
                // to the catch blocks and these three steps are skipped.
                closeAllActiveForm();
                MessageBoxManager.Unregister();
                Application.RemoveMessageFilter(this);
            }
            catch (SqlException s1)
            {
                s1.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Close on an already-closed connection does nothing, so this call is harmless
                // after the normal path and releases the connection after a failure.
                con.Close();
            }
        }
        /// <summary>
        /// MdiChildren returns an array, so closing its forms while iterating over it works.
        /// Application.OpenForms shrinks as forms close, so it is first copied into c1, because
        /// enumerating it while it changes would throw. Forms whose Name is "Login" are skipped.
        /// </summary>
        void closeAllActiveForm()
        {
            foreach (Form frm in MdiChildren)
            {
                frm.Close();
            }
            List<Form> c1 = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                c1.Add(f);
            }
            foreach (Form f1 in c1)
            {
                if (f1.Name != "Login")
                {
                    f1.Close();
                }
            }
        }

        /// <summary>
        /// Returning true discards the message before it reaches any control in the application.
        /// For example, a right click never opens a context menu. Every other message is passed on
        /// unchanged.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0xa4 || m.Msg == 0xa5 || m.Msg == 0xa6)
            {
                return true;
            }
            if (m.Msg == 0x0204 || m.Msg == 0x0205 || m.Msg == 0x0206)
            {
                // WM_RBUTTONDOWN || WM_RBUTTONUP || WM_RBUTTONDBLCLK
                return true;
            }
            return false;
        }

        /// <summary>
        /// This window is an MDI child, shown inside this form, while the other report items below
        /// use Owner and open as separate windows.
        /// </summary>
        private void applicationVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationVersion MF = new ApplicationVersion();
            // When IsFormAlreadyOpen returns null, the new instance is shown.
            if (IsFormAlreadyOpen(typeof(ApplicationVersion)) == null)
            {
                MF.MdiParent = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }
        /// <summary>
        /// Owned report windows stay above this form and close along with it.
        /// </summary>
        private void billRepostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BillRepost MF = new BillRepost();
            if (IsFormAlreadyOpen(typeof(BillRepost)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void billRepostDateWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BillRepost_DateWise MF = new BillRepost_DateWise();
            if (IsFormAlreadyOpen(typeof(BillRepost_DateWise)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void flashReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FlashReports MF = new FlashReports();
            if (IsFormAlreadyOpen(typeof(FlashReports)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void cashCreditSalesReportToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            CashCreditSaleReport MF = new CashCreditSaleReport();
            if (IsFormAlreadyOpen(typeof(CashCreditSaleReport)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void salesRegisterToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            SaleRegister MF = new SaleRegister();
            if (IsFormAlreadyOpen(typeof(SaleRegister)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void discountRegisterToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            DiscountRegister MF = new DiscountRegister();
            if (IsFormAlreadyOpen(typeof(DiscountRegister)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }


        private void dailyCancelledBillReportToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            DailyCancelledBillReport MF = new DailyCancelledBillReport();
            if (IsFormAlreadyOpen(typeof(DailyCancelledBillReport)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void dailyCollectionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This form-level handler repeats the Enter-to-next-control behaviour of the textbox
        /// handlers, so it also works on other controls.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
            // F11 switches firm only when the caption is not that fixed title and a user id is
            // set. It closes every other form, calls KEYNONE, and then opens CHOOSE_FIRM owned by
            // this form.
            if (e.KeyCode == Keys.F11)
            {
                if (this.Text != "CONTOSO RETAIL SYSTEMS" && !string.IsNullOrEmpty(uid))
                {
                    closeAllActiveForm();
                    KEYNONE();
                    CHOOSE_FIRM MF = new CHOOSE_FIRM();
                    if (IsFormAlreadyOpen(typeof(CHOOSE_FIRM)) == null)
                    {
                        MF.Owner = this;
                        MF.Show();
                    }
                    else
                    {
                        MF.BringToFront();
                        MF.Focus();
                    }
                }
            }
        }



        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Help.ShowHelp(this, @"C:\Program Files\SAMPLE VENDOR LTD\RETAIL PLUS\POSHelpFile.chm");
        }

        /// <summary>
        /// Close raises FormClosed, so confirming Exit also runs the logout update and the cleanup
        /// of the other forms.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to Exit POS?", "Exit", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void lotRegisterReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LOTRegisterReport MF = new LOTRegisterReport();
            if (IsFormAlreadyOpen(typeof(LOTRegisterReport)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void closedLotsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClosedLotsReport MF = new ClosedLotsReport();
            if (IsFormAlreadyOpen(typeof(ClosedLotsReport)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }

        private void pendingLotsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PendingLotsReport MF = new PendingLotsReport();
            if (IsFormAlreadyOpen(typeof(PendingLotsReport)) == null)
            {
                MF.Owner = this;
                MF.Show();
            }
            else
            {
                MF.BringToFront();
                MF.Focus();
            }
        }
    }
}
