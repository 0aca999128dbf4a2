/*
 * Tests for the session master screen, opened through the main window's menu. Each test logs in,
 * acts on the screen through its controls and checks the AUTO_Session rows with direct queries.
 * The finally block stops the login and then deletes the test session, so every test starts
 * without it. The default-session test also sets the 2026-2027 session back to default, because
 * checking the box clears every other session's default.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The session master (AUTO_Session of the firm in the main window's caption), opened from
    /// the sESSION menu: create, delete, and set or unset the default session.
    /// </summary>
    public class SessionTests
    {
        /// <summary>
        /// The session every test creates or seeds. Each finally removes it.
        /// </summary>
        const string New = "2090-2091";

        /// <summary>
        /// Reads the Status text of the session for the firm DEMO STORE only. The tests expect
        /// "True" for the default session and "False" otherwise.
        /// </summary>
        static string Status(string session)
        {
            return Convert.ToString(Db.Scalar("select Status from AUTO_Session where Session=@Session and Firm=@Firm", "@Session", session, "@Firm", "DEMO STORE"));
        }

        /// <summary>
        /// Counts rows of that session across every firm, unlike Status. A duplicate saved under
        /// any firm would therefore raise the count.
        /// </summary>
        static int Count(string session)
        {
            return Convert.ToInt32(Db.Scalar("select count(*) from AUTO_Session where Session=@Session", "@Session", session));
        }

        [Fact]
        public void SessionIsCreatedOnceForTheFirmAndAnEmptyOneIsRefused()
        {
            Login login = Start.LogIn();
            try
            {
                Session screen = Start.Menu<Session>(login, "sESSIONToolStripMenuItem");
                // Saving before any session is chosen must be refused with the empty-session
                // message.
                Ui.Click(screen, "btnSave");
                Assert.Contains("Session Shouldn't Empty", Dialogs.Text);

                Ui.Set(screen, "cmbSession", New);
                Ui.Click(screen, "btnSave");
                Assert.Contains("Session Saved Successfully", Dialogs.Text);
                // A newly saved session is not the default.
                Assert.Equal("False", Status(New));
                Assert.Equal(1, Count(New));
                // After the save, the combo's DataSource is a DataTable reloaded with the new
                // session among its rows.
                Assert.Contains(((DataTable)Ui.Find<ComboBox>(screen, "cmbSession").DataSource).Rows.Cast<DataRow>(), r => r["Session"].ToString() == New);

                // Clears the recorded dialogs, so the next check sees the duplicate message on its
                // own.
                Dialogs.Seen.Clear();
                Ui.Set(screen, "cmbSession", New);
                Ui.Click(screen, "btnSave");
                Assert.Contains("Session Already Exist", Dialogs.Text);
                // The refused duplicate left the single row in place.
                Assert.Equal(1, Count(New));
            }
            finally
            {
                // The login is stopped before the row is deleted.
                Start.Stop(login);
                Db.Exec("delete from AUTO_Session where Session=@Session", "@Session", New);
            }
        }

        [Fact]
        public void DefaultSessionIsSetForTheChosenOneOnlyAndUnset()
        {
            // Seeded as a non-default session of DEMO STORE, so the screen can pick it.
            Db.Exec("insert into AUTO_Session(Session,Status,Firm) values(@Session,'False','DEMO STORE')", "@Session", New);
            Login login = Start.LogIn();
            try
            {
                Session screen = Start.Menu<Session>(login, "sESSIONToolStripMenuItem");
                CheckBox check = Ui.Find<CheckBox>(screen, "chkSession");
                Ui.Set(screen, "cmbSession", New);
                check.Checked = true;
                // Lets the queued check-change handling run before the database is read.
                Application.DoEvents();
                Assert.Equal("True", Status(New));
                // Making New the default turned the seeded default 2026-2027 to False.
                Assert.Equal("False", Status("2026-2027"));

                check.Checked = false;
                Application.DoEvents();
                Assert.Equal("False", Status(New));

                // This session does not exist, so checking the box must be refused.
                Ui.Set(screen, "cmbSession", "2091-2092");
                check.Checked = true;
                Application.DoEvents();
                Assert.Contains("Session Value doesn't Exist", Dialogs.Text);
                // The refused default did not create the unknown session.
                Assert.Equal(0, Count("2091-2092"));
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from AUTO_Session where Session=@Session", "@Session", New);
                // Puts 2026-2027 back as default, since this test turned it False.
                Db.Exec("update AUTO_Session set Status='True' where Session='2026-2027'");
            }
        }

        [Fact]
        public void SessionIsDeletedAndAnUnknownOneIsReported()
        {
            Db.Exec("insert into AUTO_Session(Session,Status,Firm) values(@Session,'False','DEMO STORE')", "@Session", New);
            Login login = Start.LogIn();
            try
            {
                Session screen = Start.Menu<Session>(login, "sESSIONToolStripMenuItem");
                Ui.Set(screen, "cmbSession", New);
                // Deletes the seeded session chosen in the combo.
                Ui.Click(screen, "btnDelete");
                Assert.Contains("Session Deleted Successfully", Dialogs.Text);
                Assert.Equal(0, Count(New));

                Ui.Set(screen, "cmbSession", New);
                Ui.Click(screen, "btnDelete");
                Assert.Contains("Session Doesn't Exist", Dialogs.Text);
                // Deleting another session leaves the default 2026-2027 as it was.
                Assert.Equal("True", Status("2026-2027"));
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from AUTO_Session where Session=@Session", "@Session", New);
            }
        }
    }
}
