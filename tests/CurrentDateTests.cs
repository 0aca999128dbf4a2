/*
 * These tests drive sign-in through the real Login form until the running date dialog opens, then
 * check what OK does to the stored running date, the main window caption and the menu strip. Each
 * test saves the stored date, rewrites it relative to today so results do not hang on the
 * calendar, and restores it in finally along with any rows it inserted. Dates are compared as
 * dd/MM/yyyy strings, the form the tests themselves write.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The running date dialog that the main window opens after sign-in: OK with another date
    /// moves AUTO_RunningDate and the caption, then the menus enable.
    /// </summary>
    public class CurrentDateTests
    {
        static string RunningDate()
        {
            // Convert.ToString turns a DBNull or null result into an empty string, so the saved
            // value is still a string that can be written back.
            return Convert.ToString(Db.Scalar("select SW_RunDate from AUTO_RunningDate"));
        }

        static void SetRunningDate(string date)
        {
            // The update has no where clause, so every row of AUTO_RunningDate takes the date.
            Db.Exec("update AUTO_RunningDate set SW_RunDate=@Date", "@Date", date);
        }

        static string Day(int fromToday)
        {
            // Day(-1) is yesterday as dd/MM/yyyy, the same text the dialog and caption are
            // compared against.
            return DateTime.Today.AddDays(fromToday).ToString("dd/MM/yyyy");
        }

        /// <summary>Signs admin in as Start.LogIn does, up to the CurrentDate dialog that the sign-in opens.</summary>
        static CurrentDate SignIn(out Login login)
        {
            Start.Placeholders();
            Db.Use();
            // Clears admin's Logged flag first, so a sign-in state left by an earlier run does not
            // carry into this one.
            Db.Exec("update AUTO_LOGIN set Logged='0' where User_Id=@User_Id", "@User_Id", "admin");
            // Started before any form is shown, so the messages later read from Dialogs.Text are
            // recorded from the start of sign-in.
            Dialogs.Start();
            login = Ui.Show(new Login());
            Start.CloseOthers(login);
            // The private LOGINLOAD is called through reflection; GetMethod returns null if the
            // name or flags stop matching, and Invoke then throws a NullReferenceException.
            typeof(Login).GetMethod("LOGINLOAD", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
            Ui.Set(login, "txtUserId", "admin");
            Ui.Set(login, "txtPassword", "admin");
            Ui.Click(login, "btnNext");
            // Blocks until the CurrentDate dialog opened by btnNext is among
            // Application.OpenForms, before Ui.Open fetches it.
            Start.Wait(() => Application.OpenForms.OfType<CurrentDate>().Any());
            CurrentDate current = Ui.Open<CurrentDate>();
            Assert.NotNull(current);
            return current;
        }

        [Fact]
        public void ChangingTheDateAtLoginWritesTheRunningDateAndTheCaptionAndEnablesTheMenus()
        {
            string before = RunningDate();
            SetRunningDate(Day(-2));
            Login login = null;
            try
            {
                CurrentDate current = SignIn(out login);
                // The dialog shows the stored running date, and the menus stay disabled while it
                // is open.
                Assert.Equal(Day(-2), Ui.Find<TextBox>(current, "txtDate").Text);
                Assert.False(login.MainMenuStrip.Enabled);
                Ui.Set(current, "dateTimePicker1", Day(-1));
                Ui.Click(current, "btnOK");
                // The confirmation and the success message both land in Dialogs.Text, so both are
                // checked with Contains.
                Assert.Contains("Are you sure want to Date End", Dialogs.Text);
                Assert.Contains("Date Change Successfully", Dialogs.Text);
                Assert.Equal(Day(-1), RunningDate());
                Assert.Contains("Running Date ->" + Day(-1), login.Text);
                Assert.EndsWith("--2026-2027", login.Text);
                Assert.True(current.IsDisposed);
                Assert.True(login.MainMenuStrip.Enabled);
            }
            finally
            {
                if (login != null)
                {
                    Start.Stop(login);
                }
                // Runs even when SignIn throws: login is then still null, so Stop is skipped, but
                // the date is put back.
                SetRunningDate(before);
            }
        }

        [Fact]
        public void HeldBillsAFutureDateAndBillsOnTheRunningDateKeepTheRunningDate()
        {
            string before = RunningDate();
            SetRunningDate(Day(-1));
            // A held bill row makes the first date change below refuse.
            Db.Exec("insert into AUTO_SAVEITEM(Bill_No) values(@Bill_No)", "@Bill_No", "CDH1");
            Login login = null;
            try
            {
                CurrentDate current = SignIn(out login);
                Ui.Set(current, "dateTimePicker1", Day(0));
                Ui.Click(current, "btnOK");
                Assert.Contains("SOME BILL ARE IN HOLD", Dialogs.Text);
                // The held-bill refusal leaves the dialog open, while the future-date refusal
                // below closes it and enables the menus anyway.
                Assert.False(current.IsDisposed);

                Ui.Set(current, "dateTimePicker1", Day(1));
                Ui.Click(current, "btnOK");
                Assert.Contains("Date Should be less or equal to System Date", Dialogs.Text);
                Assert.True(current.IsDisposed);
                Assert.True(login.MainMenuStrip.Enabled);
                Assert.Equal(Day(-1), RunningDate());
                Start.Stop(login);

                Db.Exec("delete from AUTO_SAVEITEM where Bill_No=@Bill_No", "@Bill_No", "CDH1");
                // A bill dated yesterday, the running date, blocks moving back to two days ago.
                Db.Exec("insert into APOS_Billing(Bill_No,Date,POS_Code) values(@Bill_No,@Date,@POS)", "@Bill_No", "CDB1", "@Date", DateTime.Today.AddDays(-1), "@POS", "POS1");
                current = SignIn(out login);
                Ui.Set(current, "dateTimePicker1", Day(-2));
                Ui.Click(current, "btnOK");
                Assert.Contains("You can't change date. Bill No. already exist on this date", Dialogs.Text);
                Assert.Equal(Day(-1), RunningDate());
            }
            finally
            {
                if (login != null)
                {
                    Start.Stop(login);
                }
                // Repeated here because an early failure skips the delete above.
                Db.Exec("delete from AUTO_SAVEITEM where Bill_No=@Bill_No", "@Bill_No", "CDH1");
                Db.Exec("delete from APOS_Billing where Bill_No=@Bill_No", "@Bill_No", "CDB1");
                SetRunningDate(before);
            }
        }
    }
}
