using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The login step of the main window, behind the licence check: Form1_Load runs the check (on
    /// the test database it opens ConnectionString), then the test fills the login panel the way
    /// LOGINLOAD does after a passed check and signs in through btnNext.
    /// </summary>
    public class LoginTests
    {
        static string Logged()
        {
            return Convert.ToString(Db.Scalar("select Logged from AUTO_LOGIN where User_Id=@User_Id", "@User_Id", "admin"));
        }

        [Fact]
        public void WrongPasswordIsRefusedThenTheUserLogsInAndTheMenusEnableAfterCurrentDate()
        {
            Start.Placeholders();
            Db.Use();
            Db.Exec("update AUTO_LOGIN set Logged='0' where User_Id=@User_Id", "@User_Id", "admin");
            Dialogs.Start();
            Login login = Ui.Show(new Login());
            try
            {
                Start.CloseOthers(login);
                typeof(Login).GetMethod("LOGINLOAD", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                Assert.Equal("001", Ui.Find<TextBox>(login, "cmbCCode").Text);
                Assert.Equal("2026-2027", Ui.Find<ComboBox>(login, "cmbSession").Text);

                Ui.Set(login, "txtUserId", "admin");
                Ui.Set(login, "txtPassword", "wrong");
                Ui.Click(login, "btnNext");
                Assert.Contains("Invalid User Id or Password", Dialogs.Text);
                Assert.True(Ui.Find<Panel>(login, "panel3").Visible);
                Assert.Null(Ui.Field<string>(login, "uid"));
                Assert.Equal("0", Logged());

                Ui.Set(login, "txtPassword", "admin");
                Ui.Click(login, "btnNext");
                Assert.False(Ui.Find<Panel>(login, "panel3").Visible);
                Assert.Equal("admin", Ui.Field<string>(login, "uid"));
                Assert.Equal("Admin", Ui.Field<string>(login, "userlevel"));
                Assert.Equal("001", Ui.Field<string>(login, "c_code"));
                Assert.Equal("DEMO STORE", Ui.Field<string>(login, "c_name"));
                Assert.Equal("14/12/2026", Ui.Field<string>(login, "date"));
                Assert.Equal("1", Logged());
                Assert.Contains("-> DEMO STORE  ", login.Text);
                Assert.EndsWith("--2026-2027", login.Text);

                // timer1 fills the startup bar, then opens CurrentDate; its OK enables the menus.
                Start.Wait(() => Application.OpenForms.OfType<CurrentDate>().Any());
                CurrentDate current = Ui.Open<CurrentDate>();
                Assert.NotNull(current);
                Assert.False(login.MainMenuStrip.Enabled);
                Ui.Click(current, "btnOK");
                Assert.True(login.MainMenuStrip.Enabled);
                Assert.True(Ui.Field<ToolStrip>(login, "toolStrip1").Enabled);
            }
            finally
            {
                login.Close();
                Application.DoEvents();
            }
            Assert.Equal("0", Logged());
        }
    }
}
