/*
 * Drives the Create Series screen for POS1 through its controls and checks the rows in
 * APOS_Series_Master. Every test runs inside Run, which logs in, opens the screen from its menu
 * item and hands it over. Afterwards Run restores the dialog answer and deletes every row whose
 * series, bill or order number starts with SQ. Seed writes rows directly for the update and delete
 * tests. Fill, ClickRow and Rows enter values, pick a grid row and read the stored result. A
 * series is saved per POS as Type 0, or as one row shared by every POS, with SBS Y and Type 1.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The series master (Masters > Create Series): bill and order number series of POS1, per POS
    /// (Type 0) or shared by every POS (SBS, Type 1); created, updated from the grid and deleted by
    /// their Order/Bill type.
    /// </summary>
    public class Series_MasterTests
    {
        /// <summary>
        /// Filters on POS, session and firm. It is added to every series query, so rows of other
        /// POS codes or firms never affect the counts.
        /// </summary>
        const string Scope = "POS_Code='POS1' and Session='2026-2027' and Firm='DEMO STORE'";

        /// <summary>
        /// Wraps each test body: log in, open the screen, run the body, then always clean up, even
        /// when an assertion fails.
        /// </summary>
        static void Run(Action<Series_Master> test)
        {
            Login login = Start.LogIn();
            try
            {
                Series_Master form = Start.Menu<Series_Master>(login, "createSeriesToolStripMenuItem");
                Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
                // Clears the dialogs raised while the screen opened. Assertions on Dialogs.Text
                // then see only what the test body caused.
                Dialogs.Seen.Clear();
                test(form);
            }
            finally
            {
                // A test may set Cancel to refuse a confirmation. Resetting the answer to OK here
                // keeps that choice out of Stop and out of later tests.
                Dialogs.Answer = DialogResult.OK;
                Start.Stop(login);
                // The cleanup matches the SQ prefix that every series, bill and order number in
                // these tests uses.
                Db.Exec("delete from APOS_Series_Master where Series_No like 'SQ%'");
                Db.Exec("delete from APOS_Billing where Bill_No like 'SQ%'");
                Db.Exec("delete from APOS_OrderBooking where Order_No like 'SQ%'");
            }
        }

        /// <summary>A per-POS series as btnOk_Click saves it, with the flags it stores.</summary>
        static void Seed(string type, string series, string sbs)
        {
            // Type follows SBS, as the screen stores it: "Y" gives 1, anything else gives 0.
            // Current_No is the series followed by 00001, for example SQD00001.
            Db.Exec("insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm) " +
                "values(@o,@s,@c,'0','N','N','N','','POS1','N',@sbs,@t,@d,'2026-2027','DEMO STORE')",
                "@d", DateTime.Today.ToString("dd/MM/yyyy"), "@o", type, "@s", series, "@c", series + "00001", "@sbs", sbs, "@t", sbs == "Y" ? "1" : "0");
        }

        static void Fill(Series_Master form, string type, string series, string current)
        {
            ComboBox bill = Ui.Find<ComboBox>(form, "cmbOBill");
            // Selects the exact list entry, so the screen sees a real selection rather than typed
            // text.
            bill.SelectedIndex = bill.FindStringExact(type);
            Ui.Set(form, "cmbSeriesNo", series);
            Ui.Set(form, "txtCurrentNo", current);
        }

        static DataTable Rows(string series)
        {
            return Db.Table("select * from APOS_Series_Master where Series_No=@s and " + Scope, "@s", series);
        }

        /// <summary>
        /// Selects a series in the grid and clicks its row header (raised through the grid's
        /// OnRowHeaderMouseClick, as no public member clicks a row header).
        /// </summary>
        static void ClickRow(Series_Master form, string series)
        {
            DataGridView grid = Ui.Find<DataGridView>(form, "dataGridView1");
            // Single throws if the series is missing from the grid or listed twice, so the click
            // always lands on exactly one row.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Series_No"].Value) == series);
            grid.CurrentCell = row.Cells[0];
            row.Selected = true;
            // OnRowHeaderMouseClick is protected, so it is found by reflection. Column index -1
            // marks a click on the row header.
            typeof(DataGridView).GetMethod("OnRowHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            // Lets the screen process the messages that the click queued before the test reads its
            // controls.
            Application.DoEvents();
        }

        [Fact]
        public void CreatingASeriesSavesAPerPosRowAndListsItInTheGrid()
        {
            Run(form =>
            {
                Fill(form, "C-Complimentary", "SQA", "00001");
                Ui.Set(form, "txtSDigit", "2");
                Ui.Set(form, "txtRemark", "GIFTS");
                Ui.Find<CheckBox>(form, "chkRMonthly").Checked = true;
                Ui.Click(form, "btnOk");

                Assert.Equal("Series Created Successfully", Dialogs.Text);
                DataRow r = Rows("SQA").Rows.Cast<DataRow>().Single();
                Assert.Equal("C-Complimentary", r["OrderBill"]);
                // The stored current number joins the series and the typed number: SQA and 00001
                // give SQA00001.
                Assert.Equal("SQA00001", r["Current_No"]);
                Assert.Equal("2", r["Skip_Digit"]);
                Assert.Equal("GIFTS", r["Remark"]);
                Assert.Equal("N", r["Reset_Daily"]);
                Assert.Equal("Y", r["Reset_Monthly"]);
                Assert.Equal("N", r["Manual"]);
                Assert.Equal("N", r["SBS"]);
                Assert.Equal("0", r["Type"]);
                // The creation date is expected as today's short date string.
                Assert.Equal(DateTime.Today.ToShortDateString(), r["Create_Date"]);
                DataGridView grid = Ui.Find<DataGridView>(form, "dataGridView1");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), g => Convert.ToString(g.Cells["Current_No"].Value) == "SQA00001");
                Assert.Equal("", Ui.Find<ComboBox>(form, "cmbSeriesNo").Text);
            });
        }

        [Fact]
        public void ASeriesNeedsATypeAndANumberAndOneAlreadyBilledOrOrderedIsRefused()
        {
            Run(form =>
            {
                Ui.Click(form, "btnOk");
                // Ui.Tip reads the validation tip. An empty form stops at the type check first,
                // and a type with no series number stops at the next check.
                Assert.Equal("Please Select Bill Series", Ui.Tip(form));
                Fill(form, "R-Refund Bill", "", "00001");
                Ui.Click(form, "btnOk");
                Assert.Equal("Please Enter or select Series No", Ui.Tip(form));

                Db.Exec("insert into APOS_Billing(Bill_No,POS_Code,Session,Firm) values('SQB00001','POS1','2026-2027','DEMO STORE')");
                Fill(form, "R-Refund Bill", "SQB", "00001");
                Ui.Click(form, "btnOk");
                // A bill numbered SQB00001 already exists, so series SQB with current number 00001
                // is refused as being in use. The order booking case that follows works the same
                // way for SQC.
                Assert.Equal("You can't use this Series because this Series use in transaction", Dialogs.Text);

                Db.Exec("insert into APOS_OrderBooking(Order_No,POS_Code,Session,Firm) values('SQC00001','POS1','2026-2027','DEMO STORE')");
                Dialogs.Seen.Clear();
                Fill(form, "C-Credit", "SQC", "00001");
                Ui.Click(form, "btnOk");
                Assert.Equal("You can't use this  Series because  this Series use in transaction", Dialogs.Text);
                // None of the refused attempts may have left a row behind.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Series_Master where Series_No like 'SQ%'")));
            });
        }

        [Fact]
        public void ASeriesPickedFromTheGridIsUpdatedOnlyWhenTheUserAgrees()
        {
            Seed("C-Complimentary", "SQD", "N");
            Run(form =>
            {
                ClickRow(form, "SQD");
                Assert.Equal("C-Complimentary", Ui.Find<ComboBox>(form, "cmbOBill").Text);
                Assert.Equal("00001", Ui.Find<TextBox>(form, "txtCurrentNo").Text);
                Ui.Set(form, "txtCurrentNo", "00040");
                Ui.Set(form, "txtRemark", "RESTART");
                Ui.Find<CheckBox>(form, "chkRDaily").Checked = true;

                // With Cancel as the answer, the confirmation appears but the stored number must
                // stay SQD00001.
                Dialogs.Answer = DialogResult.Cancel;
                Ui.Click(form, "btnOk");
                Assert.Equal("Are you sure to want to update series ?", Dialogs.Text);
                Assert.Equal("SQD00001", Rows("SQD").Rows[0]["Current_No"]);

                Dialogs.Seen.Clear();
                Dialogs.Answer = DialogResult.OK;
                Ui.Click(form, "btnOk");
                // After OK, the confirmation and the success message are recorded in order, joined
                // by a newline.
                Assert.Equal("Are you sure to want to update series ?" + Environment.NewLine + "Series Updated Successfully", Dialogs.Text);
                DataRow r = Rows("SQD").Rows.Cast<DataRow>().Single();
                Assert.Equal("SQD00040", r["Current_No"]);
                Assert.Equal("RESTART", r["Remark"]);
                Assert.Equal("Y", r["Reset_Daily"]);
                Assert.Equal("0", r["Type"]);
            });
        }

        [Fact]
        public void DeleteRemovesTheSeriesOfTheChosenTypeAfterConfirmationAndReportsAMissingOne()
        {
            Seed("C-Credit", "SQE", "N");
            Run(form =>
            {
                ComboBox bill = Ui.Find<ComboBox>(form, "cmbOBill");
                bill.SelectedIndex = bill.FindStringExact("C-Credit");
                Ui.Click(form, "btnDelete");
                Assert.Equal("Do you want to delete ?" + Environment.NewLine + "Series Deleted Successfully", Dialogs.Text);
                Assert.Equal(0, Rows("SQE").Rows.Count);
                // Deleting the C-Credit series leaves the three rows with series numbers B, E and
                // O in the same scope untouched.
                Assert.Equal(3, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Series_Master where Series_No in ('B','E','O') and " + Scope)));

                // After the delete, no C-Credit series remains for this selection, so deleting
                // again reports the missing current number.
                Ui.Find<ComboBox>(form, "cmbPOS").SelectedIndex = 0;
                bill.SelectedIndex = bill.FindStringExact("C-Credit");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnDelete");
                Assert.Equal("Current Number not found", Dialogs.Text);
            });
        }

        [Fact]
        public void ASharedSeriesIsSavedAsType1ThenUpdatedAndDeletedWithTheSbsBox()
        {
            Run(form =>
            {
                Fill(form, "C-Complimentary", "SQF", "00001");
                Ui.Find<CheckBox>(form, "checkSBS").Checked = true;
                Ui.Click(form, "btnOk");
                Assert.Equal("Series Created Successfully", Dialogs.Text);
                DataRow r = Rows("SQF").Rows.Cast<DataRow>().Single();
                Assert.Equal("Y", r["SBS"]);
                Assert.Equal("1", r["Type"]);

                Fill(form, "C-Complimentary", "SQF", "00009");
                Ui.Find<CheckBox>(form, "checkSBS").Checked = true;
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Are you sure to want to update series ?" + Environment.NewLine + "Series Updated Successfully", Dialogs.Text);
                Assert.Equal("SQF00009", Rows("SQF").Rows.Cast<DataRow>().Single()["Current_No"]);

                // Another series number for the type updates the one shared row.
                Fill(form, "C-Complimentary", "SQG", "00003");
                Ui.Find<CheckBox>(form, "checkSBS").Checked = true;
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Are you sure to want to update series ?" + Environment.NewLine + "Series Updated Successfully", Dialogs.Text);
                // In shared mode, saving a different series number for the same type replaces the
                // row: SQF is gone and SQG holds 00003.
                Assert.Equal(0, Rows("SQF").Rows.Count);
                Assert.Equal("SQG00003", Rows("SQG").Rows.Cast<DataRow>().Single()["Current_No"]);

                ComboBox bill = Ui.Find<ComboBox>(form, "cmbOBill");
                bill.SelectedIndex = bill.FindStringExact("C-Complimentary");
                Ui.Find<CheckBox>(form, "checkSBS").Checked = true;
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnDelete");
                Assert.Equal("Do you want to delete ?" + Environment.NewLine + "Series Deleted Successfully", Dialogs.Text);
                Assert.Equal(0, Rows("SQG").Rows.Count);
            });
        }
    }
}
