/*
 * Tests the Physical Stock screen through the main window. Each test first clears its own rows
 * with Clean, seeds items with Item, logs in, and opens the screen with Open. It then enters
 * counts with keys and clicks, and reads APOS_Physical_Stock and the stock tables back. Stock
 * joins the three stock-on-hand columns into one string, so a single assertion covers an item's
 * whole stock. Every test runs Start.Stop and Clean in finally, so its rows (codes starting PS,
 * plus 92 in the ItemMaster test) do not reach other tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Physical Stock: a count of items at a location is recorded in APOS_Physical_Stock, and
    /// posting it sets the stock on hand of APOS_PurchaseMaster and APOS_TempRate to the count.
    /// </summary>
    public class Physical_StockTests
    {
        /// <summary>
        /// Seeds one item in the three tables the screen reads: a master row for POS1, a stock row
        /// at MAIN, and a rate row at MAIN carrying the MRP. For example,
        /// Item("PS1","GENERAL","7","2","50") gives Stock("PS1") = "7/7/7".
        /// </summary>
        static void Item(string code, string category, string qoh, string free, string mrp)
        {
            // The description is the code plus " ITEM", which the grid and saved-row assertions
            // expect, such as "PS1 ITEM".
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,MRP,QOH,Item_Category,POS_Code,Firm) values(@c,@d,'PCS',@m,@q,@cat,'POS1','DEMO STORE')", "@c", code, "@d", code + " ITEM", "@m", mrp, "@q", qoh, "@cat", category);
            // FQOH is seeded with the same value as QOH (@q twice), and the free quantity goes
            // only into Free_Qty.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,QOH,Free_Qty,FQOH,MRP,Category,Location,Firm) values(@c,@d,@q,@f,@q,@m,@cat,'MAIN','DEMO STORE')", "@c", code, "@d", code + " ITEM", "@q", qoh, "@f", free, "@m", mrp, "@cat", category);
            // One rate row per MRP. The MRP-list test adds a second row at another MRP through
            // ItemMaster.
            Db.Exec("insert into APOS_TempRate(Item_Code,Item_Description,QOH,MRP,POS_Code,Location,Firm) values(@c,@d,@q,@m,'POS1','MAIN','DEMO STORE')", "@c", code, "@d", code + " ITEM", "@q", qoh, "@m", mrp);
        }

        /// <summary>
        /// Runs both before and after each test, so a test that failed earlier does not leave rows
        /// that change the next run's counts or serial numbers.
        /// </summary>
        static void Clean()
        {
            foreach (string table in new[] { "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate", "APOS_Physical_Stock" })
            {
                // The table name comes only from the fixed list above; the code filter is the PS
                // prefix or 92.
                Db.Exec("delete from " + table + " where Item_Code like 'PS%' or Item_Code='92'");
            }
            // The PSCAT category is only inserted by the category test.
            Db.Exec("delete from APOS_Item_Category_Master where Item_Description='PSCAT'");
        }

        /// <summary>
        /// Joins PurchaseMaster QOH, PurchaseMaster FQOH and TempRate QOH with '/'. For example,
        /// "5/7/5" after posting a count of 5 means QOH and the rate row became 5 while FQOH stayed
        /// 7.
        /// </summary>
        static string Stock(string code)
        {
            return Db.Scalar("select QOH from APOS_PurchaseMaster where Item_Code=@c", "@c", code) + "/"
                + Db.Scalar("select FQOH from APOS_PurchaseMaster where Item_Code=@c", "@c", code) + "/"
                + Db.Scalar("select QOH from APOS_TempRate where Item_Code=@c", "@c", code);
        }

        /// <summary>
        /// Opens the screen from the main menu, checks that the location defaults to MAIN, and
        /// fixes the date so each saved Date can be compared exactly.
        /// </summary>
        static Physical_Stock Open(Login login)
        {
            Physical_Stock form = Start.Menu<Physical_Stock>(login, "goodsPhysicalStockToolStripMenuItem1");
            Assert.Equal("MAIN", Ui.Find<ComboBox>(form, "cmbPOS").Text);
            // Every test compares the Date column with this same day.
            Ui.Find<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2025, 6, 10);
            return form;
        }

        /// <summary>Enters a code as the user does: types it and leaves the box with Enter, which looks the item up.</summary>
        static void Count(Physical_Stock form, string code, int quantity)
        {
            // Focus must be on the code box, because the Enter below only triggers the look-up
            // there.
            TextBox box = Ui.Find<TextBox>(form, "txtCode");
            box.Focus();
            box.Text = code;
            // Fails here with a clear reason, instead of later as a missing grid row, when the box
            // could not take focus.
            Assert.True(box.Focused, "the code box has no focus");
            // Enter on the code box looks the item up and fills the line; an unknown code raises
            // "Item Code not found".
            Ui.Key(form, Keys.Return);
            // The counted quantity; it appears in grid column 6 after Add.
            Ui.Find<NumericUpDown>(form, "numericUpDown2").Value = quantity;
            Ui.Click(form, "btnAdd");
        }

        /// <summary>
        /// Item-wise mode: two items are counted by hand, saved, and posted as the new stock.
        /// </summary>
        [Fact]
        public void AnItemWiseCountIsRecordedAndPostedAsTheStockOnHand()
        {
            Clean();
            Item("PS1", "GENERAL", "7", "2", "50");
            Item("PS2", "GENERAL", "4", "0", "30");
            Login login = Start.LogIn();
            try
            {
                Physical_Stock form = Open(login);
                // Index 0 is item-wise mode; the saved rows carry Help_On "Item".
                Ui.Find<ComboBox>(form, "cmbSCode").SelectedIndex = 0;
                Count(form, "PS1", 5);
                Count(form, "PS2", 3);
                DataGridView grid = Ui.Find<DataGridView>(form, "dgvPHYSTOCK");
                Assert.Equal(2, grid.Rows.Count);
                // Grid columns 0 to 6 are serial, code, description, unit, MRP, book QOH and
                // count. PS1 was booked at 7 and counted at 5.
                Assert.Equal("1|PS1|PS1 ITEM|PCS|50|7|5", string.Join("|", Enumerable.Range(0, 7).Select(i => grid[i, 0].Value)));
                // After two rows the serial box has moved on to 3.
                Assert.Equal("3", Ui.Find<TextBox>(form, "txtSNo").Text);
                Ui.Click(form, "btnOk");

                Assert.Contains("RECORD SAVED SUCCESSFULLY", Dialogs.Text);
                var rows = Db.Table("select S_No,Item_Code,Unit,MRP,QOH,Phy_QOH,Help_On,POS_Code,Location,Firm,Session,Date from APOS_Physical_Stock where Item_Code like 'PS%' order by S_No");
                Assert.Equal(2, rows.Rows.Count);
                // Take(11) leaves out Date, which is checked on the next line. Both POS_Code and
                // Location are saved as MAIN.
                Assert.Equal("1|PS1|PCS|50|7|5|Item|MAIN|MAIN|DEMO STORE|2026-2027", string.Join("|", rows.Rows[0].ItemArray.Take(11)));
                Assert.Equal(new DateTime(2025, 6, 10), (DateTime)rows.Rows[0]["Date"]);
                // PS1 goes from 7/7/7 to 5/7/5, and PS2 from 4/4/4 to 3/3/3, as these two
                // assertions require.
                Assert.Equal("5/7/5", Stock("PS1"));
                Assert.Equal("3/3/3", Stock("PS2"));
                // The grid is emptied after a successful post.
                Assert.Equal(0, grid.Rows.Count);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        /// <summary>
        /// ItemMaster (from the main menu) gives the item a second MRP, so Enter on the item code
        /// opens MRPLIST; the count is recorded and posted at the MRP picked there.
        /// </summary>
        [Fact]
        public void AnItemWithASecondMrpIsCountedAtTheMrpPickedInTheMrpList()
        {
            // Item 92 starts with one rate row at MRP 50; ItemMaster below adds a second at 60.
            Clean();
            Item("92", "GENERAL", "7", "2", "50");
            // The rest of what ItemMaster's save writes, which its modify needs.
            Db.Exec("update APOS_Item_Master set Item_Group='GENERAL',Purchase_Cost='40',Rate='45',Tax='NT',Tax_Type='N-NonTaxable',Purchase_Tax='NT',Active='Y' where Item_Code='92'");
            // Saving item 92 in ItemMaster with MRP 60 is what gives it two MRPs, so the item code
            // look-up below opens MRPLIST instead of filling the line directly.
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                Ui.Set(im, "txtICode", "92");
                Ui.Set(im, "txtMRP", "60");
                Ui.Click(im, "btnSave");
                Assert.Contains("ITEM SAVED SUCCESSFULLY", Dialogs.Text);
                im.Close();

                Physical_Stock form = Open(login);
                Ui.Find<ComboBox>(form, "cmbSCode").SelectedIndex = 0;
                TextBox box = Ui.Find<TextBox>(form, "txtCode");
                box.Focus();
                box.Text = "92";
                Ui.Key(form, Keys.Return);
                MRPLIST list = Ui.Open<MRPLIST>();
                Assert.True(list != null, "no MRP list opened: " + Dialogs.Text);
                // The stock form stays disabled while MRPLIST is open and is enabled again once it
                // closes.
                Assert.False(form.Enabled);
                // Escape picks none: the MRP stays the stock row's, ItemMaster's new one.
                Ui.Key(list, Keys.Escape);
                Assert.Empty(Application.OpenForms.OfType<MRPLIST>());
                Assert.True(form.Enabled);
                // After Escape, the MRP box keeps 60, the value already on the line.
                Assert.Equal("60", Ui.Find<TextBox>(form, "txtMRP").Text);

                // Enter on the code box a second time opens the list again, this time to pick an
                // MRP.
                box.Focus();
                Ui.Key(form, Keys.Return);
                list = Ui.Open<MRPLIST>();
                DataGridView mrps = Ui.Find<DataGridView>(list, "dgvMRP");
                // Both MRPs are listed. They are sorted here so the check does not depend on the
                // grid's row order.
                Assert.Equal(new[] { "50", "60" }, mrps.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).OrderBy(v => v));
                // Makes the MRP 50 row current, as a user's selection does, before Select.
                mrps.CurrentCell = mrps.Rows.Cast<DataGridViewRow>().First(r => "50".Equals(r.Cells[0].Value)).Cells[0];
                Ui.Click(list, "btnSelect");
                Assert.Empty(Application.OpenForms.OfType<MRPLIST>());
                Assert.Equal("50", Ui.Find<TextBox>(form, "txtMRP").Text);
                // The count of 4 is entered against MRP 50.
                Ui.Find<NumericUpDown>(form, "numericUpDown2").Value = 4;
                Ui.Click(form, "btnAdd");
                Ui.Click(form, "btnOk");

                Assert.Contains("RECORD SAVED SUCCESSFULLY", Dialogs.Text);
                var rows = Db.Table("select * from APOS_Physical_Stock where Item_Code='92'");
                // Every column except Date and Time is compared by name; those two are checked on
                // the next lines.
                Assert.Equal("Firm=DEMO STORE|Help_On=Item|Item_Code=92|Item_Description=92 ITEM|Location=MAIN|MRP=50|Phy_QOH=4|POS_Code=MAIN|QOH=7|S_No=1|Session=2026-2027|Unit=PCS",
                    string.Join("|", rows.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Date" && c.ColumnName != "Time").Select(c => c.ColumnName + "=" + rows.Rows[0][c])));
                Assert.Equal(new DateTime(2025, 6, 10), (DateTime)rows.Rows[0]["Date"]);
                // Time is stored as hh:mm:ss text.
                Assert.Matches("^[0-9]{2}:[0-9]{2}:[0-9]{2}$", (string)rows.Rows[0]["Time"]);
                // QOH and the rate row become 4, and FQOH goes from 7 to 6.
                Assert.Equal("4/6/4", Stock("92"));
                // Only the MRP 50 batch takes the count of 4; the MRP 60 batch is set to 0.
                Assert.Equal(new[] { "50:4", "60:0" }, Db.Table("select MRP,QOH from APOS_TempRate where Item_Code='92' order by MRP").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        /// <summary>
        /// Covers refused entries, a repeated code, and a post that is cancelled after saving.
        /// </summary>
        [Fact]
        public void UnknownCodesAreRefusedARepeatedCodeUpdatesItsRowAndACancelledPostKeepsTheStock()
        {
            Clean();
            Item("PS1", "GENERAL", "7", "2", "50");
            Login login = Start.LogIn();
            try
            {
                Physical_Stock form = Open(login);
                // No mode chosen: refused with a tooltip.
                Ui.Set(form, "txtCode", "PS1");
                Ui.Click(form, "btnAdd");
                DataGridView grid = Ui.Find<DataGridView>(form, "dgvPHYSTOCK");
                Assert.Equal(0, grid.Rows.Count);

                Ui.Find<ComboBox>(form, "cmbSCode").SelectedIndex = 0;
                // An unknown code shows a message and adds no row.
                Count(form, "PSNONE", 1);
                Assert.Equal("Item Code not found", Dialogs.Text);
                Assert.Equal(0, grid.Rows.Count);

                Count(form, "PS1", 5);
                // The second count of PS1 asks whether to update. The default answer accepts, so
                // there is still one row, and its count (column 6) becomes 6.
                Count(form, "PS1", 6);
                Assert.Contains("Item Code Already Exist. Do You want to Update ?", Dialogs.Text);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("6", grid[6, 0].Value);

                // Cancel answers the question that btnOk asks after saving.
                Dialogs.Answer = DialogResult.Cancel;
                Ui.Click(form, "btnOk");
                // The count row is saved with 6, but the stock stays at 7/7/7 because posting was
                // cancelled.
                Assert.Equal("6", Db.Scalar("select Phy_QOH from APOS_Physical_Stock where Item_Code='PS1'"));
                Assert.Equal("7/7/7", Stock("PS1"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        /// <summary>
        /// Category and All list the items with their MRP and stock; the count rows keep them, and
        /// the posting sets each item's stock and its batch at that MRP to nought.
        /// </summary>
        [Fact]
        public void ACategoryOrAllItemsCountRecordsEachItemsMrpAndStockAndPostsNoughtToItsStockAndBatch()
        {
            // Covers Category and All modes, which fill the grid themselves and save an empty
            // count.
            Clean();
            // Links the PSCAT description to a category row, so that PSCAT can be chosen in
            // cmbCategory.
            Db.Exec("insert into APOS_Item_Category_Master(Item_Code,Item_Description) values('PSC','PSCAT')");
            Item("PS1", "PSCAT", "7", "2", "50");
            Item("PS2", "PSCAT", "4", "0", "30");
            // PS3 is in another category, which shows the category count leaves it alone.
            Item("PS3", "GENERAL", "9", "0", "20");
            Login login = Start.LogIn();
            try
            {
                Physical_Stock form = Open(login);
                // Index 1 is Category mode; choosing PSCAT fills the grid with serial, code,
                // description, unit, MRP and book QOH.
                Ui.Find<ComboBox>(form, "cmbSCode").SelectedIndex = 1;
                Ui.Set(form, "cmbCategory", "PSCAT");
                DataGridView grid = Ui.Find<DataGridView>(form, "dgvPHYSTOCK");
                Assert.Equal(new[] { "1|PS1|PS1 ITEM|PCS|50|7", "2|PS2|PS2 ITEM|PCS|30|4" }, grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", Enumerable.Range(0, 6).Select(i => r.Cells[i].Value))));
                Ui.Click(form, "btnOk");

                Assert.Contains("RECORD SAVED SUCCESSFULLY", Dialogs.Text);
                var rows = Db.Table("select S_No,Item_Code,Item_Description,Unit,MRP,QOH,Phy_QOH,Help_On,POS_Code,Location,Firm,Session,Date,Time from APOS_Physical_Stock where Item_Code like 'PS%' order by Item_Code");
                // Phy_QOH is empty, and Help_On records Category as the mode.
                Assert.Equal(new[] { "1|PS1|PS1 ITEM|PCS|50|7||Category|MAIN|MAIN|DEMO STORE|2026-2027", "2|PS2|PS2 ITEM|PCS|30|4||Category|MAIN|MAIN|DEMO STORE|2026-2027" },
                    rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Take(12))));
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(new DateTime(2025, 6, 10), (DateTime)r["Date"]));
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Matches("^[0-9]{2}:[0-9]{2}:[0-9]{2}$", (string)r["Time"]));
                // The empty count posts as 0 to QOH and the rate row, while FQOH keeps 7 for PS1
                // and 4 for PS2. PS3 stays 9/9/9.
                Assert.Equal("0/7/0", Stock("PS1"));
                Assert.Equal("0/4/0", Stock("PS2"));
                Assert.Equal("9/9/9", Stock("PS3"));

                // Index 2 is All mode; the grid must hold exactly these three items.
                Ui.Find<ComboBox>(form, "cmbSCode").SelectedIndex = 2;
                Assert.Equal(new[] { "PS1|50|7", "PS2|30|4", "PS3|20|9" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[4].Value + "|" + r.Cells[5].Value).OrderBy(v => v));
                Ui.Click(form, "btnOk");
                // PS3 is saved with an empty count and Help_On "All".
                Assert.Equal("PS3|PS3 ITEM|PCS|20|9||All", string.Join("|", Db.Table("select Item_Code,Item_Description,Unit,MRP,QOH,Phy_QOH,Help_On from APOS_Physical_Stock where Item_Code='PS3'").Rows[0].ItemArray));
                // The All post sets PS3 to 0 in QOH and the rate row and keeps FQOH at 9.
                Assert.Equal("0/9/0", Stock("PS3"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}
