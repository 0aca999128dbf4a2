using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), Ui.Field<string>(login, "date"));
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

        /// <summary>
        /// Opening CustomerProfile reserves the next customer code for this machine (a row in
        /// APOS_TempCustomer, the 'Customer Code' counter moved on); a test that opens it takes
        /// the reservation back, so that other tests see the numbering as seeded.
        /// </summary>
        static Action KeepCustomerNumbering()
        {
            object counter = Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'");
            var reserved = Db.Table("select Customer_Code from APOS_TempCustomer").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            return () =>
            {
                foreach (var code in Db.Table("select Customer_Code from APOS_TempCustomer").Rows.Cast<DataRow>().Select(r => r[0].ToString()).Except(reserved).ToList())
                {
                    Db.Exec("delete from APOS_TempCustomer where Customer_Code=@Code", "@Code", code);
                }
                Db.Exec("update APOS_Transaction_Type set Reference_No=@No where Transaction_Description='Customer Code'", "@No", counter);
            };
        }

        /// <summary>The handler that a click on this menu item, toolbar button or picture box runs, or null.</summary>
        static Delegate ClickHandler(object item)
        {
            Type type = item is ToolStripItem ? typeof(ToolStripItem) : typeof(Control);
            // The key of the Click event in the item's event list: ClickEvent in Mono, EventClick in .NET.
            FieldInfo key = type.GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static) ?? type.GetField("EventClick", BindingFlags.NonPublic | BindingFlags.Static);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
            return events[key.GetValue(null)];
        }

        /// <summary>
        /// Every menu item, toolbar button and picture box of the main window that has a Click
        /// handler is clicked in turn as admin; each must open one screen (its own handler runs,
        /// no message box), which is closed again before the next. Items whose handler opens
        /// nothing by design must open nothing; those that end the program, sign out or start
        /// outside programs are not clicked.
        /// </summary>
        [Fact]
        public void EveryMenuItemToolbarButtonAndTileOpensItsScreen()
        {
            HashSet<string> notClicked = new HashSet<string>
            {
                "exitToolStripMenuItem1", "toolStripButton1", "toolStripExitPOS", "pictureBox2", // close the program
                "logoutToolStripMenuItem",                                                     // signs out (its own test)
                "calculatorToolStripMenuItem1", "userGuideToolStripMenuItem",                    // start calc / the help viewer
                "checkPrintToolStripMenuItem",                                                 // opens a workbook in Excel
            };
            HashSet<string> opensNothing = new HashSet<string>
            {
                "discountMasterToolStripMenuItem", "transactionToolStripMenuItem", "dailyCollectionReportToolStripMenuItem",
                "itemQuantityReportToolStripMenuItem", "customerCardToolStripMenuItem1", "databaseSettingToolStripMenuItem",
                "masterUtilityToolStripMenuItem",                                              // empty handlers
                "pictureBox3",                                                                 // hides and shows the main window
                "pbCLOSE",                                                                     // hides the licence reminder
            };
            Action restore = KeepCustomerNumbering();
            Login login = Start.LogIn();
            try
            {
                var items = typeof(Login).GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => typeof(ToolStripItem).IsAssignableFrom(f.FieldType) || typeof(PictureBox).IsAssignableFrom(f.FieldType))
                    .Select(f => new { f.Name, Item = f.GetValue(login) })
                    .Where(x => x.Item != null && ClickHandler(x.Item) != null && !notClicked.Contains(x.Name)).ToList();
                Assert.True(items.Count > 200, items.Count + " clickable items");
                List<string> faults = new List<string>();
                foreach (var x in items)
                {
                    List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                    Dialogs.Seen.Clear();
                    if (x.Item is ToolStripItem)
                    {
                        ((ToolStripItem)x.Item).PerformClick();
                    }
                    else
                    {
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(x.Item, new object[] { EventArgs.Empty });
                    }
                    Application.DoEvents();
                    List<Form> opened = Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList();
                    string result = string.Join(",", opened.Select(f => f.GetType().Name)) + Dialogs.Text;
                    if (opensNothing.Contains(x.Name) ? result != "" : opened.Count != 1 || Dialogs.Seen.Count > 0)
                    {
                        faults.Add(x.Name + " -> " + result);
                    }
                    foreach (Form f in opened)
                    {
                        f.Close();
                    }
                    Application.DoEvents();
                    if (opened.Any(f => !f.IsDisposed) || !login.MainMenuStrip.Enabled)
                    {
                        faults.Add(x.Name + ": its screen did not close or left the menus disabled");
                    }
                }
                Assert.Empty(faults);
            }
            finally
            {
                Start.Stop(login);
                restore();
            }
        }

        /// <summary>
        /// Logout resets the Logged flag, closes the open screens, disables the menus and shows
        /// the login panel again, so that the same user can sign in again.
        /// </summary>
        [Fact]
        public void LogoutResetsTheLoggedFlagClosesTheScreensAndShowsTheLoginPanel()
        {
            Login login = Start.LogIn();
            try
            {
                Session session = Start.Menu<Session>(login, "sESSIONToolStripMenuItem");
                Assert.Equal("1", Logged());
                Ui.Field<ToolStripMenuItem>(login, "logoutToolStripMenuItem").PerformClick();
                Application.DoEvents();
                Assert.Equal("0", Logged());
                Assert.True(session.IsDisposed);
                Assert.True(Ui.Find<Panel>(login, "panel3").Visible);
                Assert.False(login.MainMenuStrip.Enabled);
                Assert.False(Ui.Field<ToolStrip>(login, "toolStrip1").Enabled);
                Assert.Equal("CONTOSO RETAIL SYSTEMS", login.Text);
                Assert.Equal(Keys.None, Ui.Field<ToolStripMenuItem>(login, "createItemToolStripMenuItem").ShortcutKeys);

                Ui.Set(login, "txtUserId", "admin");
                Ui.Set(login, "txtPassword", "admin");
                Ui.Click(login, "btnNext");
                Assert.DoesNotContain("User Already Logged In", Dialogs.Text);
                Assert.False(Ui.Find<Panel>(login, "panel3").Visible);
                Assert.Equal("1", Logged());
            }
            finally
            {
                Start.Stop(login);
            }
            Assert.Equal("0", Logged());
        }
    }
}
