using System;
using System.Windows.Forms;
using POS.Class;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Licence registration, which the start opens when this machine's enrolment (AUTOENROLL) is
    /// not active. The licence server is not served here, so registration is refused.
    /// </summary>
    public class RegistrationTests
    {
        [Fact]
        public void RegistrationIsRefusedWithoutTheLicenceServerNothingIsEnrolledAndCloseLeavesTheProgram()
        {
            // An enrolment as ConnectionString writes it: not yet active.
            string inactive = EDIActive.Encrypt("False");
            Db.Exec("insert into AUTOENROLL(Firm,Location,Machine_Name,ExpiryDate,BegDays,Enroll_No,Status,ActiveFlash,ActiveSms,UActive) values(@Firm,@Location,@Machine,@Expiry,'7',@Enroll,@Status,@Status,@Status,@Status)",
                "@Firm", "DEMO STORE", "@Location", "MAIN", "@Machine", Environment.MachineName, "@Expiry", EDDate.Encrypt("31/12/2026"),
                "@Enroll", EDLicense.Encrypt("RGNUMBER"), "@Status", inactive);
            Start.Placeholders();
            Db.Use();
            Dialogs.Start();
            Login login = Ui.Show(new Login());
            try
            {
                Registration screen = Ui.Open<Registration>();
                Assert.True(screen != null, "the start opened no Registration: " + Dialogs.Text);
                Assert.Same(login, screen.Owner);
                Assert.False(login.Enabled);
                Assert.Equal("", Ui.Find<TextBox>(login, "cmbCCode").Text);

                Ui.Set(screen, "txtReg", "RGNUMBER");
                Ui.Click(screen, "btnOK");
                // Refused before the licence server is asked when there is no internet (the tests'
                // network namespace), otherwise by the licence server, which is not served here.
                Assert.True(Dialogs.Text.Contains("Net Connection not Available") || Dialogs.Text.Contains("LICENSE"), Dialogs.Text);
                Assert.DoesNotContain("Registered Successfully", Dialogs.Text);
                Assert.False(login.IsDisposed);
                Assert.False(login.Enabled);
                Assert.Equal(inactive, Db.Scalar("select Status from AUTOENROLL where Machine_Name=@Machine", "@Machine", Environment.MachineName));
                Assert.Equal(DBNull.Value, Db.Scalar("select Expiry_Date from IXRORIO_INFO where User_Level='T'"));
                Assert.Equal("Active", Db.Scalar("select Status from AUTO_LOGIN where User_Id='admin'"));

                // Close leaves the program: the main window it disabled closes, and this form with it.
                Ui.Click(screen, "btnClose");
                Assert.True(login.IsDisposed, "the main window is still open");
                Assert.Empty(Application.OpenForms);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from AUTOENROLL where Machine_Name=@Machine", "@Machine", Environment.MachineName);
            }
        }
    }
}
