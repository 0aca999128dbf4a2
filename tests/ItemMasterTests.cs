/*
 * Drives the item master form end to end against the shared database. Each test first clears its
 * item codes and seeds rows straight into the tables with Seed. It then logs in through Start,
 * opens the form from its menu item and works its controls through Ui. Results are read back from
 * the form, from the messages captured in Dialogs, or from the tables. Every test removes its own
 * rows twice: once before it starts, so rows left by an aborted run cannot change the outcome, and
 * again in a finally block after Start.Stop ends the session.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The item master, opened from the main window's Create Item menu: save a new item, find it
    /// by its code, modify and delete it, and the reorder alert. The codes are numbers (the save
    /// takes no code above the item-code counter, 101 in the seed), 81 to 89 here.
    /// </summary>
    public class ItemMasterTests
    {
        /// <summary>
        /// Written into every seeded row. The list test relies on rows of another firm staying
        /// hidden, so seeded items must carry this value for the form to show them.
        /// </summary>
        const string Firm = "DEMO STORE";

        /// <summary>An item as ItemMaster's save writes it: the master row for POS1, its stock row at MAIN and its rate row.</summary>
        static void Seed(string code, string desc, string mrp, string reorder = "", string fqoh = "10")
        {
            // The print barcode is the code wrapped in asterisks, so code 81 gives *81*. The
            // single fqoh value fills QOH, Opening_Balance and FQOH alike, so a seeded item opens
            // and stands at the same count.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm) values(@c,'','GENERAL',@d,'NT','N-NonTaxable','','GENERAL','40',@m,'','PCS',@c,@bp,'','',@r,'','','N','N','N',@q,@q,'N','N','','O','Y','2026-12-14','POS1','NT','45','2026-12-14','N','0','','',@q,'','0',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@bp", "*" + code + "*", "@r", reorder, "@q", fqoh, "@f", Firm);
            // The stock row is placed at location MAIN and carries the same reorder level as the
            // master row. The alert test passes both reorder and fqoh so that level and stock can
            // be compared.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,IType,Location,Firm) values(@c,@d,'','','GENERAL','GENERAL','','PCS',@c,@bp,'NT','40',@q,@q,'0',@q,'N','2026-12-14','',@r,'','',@m,'P - Percentage','','MAIN',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@bp", "*" + code + "*", "@r", reorder, "@q", fqoh, "@f", Firm);
            // Rate_F is fixed at 45 and the other two rates at 0; the load test expects that 45
            // back in txtRate.
            Db.Exec("insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm) values(@c,@d,@m,'45','0','0',@q,@q,'0','2026-12-14','40','POS1','MAIN',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@q", fqoh, "@f", Firm);
        }

        /// <summary>
        /// Deletes each code from the three tables Seed writes and also from APOS_Billing, so the
        /// bill line added by the sold-item test goes too. A code with no rows simply deletes
        /// nothing.
        /// </summary>
        static void Remove(params string[] codes)
        {
            foreach (string code in codes)
            {
                foreach (string table in new[] { "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate", "APOS_Billing" })
                {
                    // The table name is joined into the SQL text and taken only from the fixed
                    // array above; the code goes in as a parameter.
                    Db.Exec("delete from " + table + " where Item_Code=@c", "@c", code);
                }
            }
        }

        static int Rows(string table, string code)
        {
            // Scalar gives back an object, so the count is converted before the refusal tests
            // compare it with 0 to prove nothing was written.
            return Convert.ToInt32(Db.Scalar("select count(*) from " + table + " where Item_Code=@c", "@c", code));
        }

        /// <summary>
        /// Sets every field a save needs, so each refusal test can change just the code or the
        /// description and reach the check it targets.
        /// </summary>
        static void Fill(ItemMaster im, string code, string desc, string mrp)
        {
            Ui.Set(im, "txtICode", code);
            Ui.Set(im, "txtDescription", desc);
            Ui.Set(im, "cmbIGroup", "GENERAL");
            Ui.Set(im, "cmbICategory", "GENERAL");
            Ui.Set(im, "cmbUOM", "PCS");
            Ui.Set(im, "txtMRP", mrp);
            Ui.Set(im, "txtPCost", "40");
            Ui.Set(im, "txtRate", "45");
            Ui.Set(im, "txtOpnBal", "10");
            // Index 0 is the choice the save test later reads back as NT and N-NonTaxable.
            Ui.Find<ComboBox>(im, "cmbPurcTax").SelectedIndex = 0;
            Ui.Find<CheckBox>(im, "chkActive").Checked = true;
        }

        [Fact]
        public void SaveWritesTheItemItsStockAtTheLocationOfThePosAndItsRate()
        {
            // Clearing first keeps a leftover row from turning this save into an update, which
            // would ask a question instead.
            Remove("81");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                // A freshly opened form shows the counter's next code; 81 is typed over it and is
                // accepted because it is not above that counter.
                Assert.Equal("101", Ui.Find<TextBox>(im, "txtICode").Text);
                Fill(im, "81", "IM SOAP", "50");
                Ui.Click(im, "btnSave");

                Assert.Contains("ITEM SAVED SUCCESSFULLY", Dialogs.Text);
                // Single fails if the save wrote no master row or more than one.
                var item = Db.Table("select * from APOS_Item_Master where Item_Code='81'").Rows.Cast<DataRow>().Single();
                Assert.Equal("IM SOAP", item["Description"]);
                Assert.Equal("POS1", item["POS_Code"]);
                Assert.Equal("50", item["MRP"]);
                Assert.Equal("45", item["Rate"]);
                Assert.Equal("NT", item["Tax"]);
                Assert.Equal("N-NonTaxable", item["Tax_Type"]);
                Assert.Equal("Y", item["Active"]);
                Assert.Equal("10", item["QOH"]);
                Assert.Equal("*81*", item["BarCode_Print"]);
                // The stock row lands at MAIN while the master row is for POS1, so the location
                // follows the POS rather than anything typed on the form.
                var stock = Db.Table("select * from APOS_PurchaseMaster where Item_Code='81'").Rows.Cast<DataRow>().Single();
                Assert.Equal("MAIN", stock["Location"]);
                Assert.Equal("10", stock["QOH"]);
                Assert.Equal("50", stock["MRP"]);
                var rate = Db.Table("select * from APOS_TempRate where Item_Code='81'").Rows.Cast<DataRow>().Single();
                Assert.Equal("MAIN", rate["Location"]);
                Assert.Equal("50", rate["MRP"]);
                Assert.Equal("45", rate["Rate_F"]);
            }
            finally
            {
                Start.Stop(login);
                Remove("81");
            }
        }

        [Fact]
        public void SaveRefusesAnEmptyDescriptionACodeAboveTheCounterAndADescriptionOfAnotherItem()
        {
            // 102 is cleared as well because it is the code meant to be refused as above the
            // counter.
            Remove("82", "83", "102");
            Seed("82", "IM TAKEN", "50");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                // Each refusal is checked by row count as well as by message, so a save that
                // warned and still wrote would fail.
                Fill(im, "83", "", "50");
                Ui.Click(im, "btnSave");
                Assert.Equal("Please Enter Description", Ui.Tip(im));
                Assert.Equal(0, Rows("APOS_Item_Master", "83"));

                // The description here is new, so only the code can cause this refusal.
                Fill(im, "102", "IM NEW", "50");
                Ui.Click(im, "btnSave");
                Assert.Equal("You can't enter Item Code bigger than Current Code", Ui.Tip(im));
                Assert.Equal(0, Rows("APOS_Item_Master", "102"));

                // Code 83 is free but its description matches item 82, so this reaches the
                // duplicate-description check rather than the code check.
                Fill(im, "83", "IM TAKEN", "50");
                Ui.Click(im, "btnSave");
                Assert.Contains("Description already exist Please Enter different one", Dialogs.Text);
                Assert.Equal(0, Rows("APOS_Item_Master", "83"));
                // The captured text covers all three attempts, so no save message may appear
                // anywhere in it.
                Assert.DoesNotContain("ITEM SAVED", Dialogs.Text);
            }
            finally
            {
                Start.Stop(login);
                Remove("82", "83", "102");
            }
        }

        [Fact]
        public void TheItemListKeepsToTheFirmAndListsACodeWithoutADigit()
        {
            Remove("89", "IMX");
            // An imported code of letters only, and an item of another firm that shares the database.
            Seed("IMX", "IM LIST LETTERS", "50");
            // Only the columns the list needs are set; the firm differs, so the row must stay out
            // of the grid.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm) values('89','IM LIST OTHER','POS1','OTHER FIRM')");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                DataGridView grid = Ui.Find<DataGridView>(im, "dataGridView1");
                // Re-read on each call, because the grid is refilled when the description filter
                // changes.
                Func<string[]> codes = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Item_Code"].Value)).ToArray();
                Assert.Contains("IMX", codes());
                Assert.DoesNotContain("89", codes());

                // Typing a description filters the list. IM LIST matches only IMX among this
                // firm's seeded items, so the exact one-element array also proves that the other
                // firm's item stays out.
                Ui.Set(im, "txtDescription", "IM LIST");
                Assert.Equal(new[] { "IMX" }, codes());
            }
            finally
            {
                Start.Stop(login);
                Remove("89", "IMX");
            }
        }

        [Fact]
        public void TypingACodeFillsTheFormWithTheSavedItem()
        {
            Remove("84");
            Seed("84", "IM RICE", "60");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                // Setting the code alone loads the item; no button is pressed.
                Ui.Set(im, "txtICode", "84");

                // A failed lookup would surface as an error message rather than an exception, so
                // the messages are checked before the fields.
                Assert.DoesNotContain("RunTime Error", Dialogs.Text);
                Assert.Equal("IM RICE", Ui.Find<TextBox>(im, "txtDescription").Text);
                Assert.Equal("60", Ui.Find<TextBox>(im, "txtMRP").Text);
                Assert.Equal("40", Ui.Find<TextBox>(im, "txtPCost").Text);
                Assert.Equal("45", Ui.Find<TextBox>(im, "txtRate").Text);
                Assert.Equal("GENERAL", Ui.Find<ComboBox>(im, "cmbIGroup").Text);
                Assert.Equal("PCS", Ui.Find<ComboBox>(im, "cmbUOM").Text);
                Assert.Equal("NT", Ui.Find<ComboBox>(im, "cmbPurcTax").Text);
                Assert.True(Ui.Find<CheckBox>(im, "chkActive").Checked);
                // Only the date part is compared, since the picker's value can carry a time of
                // day.
                Assert.Equal(new DateTime(2026, 12, 14), Ui.Find<DateTimePicker>(im, "dateTimePicker1").Value.Date);
            }
            finally
            {
                Start.Stop(login);
                Remove("84");
            }
        }

        [Fact]
        public void TypingACodeShowsEachOutletsRateInItsOwnRow()
        {
            Remove("80");
            Seed("80", "IM OIL", "60");
            // A second master row for the same code, under POS2 with rate 55 and Active N; the
            // grid should show it beside POS1's rate 45.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Item_Category,Purchase_Cost,MRP,UOM,BarCode,Opening_Balance,QOH,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,FQOH,Firm) values('80','','GENERAL','IM OIL','NT','N-NonTaxable','GENERAL','40','60','PCS','80','10','10','N','2026-12-14','POS2','NT','55','2026-12-14','N','10',@f)", "@f", Firm);
            // POS2 has to exist as an outlet of this firm for its rate row to be listed.
            Db.Exec("insert into APOS_SaleInfo(POS_Code,POS_Description,Firm,Company_Code,Company_Name) values('POS2','POS2',@f,'001',@f)", "@f", Firm);
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                Ui.Set(im, "txtICode", "80");

                DataGridView grid = Ui.Find<DataGridView>(im, "dataGridView2");
                // Rows are keyed by the outlet code in the first cell, so grid order does not
                // matter; ToDictionary throws if an outlet appears twice.
                var rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells[0].Value.ToString());
                Assert.Equal("45", rows["POS1"].Cells[1].Value);
                // The fourth cell holds the active flag: Y in the seed shows as true, and N for
                // POS2 shows as false.
                Assert.Equal(true, rows["POS1"].Cells[3].Value);
                Assert.Equal("55", rows["POS2"].Cells[1].Value);
                Assert.Equal(false, rows["POS2"].Cells[3].Value);
            }
            finally
            {
                Start.Stop(login);
                // The extra outlet is removed here because Remove only clears item tables.
                Db.Exec("delete from APOS_SaleInfo where POS_Code='POS2'");
                Remove("80");
            }
        }

        [Fact]
        public void ModifyAsksFirstThenUpdatesTheItemAndKeepsARateRowForEachMrp()
        {
            Remove("85");
            Seed("85", "IM SUGAR", "50");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                Ui.Set(im, "txtICode", "85");
                Ui.Set(im, "txtMRP", "55");

                // Cancelling the update question must leave the stored MRP at 50.
                Dialogs.Answer = DialogResult.Cancel;
                Ui.Click(im, "btnSave");
                Assert.Contains("Item Code Already Exist.Do you want to Update", Dialogs.Text);
                Assert.Equal("50", Db.Scalar("select MRP from APOS_Item_Master where Item_Code='85'"));

                Dialogs.Answer = DialogResult.OK;
                Ui.Click(im, "btnSave");
                Assert.Contains("ITEM SAVED SUCCESSFULLY", Dialogs.Text);
                // Still one master row: the update rewrote the item instead of adding a second
                // one.
                Assert.Equal(1, Rows("APOS_Item_Master", "85"));
                Assert.Equal("55", Db.Scalar("select MRP from APOS_Item_Master where Item_Code='85'"));
                Assert.Equal("55", Db.Scalar("select MRP from APOS_PurchaseMaster where Item_Code='85' and Location='MAIN'"));
                // The rate table gains a row for the new MRP and keeps the row for the old one, so
                // it reads 50 then 55.
                Assert.Equal(new[] { "50", "55" }, Db.Table("select MRP from APOS_TempRate where Item_Code='85' order by MRP").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            }
            finally
            {
                Start.Stop(login);
                Remove("85");
            }
        }

        [Fact]
        public void DeleteRemovesTheItemItsStockAndItsRate()
        {
            Remove("86");
            Seed("86", "IM SALT", "20");
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                Ui.Set(im, "txtICode", "86");
                Ui.Click(im, "btnDel");

                // Both the question and the success message appear, so the confirmation was
                // answered and the delete went through.
                Assert.Contains("Do you want to delete ?", Dialogs.Text);
                Assert.Contains("Item Deleted Successfully", Dialogs.Text);
                Assert.Equal(0, Rows("APOS_Item_Master", "86"));
                Assert.Equal(0, Rows("APOS_PurchaseMaster", "86"));
                Assert.Equal(0, Rows("APOS_TempRate", "86"));
            }
            finally
            {
                Start.Stop(login);
                Remove("86");
            }
        }

        [Fact]
        public void DeleteRefusesAnEmptyCodeAndAnItemThatWasSold()
        {
            Remove("87");
            Seed("87", "IM TEA", "30");
            // A bill line as POSBilling (not in the source) would write it.
            Db.Exec("insert into APOS_Billing(Item_Code,Item_Description,Quantity,POS_Code,Firm) values('87','IM TEA','1','POS1',@f)", "@f", Firm);
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                // An empty code is refused before any lookup of the item.
                Ui.Set(im, "txtICode", "");
                Ui.Click(im, "btnDel");
                Assert.Contains("Item Code Should not Empty", Dialogs.Text);

                Ui.Set(im, "txtICode", "87");
                Ui.Click(im, "btnDel");
                Assert.Contains("You can't delete this Item beacuse it has been sale", Dialogs.Text);
                // The sold-item check comes before the confirmation question, so the question is
                // never shown.
                Assert.DoesNotContain("Do you want to delete ?", Dialogs.Text);
                // The master and stock rows both survive the refused delete.
                Assert.Equal(1, Rows("APOS_Item_Master", "87"));
                Assert.Equal(1, Rows("APOS_PurchaseMaster", "87"));
            }
            finally
            {
                Start.Stop(login);
                Remove("87");
            }
        }

        [Fact]
        public void ReorderAlertListsTheItemsWhoseStockIsBelowTheirReorderLevel()
        {
            Remove("88", "89");
            // Stock 12 over level 5: the two are compared as numbers, not as text ('5' > '12').
            Seed("89", "IM ENOUGH STOCK", "20", "5", "12");
            // The warning is a per-machine attribute that no screen in the source sets.
            Db.Exec("insert into APOS_Attributes(Attributes,Active,Machine_Name) values('Reorder Level Warning','True',@m)", "@m", Environment.MachineName);
            Login login = Start.LogIn();
            try
            {
                ItemMaster im = Start.Menu<ItemMaster>(login, "createItemToolStripMenuItem");
                // With no item below its level the toolbar does not blink.
                Assert.False(Ui.Field<System.Windows.Forms.Timer>(im, "timer1").Enabled);

                // Seeded after the form opens, so this low item can only be found by the query the
                // alert button runs.
                Seed("88", "IM LOW STOCK", "20", "5", "2");
                // Clearing the captured messages keeps earlier dialogs out of the checks below.
                Dialogs.Seen.Clear();
                Ui.Field<ToolStripButton>(im, "toolStripAlert").PerformClick();
                // Lets pending window messages, including any message box the click raised, run
                // before the asserts.
                Application.DoEvents();

                Assert.Contains("IM LOW STOCK", Dialogs.Text);
                // Only stock below its level is listed: 2 under 5 appears, while 12 over 5 does
                // not.
                Assert.DoesNotContain("IM ENOUGH STOCK", Dialogs.Text);
            }
            finally
            {
                Start.Stop(login);
                // The warning row is keyed by this machine's name, so it is removed the same way
                // it was added.
                Db.Exec("delete from APOS_Attributes where Attributes='Reorder Level Warning' and Machine_Name=@m", "@m", Environment.MachineName);
                Remove("88", "89");
            }
        }
    }
}
