/*
 * Tests the change tax structure screen. A save records the change and applies the new structure
 * to the matching items. Seed writes two tax structures, CTS5 and CTS12, and three items all on
 * CTS5: CTS1 in group CTSGRP and category CTSCAT at DEMO STORE, CTS2 in the same group at another
 * firm, and CTS3 in GENERAL. Tax reads back an item's sales and purchase structures together, so
 * the tests can check which items a save reached. Clean runs before and after each test, and each
 * test logs in and stops the login in finally.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Change Tax Structure (Masters menu): the new structure of a group or a category goes into
    /// APOS_ChangeTaxStructure and onto the firm's items of that group or category.
    /// </summary>
    public class ChangeTaxStructureTests
    {
        /// <summary>
        /// Must follow Clean, since the rows are inserted with fixed keys.
        /// </summary>
        static void Seed()
        {
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Factor,TaxOn,STax,Status) values('CTS5','1','CTS5','5','On Value','Extra','A-Active')");
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Factor,TaxOn,STax,Status) values('CTS12','1','CTS12','12','On Value','Extra','A-Active')");
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Item_Group,Category,Location,Firm) values('CTS1','CTS ONE','CTSGRP','CTSCAT','MAIN','DEMO STORE')");
            // One item of the group and the category, one of the group at another firm, one of
            // another group and category.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,Tax,Purchase_Tax,POS_Code,Firm) values('CTS1','CTS ONE','CTSGRP','CTSCAT','CTS5','CTS5','POS1','DEMO STORE')");
            // Same group and category as CTS1 but another firm, so it shows whether a save is
            // limited to the login's firm.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,Tax,Purchase_Tax,POS_Code,Firm) values('CTS2','CTS TWO','CTSGRP','CTSCAT','CTS5','CTS5','POS1','CTS OTHER FIRM')");
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,Tax,Purchase_Tax,POS_Code,Firm) values('CTS3','CTS THREE','GENERAL','GENERAL','CTS5','CTS5','POS1','DEMO STORE')");
        }

        /// <summary>
        /// Removes every CTS-prefixed row, including the change records, which are found by their
        /// old structure.
        /// </summary>
        static void Clean()
        {
            Db.Exec("delete from APOS_Tax_Structure where Tax_Structure_Code like 'CTS%'");
            Db.Exec("delete from APOS_PurchaseMaster where Item_Code like 'CTS%'");
            Db.Exec("delete from APOS_Item_Master where Item_Code like 'CTS%'");
            Db.Exec("delete from APOS_ChangeTaxStructure where Old_TaxStruc like 'CTS%'");
        }

        /// <summary>
        /// Returns "sales/purchase", for example "CTS5/CTS5", so one assertion covers both columns.
        /// </summary>
        static string Tax(string item)
        {
            return Db.Scalar("select Tax from APOS_Item_Master where Item_Code=@c", "@c", item) + "/"
                + Db.Scalar("select Purchase_Tax from APOS_Item_Master where Item_Code=@c", "@c", item);
        }

        /// <summary>
        /// Sets the group or category name, the old structure and the new structure, in that order.
        /// </summary>
        static void Fill(ChangeTaxStructure form, string group, string oldTax, string newTax)
        {
            Ui.Set(form, "cmbGroup", group);
            Ui.Set(form, "cmbOTStruct", oldTax);
            Ui.Set(form, "cmbNTStruct", newTax);
        }

        [Fact]
        public void SavingAGroupRecordsTheChangeAndGivesTheFirmsItemsOfTheGroupTheNewStructure()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ChangeTaxStructure form = Start.Menu<ChangeTaxStructure>(login, "changeItemTaxStructureToolStripMenuItem1");
                Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
                Assert.Equal(DateTime.Today, Ui.Find<DateTimePicker>(form, "dateTimePicker1").Value.Date);
                Fill(form, "CTSGRP", "CTS5", "CTS12");
                Ui.Click(form, "btnSave");

                Assert.Equal("Tax Structure Updated Successfully", Dialogs.Text);
                // The change record is found by its old structure, CTS5.
                var rows = Db.Table("select POS_Code,Group_Code,New_TaxStruc,Effect_Date,Status from APOS_ChangeTaxStructure where Old_TaxStruc='CTS5'");
                Assert.Single(rows.Rows);
                Assert.Equal("POS1|CTSGRP|CTS12|Active", rows.Rows[0]["POS_Code"] + "|" + rows.Rows[0]["Group_Code"] + "|" + rows.Rows[0]["New_TaxStruc"] + "|" + rows.Rows[0]["Status"]);
                Assert.Equal(DateTime.Today, (DateTime)rows.Rows[0]["Effect_Date"]);
                // Only CTS1 matches group, firm and old structure. Both its sales and purchase
                // structures become CTS12.
                Assert.Equal("CTS12/CTS12", Tax("CTS1"));
                // CTS2 is left alone because its firm differs.
                Assert.Equal("CTS5/CTS5", Tax("CTS2"));
                // CTS3 is left alone because its group differs.
                Assert.Equal("CTS5/CTS5", Tax("CTS3"));
                // The group box is cleared after a save.
                Assert.Equal("", Ui.Find<ComboBox>(form, "cmbGroup").Text);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void AnEmptyFieldWritesNothingARepeatedKeyUpdatesTheChangeAndCategoryModeChangesTheCategory()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                ChangeTaxStructure form = Start.Menu<ChangeTaxStructure>(login, "changeItemTaxStructureToolStripMenuItem1");
                // No new structure: refused with a tooltip, nothing written.
                Fill(form, "CTSGRP", "CTS5", "");
                // With the new structure empty, Save shows no dialog, writes no record and leaves
                // CTS1 unchanged.
                Ui.Click(form, "btnSave");
                Assert.Equal("", Dialogs.Text);
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_ChangeTaxStructure where Old_TaxStruc like 'CTS%'")));
                Assert.Equal("CTS5/CTS5", Tax("CTS1"));

                // The same POS, date, group and old structure twice: one record, the last new structure.
                Fill(form, "CTSGRP", "CTS5", "CTS12");
                Ui.Click(form, "btnSave");
                // Same POS, date, group and old structure as the save before, with CTS5 as the new
                // structure.
                Fill(form, "CTSGRP", "CTS5", "CTS5");
                Ui.Click(form, "btnSave");
                var rows = Db.Table("select New_TaxStruc from APOS_ChangeTaxStructure where Old_TaxStruc='CTS5'");
                // The second save updates the first record instead of adding one, so New_TaxStruc
                // ends as CTS5.
                Assert.Single(rows.Rows);
                Assert.Equal("CTS5", rows.Rows[0][0]);
                // CTS1 went to CTS12 with the first save and back to CTS5 with the second.
                Assert.Equal("CTS5/CTS5", Tax("CTS1"));

                // F2 switches to categories: the items of the category change, by Item_Category.
                Ui.Key(form, Keys.F2);
                Assert.True(Ui.Find<RadioButton>(form, "rbtnCATEGORY").Checked);
                Assert.Equal("CATEGORY NAME", Ui.Find<Label>(form, "label5").Text);
                // CTS1 is moved out of CTSGRP, so only a match on Item_Category can reach it.
                Db.Exec("update APOS_Item_Master set Item_Group='GENERAL' where Item_Code='CTS1'");
                Fill(form, "CTSCAT", "CTS5", "CTS12");
                Ui.Click(form, "btnSave");
                Assert.Equal("CTS12/CTS12", Tax("CTS1"));
                Assert.Equal("CTS5/CTS5", Tax("CTS2"));
                Assert.Equal("CTS5/CTS5", Tax("CTS3"));
                // In category mode the category name is stored in Group_Code.
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_ChangeTaxStructure where Group_Code='CTSCAT' and New_TaxStruc='CTS12'")));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}
