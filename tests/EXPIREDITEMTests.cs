/*
 * Drives the expired-item report's parameter dialog from the main menu. It seeds two purchase
 * rows, picks a location, an item range and a date range, and presses OK. It then reads the
 * private fields of the report form that opens to check what the dialog handed over. The finally
 * block logs out and removes the seeded rows even when an assertion has failed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Expired Item Report: the parameter dialog hands location, item range, date range, session
    /// and firm to its viewer EXPIREDITEMFORM, whose own code (and so the report's query) is not in
    /// the source: the placeholder keeps what it is given.
    /// </summary>
    public class EXPIREDITEMTests
    {
        [Fact]
        public void OkOpensTheReportWithTheLocationItemsDatesSessionAndFirm()
        {
            // Both items share one location and firm, so both show up in the item combos. Both
            // codes start with EI, the prefix the cleanup deletes by.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm) values('EI1','EI ONE','MAIN','DEMO STORE')");
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Location,Firm) values('EI2','EI TWO','MAIN','DEMO STORE')");
            Login login = Start.LogIn();
            try
            {
                EXPIREDITEM form = Start.Menu<EXPIREDITEM>(login, "expiredItemReportToolStripMenuItem");
                // The location combo starts on MAIN, the location of the seeded rows. The
                // from-item combo starts blank even though its list is already filled.
                Assert.Equal("MAIN", Ui.Find<ComboBox>(form, "cmbLocation").Text);
                ComboBox from = Ui.Find<ComboBox>(form, "cmbFrmItem");
                Assert.Equal("", from.Text);
                // The combo is bound to rows, so each item is a DataRowView and the check reads
                // its Item_Code column rather than display text.
                Assert.Contains(from.Items.Cast<System.Data.DataRowView>(), r => "EI2".Equals(r["Item_Code"]));
                // FindStringExact matches display text, and setting SelectedIndex raises the same
                // selection events a user's pick would.
                from.SelectedIndex = from.FindStringExact("EI1");
                ComboBox to = Ui.Find<ComboBox>(form, "cmbToItem");
                to.SelectedIndex = to.FindStringExact("EI2");
                Ui.Find<DateTimePicker>(form, "frmDate").Value = new DateTime(2026, 12, 1);
                Ui.Find<DateTimePicker>(form, "toDate").Value = new DateTime(2026, 12, 31);
                Ui.Click(form, "btnOk");

                // Fetches the report form that the OK click opened, if there is one.
                EXPIREDITEMFORM report = Ui.Open<EXPIREDITEMFORM>();
                Assert.NotNull(report);
                Assert.Equal("MAIN", Ui.Field<string>(report, "location"));
                Assert.Equal("EI1", Ui.Field<string>(report, "fitem"));
                Assert.Equal("EI2", Ui.Field<string>(report, "titem"));
                // Both dates reach the report as text, formatted as two-digit day, full month name
                // and four-digit year, not as DateTime values.
                Assert.Equal("01 December 2026", Ui.Field<string>(report, "fdate"));
                Assert.Equal("31 December 2026", Ui.Field<string>(report, "tdate"));
                // The test never sets session or firm on the dialog, so these two values come from
                // the state the login left behind.
                Assert.Equal("2026-2027", Ui.Field<string>(report, "session"));
                Assert.Equal("DEMO STORE", Ui.Field<string>(report, "firm"));
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_PurchaseMaster where Item_Code like 'EI%'");
            }
        }
    }
}
