/*
 * Exercises the Import Menu Items screen's three buttons against a fresh temporary folder. The
 * blank-format button writes BlankFormat.xlsx, which the test fills like a user and saves as
 * Items.xlsx. The button named btnExport loads that file into the item master, temp rate and
 * purchase tables. The button named btnImport writes the stored items back out to Import.xlsx.
 * Spreadsheets are read and written with EPPlus, and table rows are flattened to pipe-joined
 * strings for comparison. A second test checks that writing Import.xlsx is refused before any
 * blank format exists.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Import Menu Items: BLANK FORMAT writes the Inventory template BlankFormat.xlsx with EPPlus,
    /// IMPORT reads a filled copy back through System.Data.OleDb (the Excel provider's stand-in),
    /// and EXPORT fills a copy of the template, Import.xlsx, with the items and their rates. The
    /// folder box is joined to the file names with a backslash, as the code does.
    /// </summary>
    public class ImportMenuItemsTests
    {
        /// <summary>
        /// Uses the same dd/MM/yyyy form that Row prints DateTime columns in, so dates stamped
        /// during the import compare as text. This is read once per test class load.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("dd/MM/yyyy");

        static string File(string folder, string name)
        {
            // Joins with a literal backslash instead of Path.Combine, giving the same path string
            // the screen builds from its folder box. FullName turns a relative folder into an
            // absolute one.
            return new DirectoryInfo(folder).FullName + @"\" + name;
        }

        /// <summary>
        /// Removes each file the tests can produce, then the folder recursively with anything else
        /// left in it.
        /// </summary>
        static void Clean(string folder)
        {
            foreach (string name in new[] { "BlankFormat.xlsx", "Items.xlsx", "Import.xlsx" })
            {
                System.IO.File.Delete(File(folder, name));
            }
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The columns of the item's row in that table, joined by |, dates as the program writes them.</summary>
        static string Row(string table, string columns, string code)
        {
            // The item code is passed as a parameter, while the table and column list are
            // concatenated in. Exactly one row must match, so a missing or duplicated import fails
            // here.
            DataTable t = Db.Table("select " + columns + " from " + table + " where Item_Code=@c", "@c", code);
            Assert.Equal(1, t.Rows.Count);
            // DateTime values print as dd/MM/yyyy and everything else goes through
            // Convert.ToString. A value of 12.5 becomes "12.5", and a database null becomes an
            // empty string.
            return string.Join("|", t.Rows[0].ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : Convert.ToString(v)));
        }

        [Fact]
        public void TwoItemsFilledIntoTheBlankFormatAreImportedAndExportedUnderTheirHeadings()
        {
            // The GUID suffix keeps repeated or concurrent runs from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "tE_menu_" + Guid.NewGuid().ToString("N"));
            // The headings give the template's column order, and each items row lists its values
            // in that same order.
            string[] headings = { "Item Code", "Item Description", "Short Code", "Alias Name", "Item Category", "Item Group", "Brand", "UOM", "Size", "BarCode", "EAN Code", "MRP", "Purchase Rate", "Purchase Tax", "Opening Balance", "Free Qty", "First Rate", "Second Rate", "Third Rate", "Tax", "POS Code" };
            // Codes as text, amounts and quantities as numbers, as Excel keeps what a user types.
            object[][] items =
            {
                new object[] { "IMI1", "IMI ONE", "IS1", "IMI ALIAS", "GENERAL", "GENERAL", "IMBRAND", "PCS", "XL", "IMBAR1", "8901234500011", 60, 40, "NT", 12, 2, 55, 54, 53, "NT", "POS1" },
                new object[] { "IMI2", "IMI TWO", "IS2", "IMI OTHER", "GENERAL", "GENERAL", "IMBRAND", "PCS", "M", "IMBAR2", "8901234500028", 12.5, 9.75, "VAT5", 7.5, 0.5, 12, 11.5, 11, "NT", "POS1" },
            };
            // Seeds the brand both items name before the import. The finally block deletes it
            // again.
            Db.Exec("insert into APOS_Brand(Brand_Description) values('IMBRAND')");
            Login login = Start.LogIn();
            try
            {
                ImportMenuItems form = Start.Menu<ImportMenuItems>(login, "importMenuItemsToolStripMenuItem");
                // Checks the folder box's default before it is replaced by the temporary folder.
                Assert.Equal(@"D:\MenuItems", Ui.Find<System.Windows.Forms.TextBox>(form, "textBox1").Text);
                Ui.Set(form, "textBox1", folder);
                Ui.Click(form, "btnBlank");
                Assert.Equal("Blank Format created Successfully", Dialogs.Text);
                // The user fills the blank format under its headings and saves it as Items.xlsx.
                using (ExcelPackage blank = new ExcelPackage(new FileInfo(File(folder, "BlankFormat.xlsx"))))
                {
                    ExcelWorksheet sheet = blank.Workbook.Worksheets["Inventory"];
                    Assert.NotNull(sheet);
                    // Compares the heading cells across the whole used range, so an extra or
                    // misplaced column fails. A used range ending at row 1 means the template
                    // holds headings only.
                    Assert.Equal(string.Join("|", headings), string.Join("|", Enumerable.Range(1, sheet.Dimension.End.Column).Select(c => sheet.Cells[1, c].Text)));
                    Assert.Equal(1, sheet.Dimension.End.Row);
                    for (int r = 0; r < items.Length; r++)
                    {
                        for (int c = 0; c < headings.Length; c++)
                        {
                            // Sheet cells are 1-based and row 1 holds the headings, so item index
                            // 0 lands in row 2 and value index 0 in column 1.
                            sheet.Cells[r + 2, c + 1].Value = items[r][c];
                        }
                    }
                    // Saving under another name leaves BlankFormat.xlsx unchanged for the later
                    // export.
                    blank.SaveAs(new FileInfo(File(folder, "Items.xlsx")));
                }

                Ui.Set(form, "textBox1", File(folder, "Items.xlsx"));
                // Clearing the seen dialogs makes Dialogs.Text reflect only the message from this
                // click.
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnExport");
                Assert.Equal("Menu Items Import Successfully", Dialogs.Text);
                // These column lists fix the order of the pipe-joined values in the expected
                // strings below.
                string master = "Item_Code,Description,Short_Code,Alias_Name,Item_Category,Item_Group,Brand,UOM,MRP,EANCode,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,Rate,Purchase_Tax,Tax,QOH,Free_Qty,FQOH,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Tax_Type,POS_Code,Expire,Effect_From,Expiry_Date,Active,Size,Firm";
                string rate = "Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm";
                string purchase = "Item_Code,Item_Description,Category,Item_Group,UOM,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,Location,Firm";
                // BarCode_Print is the barcode wrapped in asterisks, and Rate takes the First
                // Rate. QOH and FQOH are 0 here, and both date columns hold today.
                Assert.Equal("IMI1|IMI ONE|IS1|IMI ALIAS|GENERAL|GENERAL|IMBRAND|PCS|60|8901234500011|IMBAR1|*IMBAR1*|40|12|55|NT|NT|0|2|0|0|0|0|0|NT-NonTaxable|POS1|N|" + Today + "|" + Today + "|Y|XL|DEMO STORE", Row("APOS_Item_Master", master, "IMI1"));
                // Tax_Type follows the Purchase Tax column: NT gives NT-NonTaxable and VAT5 gives
                // T-Taxable, although Tax is NT for both items.
                Assert.Equal("IMI2|IMI TWO|IS2|IMI OTHER|GENERAL|GENERAL|IMBRAND|PCS|12.5|8901234500028|IMBAR2|*IMBAR2*|9.75|7.5|12|VAT5|NT|0|0.5|0|0|0|0|0|T-Taxable|POS1|N|" + Today + "|" + Today + "|Y|M|DEMO STORE", Row("APOS_Item_Master", master, "IMI2"));
                // In the temp rate table, QOH equals the opening balance (12 gives 12), and
                // Location MAIN comes from the logged-in state.
                Assert.Equal("IMI1|IMI ONE|60|55|54|53|12|12|2|" + Today + "|40|POS1|MAIN|DEMO STORE", Row("APOS_TempRate", rate, "IMI1"));
                Assert.Equal("IMI2|IMI TWO|12.5|12|11.5|11|7.5|7.5|0.5|" + Today + "|9.75|POS1|MAIN|DEMO STORE", Row("APOS_TempRate", rate, "IMI2"));
                // In the purchase table, FQOH is the opening balance plus the free quantity: 12 +
                // 2 = 14 here, and 7.5 + 0.5 = 8 for IMI2.
                Assert.Equal("IMI1|IMI ONE|GENERAL|GENERAL|PCS|IMBAR1|*IMBAR1*|40|12|12|2|14|N|" + Today + "|0|0|0|0|60|P - Percentage|MAIN|DEMO STORE", Row("APOS_PurchaseMaster", purchase, "IMI1"));
                Assert.Equal("IMI2|IMI TWO|GENERAL|GENERAL|PCS|IMBAR2|*IMBAR2*|9.75|7.5|7.5|0.5|8|N|" + Today + "|0|0|0|0|12.5|P - Percentage|MAIN|DEMO STORE", Row("APOS_PurchaseMaster", purchase, "IMI2"));

                // The box goes back to the folder, because Import.xlsx is written next to the
                // template there.
                Ui.Set(form, "textBox1", folder);
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnImport");
                Assert.Equal("Data Exported successfully", Dialogs.Text);
                using (ExcelPackage export = new ExcelPackage(new FileInfo(File(folder, "Import.xlsx"))))
                {
                    // Takes the sheet by position, then checks that it carries the template's
                    // name.
                    ExcelWorksheet sheet = export.Workbook.Worksheets[1];
                    Assert.Equal("Inventory", sheet.Name);
                    Assert.Equal(string.Join("|", headings), string.Join("|", Enumerable.Range(1, headings.Length).Select(c => sheet.Cells[1, c].Text)));
                    foreach (object[] item in items)
                    {
                        // Rows are found by item code rather than assumed order. The range covers
                        // rows 2 to the last used row, and Single fails if a code appears twice or
                        // not at all.
                        int row = Enumerable.Range(2, sheet.Dimension.End.Row - 1).Single(r => sheet.Cells[r, 1].Text == (string)item[0]);
                        // Each typed value joins by its ToString, so an exported number must show
                        // exactly as typed: 60 as "60", 9.75 as "9.75".
                        Assert.Equal(string.Join("|", item), string.Join("|", Enumerable.Range(1, sheet.Dimension.End.Column).Select(c => sheet.Cells[row, c].Text)));
                    }
                }
            }
            finally
            {
                Start.Stop(login);
                foreach (string table in new[] { "APOS_Item_Master", "APOS_TempRate", "APOS_PurchaseMaster" })
                {
                    // Deletes both codes from every table the import writes to.
                    Db.Exec("delete from " + table + " where Item_Code in ('IMI1','IMI2')");
                }
                Db.Exec("delete from APOS_Brand where Brand_Description='IMBRAND'");
                Clean(folder);
            }
        }

        [Fact]
        public void AnExportBeforeABlankFormatIsRefused()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tE_menu_" + Guid.NewGuid().ToString("N"));
            Login login = Start.LogIn();
            try
            {
                ImportMenuItems form = Start.Menu<ImportMenuItems>(login, "importMenuItemsToolStripMenuItem");
                Ui.Set(form, "textBox1", folder);
                // The folder is never given a blank format, so the click must stop at the check
                // for the template.
                Ui.Click(form, "btnImport");
                // The refusal is two lines joined by Environment.NewLine, and no Import.xlsx may
                // appear.
                Assert.Equal("First click on a Blank Format then click on Import" + Environment.NewLine + "Please first create a blank format", Dialogs.Text);
                Assert.False(System.IO.File.Exists(File(folder, "Import.xlsx")));
            }
            finally
            {
                Start.Stop(login);
                Clean(folder);
            }
        }
    }
}
