/*
 * Seeds a firm heading, a customer and four bills with GST lines, then drives the Import Sale
 * screen from its menu item over a two-day range and reads back the CSV file it writes. Bill and
 * Line write the print row and the tax lines of a bill. Clean removes every SE-numbered row and
 * blanks the firm's heading fields; it runs before seeding and again in finally, so a failed run
 * leaves nothing behind. The test checks the screen's defaults first, then the heading rows, the
 * data rows and the closing total row.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Import Sale (SALEEXPORT): the GST sale register of a POS and a date range goes to
    /// SALEEXPORT.csv through the CSV export of the report SALEEXPORTCSV.rpt (its fields under the
    /// program's titles), under the firm's heading rows and over a row of GST totals.
    /// </summary>
    public class SALEEXPORTTests
    {
        /// <summary>
        /// Writes the print row of a POS1 bill. Style 103 of Convert reads the date text as
        /// dd/mm/yyyy, and the cash equals the amount; the round value given here is what the
        /// export shows as the bill's round off.
        /// </summary>
        static void Bill(string no, string date, string status, string amount, string round)
        {
            Db.Exec("insert into APOS_BillPrint(Bill_No,POS_Code,Date,Session,Firm,Location,Cust_Code,Bill_Status,Amount,Round_Value,VAT,Taxable_Amt,Cash) values(@b,'POS1',Convert(DateTime,@d,103),'2026-2027','DEMO STORE','MAIN','SEC1',@s,@a,@r,'0','0',@a)",
                "@b", no, "@d", date, "@s", status, "@a", amount, "@r", round);
        }

        /// <summary>
        /// Writes one tax line of a bill. vtValue goes to both VT_Value and ST_Value, so the two
        /// tax halves are equal, and every line has a taxable amount of 100 and a net amount of
        /// 105. A GST12 line with vtValue 6 therefore exports as 12,6,6 after a gross total of 105.
        /// </summary>
        static void Line(string no, string date, string status, string item, string tax, string vat, string vtValue)
        {
            Db.Exec("insert into APOS_Billing(Bill_No,POS_Code,Date,Session,Firm,Location,Bill_Status,Item_Code,Tax_Code,VAT,VT_Value,ST_Value,Taxable_Amt,NetAmount) values(@b,'POS1',Convert(DateTime,@d,103),'2026-2027','DEMO STORE','MAIN',@s,@i,@t,@v,@vt,@vt,'100','105')",
                "@b", no, "@d", date, "@s", status, "@i", item, "@t", tax, "@v", vat, "@vt", vtValue);
        }

        /// <summary>
        /// Deletes by the SE prefix of bill numbers and by the one customer code, and blanks the
        /// heading fields that the test fills in.
        /// </summary>
        static void Clean()
        {
            Db.Exec("delete from APOS_BillPrint where Bill_No like 'SE%'");
            Db.Exec("delete from APOS_Billing where Bill_No like 'SE%'");
            Db.Exec("delete from APOS_Customer where Cust_Code='SEC1'");
            Db.Exec("update AUTO_Firm set Address=null,City=null,TIN_No=null where Company_Name='DEMO STORE'");
        }

        [Fact]
        public void TheRegisterOfTheRangeIsExportedUnderTheFirmsHeadingWithItsGstTotals()
        {
            Clean();
            // These fields feed the heading rows checked below; Clean sets them back to null.
            Db.Exec("update AUTO_Firm set Address='1 SE ROAD',City='SE CITY',TIN_No='SEGSTIN' where Company_Name='DEMO STORE'");
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_TINNO) values('SEC1','SE CUSTOMER','SECUSTGSTIN')");
            // SE10 sorts after SE9; SE11 is cancelled and SE12 is a day after the range.
            Bill("SE10", "02/03/2026", "Paid", "210", "0.40");
            Line("SE10", "02/03/2026", "Paid", "SEI1", "GST5", "5", "2.5");
            Line("SE10", "02/03/2026", "Paid", "SEI2", "GST12", "12", "6");
            Bill("SE9", "01/03/2026", "Pending", "105", "-0.10");
            Line("SE9", "01/03/2026", "Pending", "SEI1", "GST5", "5", "2.5");
            Bill("SE11", "01/03/2026", "Cancelled", "105", "0");
            Line("SE11", "01/03/2026", "Cancelled", "SEI1", "GST5", "5", "2.5");
            Bill("SE12", "03/03/2026", "Paid", "105", "0");
            Line("SE12", "03/03/2026", "Paid", "SEI1", "GST5", "5", "2.5");
            // Uses a fresh folder under the temp path for each run. The trailing slash matters
            // because the file name is appended straight to it when the file is read back.
            string folder = Path.Combine(Path.GetTempPath(), "tE_sale_" + Guid.NewGuid().ToString("N")) + "/";
            Login login = Start.LogIn();
            try
            {
                // The screen opens with POS1 chosen, a fixed default export path and today as the
                // from date. The asserts pin those defaults before the test overrides them.
                SALEEXPORT form = Start.Menu<SALEEXPORT>(login, "importSaleToolStripMenuItem");
                Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
                Assert.Equal(@"D:\SaleExport\", Ui.Find<TextBox>(form, "txtPATH").Text);
                Assert.Equal(DateTime.Today, Ui.Find<DateTimePicker>(form, "dateFRM").Value.Date);
                Ui.Find<DateTimePicker>(form, "dateFRM").Value = new DateTime(2026, 3, 1);
                Ui.Find<DateTimePicker>(form, "dateTO").Value = new DateTime(2026, 3, 2);
                // Pointing the path at the temp folder keeps the export out of the default path.
                Ui.Set(form, "txtPATH", folder);
                Ui.Click(form, "btnIMPORT");

                Assert.Equal("SALE REGISTER EXPORTED SUCCESSFULLY", Dialogs.Text);
                string[] lines = File.ReadAllLines(folder + "SALEEXPORT.csv");
                Assert.Equal(new[] { "DEMO STORE(2026-2027)", "1 SE ROAD", "", "SE CITY", "GST SALE REGISTER", "01 March 2026 TO 02 March 2026" }, lines.Take(6));
                Assert.StartsWith("Date,Particulars,Voucher Type,Voucher No.,GSTIN/UIN of Recipient,Gross Total,GST SALE @ 5%", lines[6]);
                // One line per bill line, bill numbers in number order, a value under each of the 19
                // titles: the line's tax under its own rate only, the bill's round off.
                string[] data = lines.Skip(7).Take(lines.Length - 8).ToArray();
                // Checking the fourth field in file order pins the bill order, because text order
                // would put SE10 before SE9. The full rows are then compared sorted, since this
                // check leaves the order of the two SE10 lines open.
                Assert.Equal(new[] { "SE9", "SE10", "SE10" }, data.Select(l => l.Split(',')[3]));
                Assert.Equal(new[] {
                    "01/03/2026,SE CUSTOMER,Sales,SE9,SECUSTGSTIN,105,5,2.5,2.5,,,,,,,,,,-0.10",
                    "02/03/2026,SE CUSTOMER,Sales,SE10,SECUSTGSTIN,105,,,,12,6,6,,,,,,,0.40",
                    "02/03/2026,SE CUSTOMER,Sales,SE10,SECUSTGSTIN,105,5,2.5,2.5,,,,,,,,,,0.40" }, data.OrderBy(l => l, StringComparer.Ordinal));
                // Every row from the title row on, total row included, splits into 19 fields, so
                // no value may hold a comma.
                Assert.All(lines.Skip(6), l => Assert.Equal(19, l.Split(',').Length));
                // The totals add up the rows: gross 105 three times is 315, and the 5% columns add
                // two lines, 5+5=10 and 2.5+2.5=5. The round off is added once per bill: -0.10 for
                // SE9 plus 0.40 for SE10 gives 0.30, though both SE10 lines show 0.40.
                Assert.Equal(" , , , ,Total,315.00 Dr,10.00 Cr,5.00 Cr,5.00 Cr,12.00 Cr,6.00 Cr,6.00 Cr,0.00 Cr,0.00 Cr,0.00 Cr,0.00 Cr,0.00 Cr,0.00 Cr,0.30 Dr", lines.Last());
            }
            finally
            {
                // Stops the session first, then removes the seeded rows and the export folder even
                // when an assertion failed.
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
