using System;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Import Menu Items: BLANK FORMAT writes the Inventory template BlankFormat.xlsx with EPPlus,
    /// and EXPORT fills a copy of it, Import.xlsx, with the items and their rates. (IMPORT reads the
    /// sheet through System.Data.OleDb, which Mono does not have; it is not tested.) The folder box
    /// is joined to the file names with a backslash, as the code does.
    /// </summary>
    public class ImportMenuItemsTests
    {
        static string File(string folder, string name)
        {
            return new DirectoryInfo(folder).FullName + @"\" + name;
        }

        static void Clean(string folder)
        {
            foreach (string name in new[] { "BlankFormat.xlsx", "Import.xlsx" })
            {
                System.IO.File.Delete(File(folder, name));
            }
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheBlankFormatHasTheInventoryHeadingsAndTheExportFillsACopyWithTheItems()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tE_menu_" + Guid.NewGuid().ToString("N"));
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Short_Code,Alias_Name,Item_Category,Item_Group,Brand,Size,UOM,BarCode,MRP,Purchase_Cost,Purchase_Tax,Opening_Balance,Tax,POS_Code,Firm) values('IMI1','IMI ONE','IS1','IMI ALIAS','GENERAL','GENERAL','IMBRAND','XL','PCS','IMBAR1','60','40','NT','12','NT','POS1','DEMO STORE')");
            Db.Exec("insert into APOS_TempRate(Item_Code,Item_Description,POS_Code,Location,Firm,Rate_F,Rate_S,Rate_T) values('IMI1','IMI ONE','POS1','MAIN','DEMO STORE','55','54','53')");
            Login login = Start.LogIn();
            try
            {
                ImportMenuItems form = Start.Menu<ImportMenuItems>(login, "importMenuItemsToolStripMenuItem");
                Assert.Equal(@"D:\MenuItems", Ui.Find<System.Windows.Forms.TextBox>(form, "textBox1").Text);
                Ui.Set(form, "textBox1", folder);
                Ui.Click(form, "btnBlank");
                Assert.Equal("Blank Format created Successfully", Dialogs.Text);
                using (ExcelPackage blank = new ExcelPackage(new FileInfo(File(folder, "BlankFormat.xlsx"))))
                {
                    ExcelWorksheet sheet = blank.Workbook.Worksheets["Inventory"];
                    Assert.NotNull(sheet);
                    Assert.Equal("Item Code", sheet.Cells[1, 1].Text);
                    Assert.Equal("MRP", sheet.Cells[1, 11].Text);
                    Assert.Equal("POS Code", sheet.Cells[1, 20].Text);
                    Assert.Equal(1, sheet.Dimension.End.Row);
                }

                Dialogs.Seen.Clear();
                Ui.Click(form, "btnImport");
                Assert.Equal("Data Exported successfully", Dialogs.Text);
                using (ExcelPackage export = new ExcelPackage(new FileInfo(File(folder, "Import.xlsx"))))
                {
                    ExcelWorksheet sheet = export.Workbook.Worksheets[1];
                    Assert.Equal("Inventory", sheet.Name);
                    Assert.Equal("Item Code", sheet.Cells[1, 1].Text);
                    int row = Enumerable.Range(2, sheet.Dimension.End.Row - 1).Single(r => sheet.Cells[r, 1].Text == "IMI1");
                    // The columns whose values stand under their own headings.
                    Assert.Equal("IMI1|IMI ONE|IS1|IMI ALIAS|GENERAL|GENERAL|IMBRAND", string.Join("|", Enumerable.Range(1, 7).Select(c => sheet.Cells[row, c].Text)));
                    Assert.Equal("IMBAR1|60|40|NT|12", string.Join("|", Enumerable.Range(10, 5).Select(c => sheet.Cells[row, c].Text)));
                }
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_Item_Master where Item_Code='IMI1'");
                Db.Exec("delete from APOS_TempRate where Item_Code='IMI1'");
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
                Ui.Click(form, "btnImport");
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
