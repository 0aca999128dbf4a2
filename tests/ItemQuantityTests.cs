/*
 * Exercises the item quantity parameter dialog, reached from the main window's menu, against two
 * item master rows seeded for the run. One test fills the item range by text and presses OK, then
 * reads the viewer's private fields to see what it was handed. The other drives the two help
 * pictures and the lookup they open. Each test runs Clean before Seed so that rows left by an
 * aborted run cannot duplicate, and stops the login and cleans again in finally. ClickPicture must
 * come before Pick, which looks for the lookup among the open forms.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Item Quantity Report (the "QOH with different purchase cost" menu item): the parameter
    /// dialog hands location, item range, session and firm to its viewer ItemQtyForm, whose own
    /// code (and so the report's query) is not in the source: the placeholder keeps what it is given.
    /// </summary>
    public class ItemQuantityTests
    {
        /// <summary>
        /// Two active items under POS1 for the login's firm; the codes differ, so a To item set by
        /// the From pick can be told apart from one set by the To pick.
        /// </summary>
        static void Seed()
        {
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm,Active) values('IQ1','IQ ONE','POS1','DEMO STORE','Y')");
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm,Active) values('IQ2','IQ TWO','POS1','DEMO STORE','Y')");
        }

        static void Clean()
        {
            // The pattern takes every code beginning with IQ, which covers both seeded rows.
            Db.Exec("delete from APOS_Item_Master where Item_Code like 'IQ%'");
        }

        /// <summary>Clicks a help picture (a PictureBox, which has no PerformClick).</summary>
        static void ClickPicture(Control form, string name)
        {
            // OnClick is protected, so it is called by reflection and raises Click as a mouse
            // click would; DoEvents then lets the window that the handler shows come up.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<PictureBox>(form, name), new object[] { System.EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Picks an item in the F1 lookup that the help picture opened.</summary>
        static void Pick(string code)
        {
            ListofUser list = Ui.Open<ListofUser>();
            Assert.NotNull(list);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // First throws if no row's first cell equals the code, so a code missing from the
            // lookup fails here. Equals is called on the string, so a cell holding a non-string
            // value never matches.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => code.Equals(r.Cells[0].Value));
            // The current cell and the selection are both set to the row, as a click on it would
            // leave them, before Select is pressed.
            grid.CurrentCell = row.Cells[0];
            row.Selected = true;
            Ui.Click(list, "btnSelect");
        }

        [Fact]
        public void OkOpensTheReportWithTheLocationTheItemRangeTheSessionAndTheFirm()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ItemQuantity form = Start.Menu<ItemQuantity>(login, "qOHWithDifferentPurchaseCostToolStripMenuItem");
                // The location starts at MAIN and From starts empty, yet its list already holds
                // the seeded rows as DataRowViews with an Item_Code column.
                Assert.Equal("MAIN", Ui.Find<ComboBox>(form, "cmbLoc").Text);
                ComboBox from = Ui.Find<ComboBox>(form, "cmbFrmItem");
                Assert.Equal("", from.Text);
                Assert.Contains(from.Items.Cast<System.Data.DataRowView>(), r => "IQ2".Equals(r["Item_Code"]));
                Ui.Set(form, "cmbFrmItem", "IQ1");
                Ui.Set(form, "cmbToItem", "IQ2");
                Ui.Click(form, "btnOK");

                // OK opens the viewer; the asserts that follow read its fields by name rather than
                // what it draws.
                ItemQtyForm report = Ui.Open<ItemQtyForm>();
                Assert.NotNull(report);
                Assert.Equal("MAIN", Ui.Field<ComboBox>(report, "cmbLoc").Text);
                Assert.Equal("IQ1", Ui.Field<ComboBox>(report, "cmbFrmItem").Text);
                Assert.Equal("IQ2", Ui.Field<ComboBox>(report, "cmbToItem").Text);
                Assert.Equal("2026-2027", Ui.Field<string>(report, "session"));
                Assert.Equal("DEMO STORE", Ui.Field<string>(report, "firm"));
            }
            finally
            {
                // Runs even when an assertion fails, so the next test starts with the main window
                // closed and no IQ rows left.
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void TheFromLookupAlsoFillsAnEmptyToItemAndTheToLookupOnlyTheToItem()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ItemQuantity form = Start.Menu<ItemQuantity>(login, "qOHWithDifferentPurchaseCostToolStripMenuItem");
                ClickPicture(form, "pictureBox1");
                Pick("IQ1");
                Assert.Equal("IQ1", Ui.Find<ComboBox>(form, "cmbFrmItem").Text);
                // From was IQ1 and To was still empty, so the one pick fills both.
                Assert.Equal("IQ1", Ui.Find<ComboBox>(form, "cmbToItem").Text);

                ClickPicture(form, "pictureBox2");
                Pick("IQ2");
                Assert.Equal("IQ1", Ui.Find<ComboBox>(form, "cmbFrmItem").Text);
                Assert.Equal("IQ2", Ui.Find<ComboBox>(form, "cmbToItem").Text);

                // A From pick no longer touches a To item that is set.
                ClickPicture(form, "pictureBox1");
                Pick("IQ2");
                Assert.Equal("IQ2", Ui.Find<ComboBox>(form, "cmbFrmItem").Text);
                Assert.Equal("IQ2", Ui.Find<ComboBox>(form, "cmbToItem").Text);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}
