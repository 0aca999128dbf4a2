/*
 * These tests drive the dateChange screen from the main menu after a normal sign-in and check what
 * SAVE does to AUTO_RunningDate, the caption, the menus, the backup file and the AUTO_STOCK
 * snapshot. Each test saves the stored running date, sets it relative to today, switches the
 * relevant APOS_Attributes flag on, and puts all of these back in finally. Dates are compared as
 * dd/MM/yyyy strings, since the tests write the running date in that form and read the picker's
 * Text.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Day end / change of the running date from the dateChange menu: Previous and Next step the
    /// running date of the caption, SAVE stores it in AUTO_RunningDate and the caption, and with
    /// auto backup ticked backs the database up to the drive (D:\ as delivered).
    /// </summary>
    public class DateChangeTests
    {
        static string RunningDate()
        {
            // Convert.ToString turns DBNull into an empty string, so the saved value can always be
            // written back.
            return Convert.ToString(Db.Scalar("select SW_RunDate from AUTO_RunningDate"));
        }

        static void SetRunningDate(string date)
        {
            // With no where clause, every row of AUTO_RunningDate takes the date.
            Db.Exec("update AUTO_RunningDate set SW_RunDate=@Date", "@Date", date);
        }

        static string Day(int fromToday)
        {
            // Day(0) is today; Day(1) is tomorrow, the future date the refusal tests need.
            return DateTime.Today.AddDays(fromToday).ToString("dd/MM/yyyy");
        }

        [Fact]
        public void DayEndMovesTheRunningDateToTheNextDayAndBacksUp()
        {
            string before = RunningDate();
            SetRunningDate(Day(-1));
            // Removing any earlier backup first means the NotNull check below can only pass on a
            // file made by this save.
            Db.RemoveBackup();
            Db.Exec("update APOS_Attributes set Active='True' where Attributes='Auto Backup'");
            Login login = Start.LogIn();
            try
            {
                DateChange screen = Start.Menu<DateChange>(login, "dateChangeToolStripMenuItem2");
                // The menus are disabled while the screen is open and enabled again only after it
                // closes.
                Assert.False(login.MainMenuStrip.Enabled);
                Assert.Equal(Day(-1), Ui.Find<DateTimePicker>(screen, "dateGET").Text);
                // Starting from yesterday, btnNext moves the picker one day on to today.
                Ui.Click(screen, "btnNext");
                Assert.Equal(Day(0), Ui.Find<DateTimePicker>(screen, "dateGET").Text);
                Ui.Click(screen, "btnSave");
                Assert.Contains("Are you sure want to Day End", Dialogs.Text);
                Assert.Contains("Date Change Successfully", Dialogs.Text);
                // The backup is taken without a message about it; only the file shows it was
                // written.
                Assert.DoesNotContain("backup", Dialogs.Text);
                Assert.NotNull(Db.Backup());
                Assert.Equal(Day(0), RunningDate());
                Assert.Contains("Running Date ->" + Day(0), login.Text);
                Assert.EndsWith("--2026-2027", login.Text);

                // DoEvents lets the close finish before the menu strip is checked.
                screen.Close();
                Application.DoEvents();
                Assert.True(login.MainMenuStrip.Enabled);
            }
            finally
            {
                Start.Stop(login);
                SetRunningDate(before);
                Db.Exec("update APOS_Attributes set Active='False' where Attributes='Auto Backup'");
                Db.RemoveBackup();
            }
        }

        [Fact]
        public void DayEndSavedAgainOnTheSameDateTakesNoSecondStockSnapshot()
        {
            string before = RunningDate();
            SetRunningDate(Day(-1));
            // The 'Day End' attribute turns on the stock snapshot checked below.
            Db.Exec("update APOS_Attributes set Active='True' where Attributes='Day End'");
            // A new item with a quantity on hand gives the snapshot one row the test can count.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Firm,Location) values('DCS1','DC STOCK ITEM','PCS','5','5','0','100','DEMO STORE','MAIN')");
            Login login = Start.LogIn();
            try
            {
                DateChange screen = Start.Menu<DateChange>(login, "dateChangeToolStripMenuItem2");
                Ui.Click(screen, "btnNext");
                Ui.Click(screen, "btnSave");
                Assert.Contains("DAY END SUCCSSFULLY", Dialogs.Text);
                // The first day end writes exactly one AUTO_STOCK row for the item.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from AUTO_STOCK where Item_Code='DCS1'")));
                screen.Close();
                Application.DoEvents();

                screen = Start.Menu<DateChange>(login, "dateChangeToolStripMenuItem2");
                // The reopened screen starts at the new running date, today.
                Assert.Equal(Day(0), Ui.Find<DateTimePicker>(screen, "dateGET").Text);
                Ui.Click(screen, "btnSave");
                Assert.Equal(Day(0), RunningDate());
                // Saving again on the same date leaves the count at one, so no second snapshot is
                // written.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from AUTO_STOCK where Item_Code='DCS1'")));
            }
            finally
            {
                Start.Stop(login);
                SetRunningDate(before);
                Db.Exec("update APOS_Attributes set Active='False' where Attributes='Day End'");
                // The snapshot row is deleted before its item, both keyed on DCS1.
                Db.Exec("delete from AUTO_STOCK where Item_Code='DCS1'");
                Db.Exec("delete from APOS_PurchaseMaster where Item_Code='DCS1'");
            }
        }

        [Fact]
        public void AFutureDateHeldBillsAndBillsOnTheRunningDateKeepTheRunningDate()
        {
            string before = RunningDate();
            SetRunningDate(Day(0));
            Db.Exec("insert into AUTO_SAVEITEM(Bill_No) values(@Bill_No)", "@Bill_No", "DCH1");
            // A bill dated today, the running date, blocks changing the date back.
            Db.Exec("insert into APOS_Billing(Bill_No,Date,POS_Code) values(@Bill_No,@Date,@POS)", "@Bill_No", "DCB1", "@Date", DateTime.Today, "@POS", "POS1");
            Login login = Start.LogIn();
            try
            {
                DateChange screen = Start.Menu<DateChange>(login, "dateChangeToolStripMenuItem2");
                // From today, btnNext reaches tomorrow, which the future-date check refuses.
                Ui.Click(screen, "btnNext");
                Ui.Click(screen, "btnSave");
                Assert.Contains("Date Should be less or equal to System Date", Dialogs.Text);

                // btnPrevious after that refusal returns the picker to today, and the bill dated
                // today blocks the save.
                Ui.Click(screen, "btnPrevious");
                Ui.Click(screen, "btnSave");
                Assert.Contains("You can't change date. Bill No. already exist on this date", Dialogs.Text);
                // The refusal leaves the picker on today rather than moving it.
                Assert.Equal(Day(0), Ui.Find<DateTimePicker>(screen, "dateGET").Text);

                Db.Exec("delete from APOS_Billing where Bill_No=@Bill_No", "@Bill_No", "DCB1");
                // With the bill deleted, stepping back to yesterday is refused only by the held
                // bill, so no success message appears and the running date stays today.
                Ui.Click(screen, "btnPrevious");
                Ui.Click(screen, "btnSave");
                Assert.Contains("SOME BILL ARE IN HOLD", Dialogs.Text);
                Assert.DoesNotContain("Date Change Successfully", Dialogs.Text);
                Assert.Equal(Day(0), RunningDate());
            }
            finally
            {
                Start.Stop(login);
                // Removed here too, because an early failure skips the delete above.
                Db.Exec("delete from AUTO_SAVEITEM where Bill_No=@Bill_No", "@Bill_No", "DCH1");
                Db.Exec("delete from APOS_Billing where Bill_No=@Bill_No", "@Bill_No", "DCB1");
                SetRunningDate(before);
            }
        }
    }
}
