/*
 * Exports the GST purchase register as a CSV file and checks what it contains. The test seeds
 * three purchase entries and one supplier. It sets a date range that covers the first two entries,
 * points the path at a fresh temporary folder and clicks Export. It then reads the file back and
 * checks the heading rows, the column titles, one data line per entry line and the final totals
 * row. Setup and cleanup both remove rows by their PE prefix and the PES1 supplier code, so a run
 * that stopped halfway does not change the next run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Import Purchase (PURCHASEEXPORT): the GST purchase register of a location and a date range
    /// goes to PURCHASEEXPORT.csv through the CSV export of the report PURCHASEEXPORTCSV.rpt (its
    /// fields under the program's titles), under the firm's heading rows and over a row of GST and
    /// IGST totals.
    /// </summary>
    public class PURCHASEEXPORTTests
    {
        /// <summary>
        /// Inserts one purchase entry line at MAIN. Reference_No is written twice, so Pur_EntryNo
        /// equals it. The vtValue argument fills both VT_Value and ST_Value, which is why each GST
        /// line later shows the same half-rate under both split columns, for example 2.5 and 2.5
        /// for GST5.
        /// </summary>
        static void Line(string reference, string date, string item, string tax, string calVat, string vtValue, string taxAmt, string amount)
        {
            Db.Exec("insert into APOS_PurchaseEntry(Reference_No,Pur_EntryNo,Location,Date,Session,Firm,Supplier_Code,Supplier_Name,Item_Code,Tax,Cal_Vat,VT_Value,ST_Value,Tax_Amt,Amount) values(@r,@r,'MAIN',Convert(DateTime,@d,103),'2026-2027','DEMO STORE','PES1','PE SUPPLIER',@i,@t,@c,@vt,@vt,@ta,@a)",
                "@r", reference, "@d", date, "@i", item, "@t", tax, "@c", calVat, "@vt", vtValue, "@ta", taxAmt, "@a", amount);
        }

        /// <summary>
        /// Inserts the entry total for one reference, with its round-off value. Each reference
        /// needs exactly one such row, whatever the number of its lines.
        /// </summary>
        static void Total(string reference, string amount, string round)
        {
            Db.Exec("insert into APOS_PETotal(Reference_No,Location,Session,Firm,Amount,Round_Value) values(@r,'MAIN','2026-2027','DEMO STORE',@a,@ro)", "@r", reference, "@a", amount, "@ro", round);
        }

        /// <summary>
        /// Deletes everything the test seeds. It runs both before and after the test, so rows left
        /// by an interrupted run are cleared first.
        /// </summary>
        static void Clean()
        {
            Db.Exec("delete from APOS_PurchaseEntry where Reference_No like 'PE%'");
            Db.Exec("delete from APOS_PETotal where Reference_No like 'PE%'");
            Db.Exec("delete from APOS_Supplier_Master where Supplier_Code='PES1'");
        }

        [Fact]
        public void TheRegisterOfTheRangeIsExportedUnderTheFirmsHeadingWithItsGstAndIgstTotals()
        {
            Clean();
            Db.Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,LST_No) values('PES1','PE SUPPLIER','PESUPPGSTIN')");
            // PE1 has two lines (its total counts once); PE2 is an IGST purchase; PE3 is after the range.
            Line("PE1", "01/04/2026", "PEI1", "GST5", "5", "2.5", "5", "105");
            Line("PE1", "01/04/2026", "PEI2", "GST18", "18", "9", "18", "118");
            Total("PE1", "223", "0.20");
            Line("PE2", "02/04/2026", "PEI1", "IGST12", "12", "0", "12", "112");
            Total("PE2", "112", "-0.05");
            Line("PE3", "03/04/2026", "PEI1", "GST5", "5", "2.5", "5", "105");
            Total("PE3", "105", "0");
            // The folder ends with a separator because the test reads the file at folder plus file
            // name, with nothing in between.
            string folder = Path.Combine(Path.GetTempPath(), "tE_purchase_" + Guid.NewGuid().ToString("N")) + "/";
            Login login = Start.LogIn();
            try
            {
                PURCHASEEXPORT form = Start.Menu<PURCHASEEXPORT>(login, "importPurchaseToolStripMenuItem1");
                Assert.Equal("MAIN", Ui.Find<ComboBox>(form, "cmbLOCATION").Text);
                Assert.Equal(@"D:\PurchaseExport\", Ui.Find<TextBox>(form, "txtPATH").Text);
                Ui.Find<DateTimePicker>(form, "dateFRM").Value = new DateTime(2026, 4, 1);
                Ui.Find<DateTimePicker>(form, "dateTO").Value = new DateTime(2026, 4, 2);
                Ui.Set(form, "txtPATH", folder);
                // With dates from 1 to 2 April, PE3, dated 3 April, falls outside the range.
                Ui.Click(form, "btnEXPORT");

                Assert.Equal("PURCHASE REGISTER EXPORTED SUCCESSFULLY", Dialogs.Text);
                // Rows 1 to 3 are firm heading rows whose text is not checked here. Only the
                // first, fifth, sixth and seventh rows are asserted.
                string[] lines = File.ReadAllLines(folder + "PURCHASEEXPORT.csv");
                Assert.Equal("DEMO STORE(2026-2027)", lines[0]);
                Assert.Equal("GST PURCHASE REGISTER", lines[4]);
                Assert.Equal("01 April 2026 TO 02 April 2026", lines[5]);
                Assert.StartsWith("Date,Particulars,Voucher Type,Voucher No.,GSTIN/UIN of Recipient,Value,Gross Total", lines[6]);
                // One line per entry line, a value under each of the 24 titles: the line's tax under
                // its own rate only, the entry's round off.
                string[] data = lines.Skip(7).Take(lines.Length - 8).ToArray();
                // The data lines are sorted with an ordinal comparison before comparing, because
                // the test does not rely on the order of lines in the export.
                Assert.Equal(new[] {
                    "01/04/2026,PE SUPPLIER,Purchase,PE1,PESUPPGSTIN,18,118,,,,,,,18,9,9,,,,,,,,0.20",
                    "01/04/2026,PE SUPPLIER,Purchase,PE1,PESUPPGSTIN,5,105,5,2.5,2.5,,,,,,,,,,,,,,0.20",
                    "02/04/2026,PE SUPPLIER,Purchase,PE2,PESUPPGSTIN,12,112,,,,,,,,,,,,,,12,,,-0.05" }, data.OrderBy(l => l, StringComparer.Ordinal));
                // Every row from the titles down, the totals row included, must split into 24
                // fields.
                Assert.All(lines.Skip(6), l => Assert.Equal(24, l.Split(',').Length));
                // The totals add each line once but each entry's round-off only once. Value: 18 +
                // 5 + 12 = 35. Gross: 118 + 105 + 112 = 335. Round-off: 0.20 for PE1 plus -0.05
                // for PE2 = 0.15, not 0.35.
                Assert.Equal(" , , , ,Total,35.00 Cr,335.00 Cr,5.00 Dr,2.50 Dr,2.50 Dr,0.00 Dr,0.00 Dr,0.00 Dr,18.00 Dr,9.00 Dr,9.00 Dr,0.00 Dr,0.00 Dr,0.00 Dr,0.00 Dr,12.00 Dr,0.00 Dr,0.00 Dr,0.15 Cr", lines.Last());
            }
            finally
            {
                Start.Stop(login);
                Clean();
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
