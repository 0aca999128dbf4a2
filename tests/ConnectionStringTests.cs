/*
 * Tests the connection settings screen that opens when the program starts without its settings
 * file. FirstStart deletes the file, shows a Login and expects the settings screen, owned by that
 * Login. Fill enters complete settings, which a test may then blank one at a time. Db.Use in each
 * finally restores the test settings, whatever the test wrote.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The connection settings that the main window asks for when it cannot reach its database:
    /// Create saves them encrypted to C:\GMTSREPORTS\TerminalInfo.txt, and the next start reaches
    /// the database and its licence check. Each test puts the test settings back with Db.Use().
    /// </summary>
    public class ConnectionStringTests
    {
        /// <summary>
        /// Counts AUTOENROLL rows, used to check that Create writes no enrolment.
        /// </summary>
        static int Enrolled()
        {
            return Convert.ToInt32(Db.Scalar("select count(*) from AUTOENROLL"));
        }

        /// <summary>Starts the program with no settings file, as on its first start; it asks for the settings.</summary>
        static ConnectionString FirstStart(out Login login)
        {
            // Deleting the settings file makes this start behave like a first start.
            Start.Placeholders();
            File.Delete(DataLAccess.TerminalInfoFile);
            Dialogs.Start();
            login = Ui.Show(new Login());
            ConnectionString screen = Ui.Open<ConnectionString>();
            Assert.True(screen != null, "no connection settings at the first start: " + Dialogs.Text);
            // The settings screen must belong to this Login window.
            Assert.Same(login, screen.Owner);
            return screen;
        }

        static void Fill(ConnectionString screen, string server, string password)
        {
            // The first listed drive is used, so the test does not depend on which drives exist.
            Ui.Set(screen, "cmbDrive", Ui.Find<ComboBox>(screen, "cmbDrive").Items[0].ToString());
            Ui.Set(screen, "txtServernm", server);
            Ui.Set(screen, "txtDBName", Db.Name);
            Ui.Set(screen, "txtUserId", "sa");
            Ui.Set(screen, "txtPwd", password);
        }

        [Fact]
        public void CreateSavesTheSettingsAndTheNextStartReachesTheLicenceCheck()
        {
            Login login = null;
            try
            {
                ConnectionString screen = FirstStart(out login);
                Fill(screen, Db.Server, "sa");
                Ui.Click(screen, "btnCreate");
                // Decrypted, the file holds the database name, server, user and password, followed
                // by six 1 values, comma-separated.
                Assert.Equal(Db.Name + "," + Db.Server + ",sa,sa,1,1,1,1,1,1", DataLAccess.Decrypt(File.ReadAllText(DataLAccess.TerminalInfoFile).Trim()));
                Assert.Equal(0, Enrolled());
                Start.Stop(login);

                // A second start reads the saved file and gets as far as the firm and its enroll
                // value.
                login = Ui.Show(new Login());
                Assert.Equal("DEMO STORE", Ui.Field<string>(login, "firm"));
                Assert.NotNull(Ui.Field<string>(login, "enroll"));
                Assert.NotNull(Ui.Open<ConnectionString>());
                Assert.Null(Ui.Open<Registration>());
                // After this start a ConnectionString window is open, no Registration window is,
                // and the main menu stays disabled.
                Assert.False(login.MainMenuStrip.Enabled);
            }
            finally
            {
                if (login != null)
                {
                    Start.Stop(login);
                }
                Db.Use();
            }
        }

        [Fact]
        public void EachMissingSettingIsAskedForAndNothingIsSaved()
        {
            Login login = null;
            try
            {
                ConnectionString screen = FirstStart(out login);
                foreach (string input in new[] { "cmbDrive", "txtServernm", "txtDBName", "txtUserId" })
                {
                    Fill(screen, Db.Server, "sa");
                    Ui.Set(screen, input, "");
                    Ui.Click(screen, "btnCreate");
                    // Each blank field gets focus when Create refuses, and no settings file is
                    // written.
                    Assert.Equal(input, screen.ActiveControl.Name);
                    Assert.False(File.Exists(DataLAccess.TerminalInfoFile));
                }
                // The screen stays open after every refusal, ready for the missing value.
                Assert.False(screen.IsDisposed);
            }
            finally
            {
                if (login != null)
                {
                    Start.Stop(login);
                }
                Db.Use();
            }
        }
    }
}
