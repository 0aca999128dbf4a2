/*
 * Tests the bill split screen by driving it headlessly against the database. Each test calls
 * Clean, then Seed, logs in, opens the screen, and finally stops the login and cleans again. Seed
 * writes one pending bill, BS1001, with lines BS1 and BS2, plus its header. Seed also points the
 * B-Bill series at BSP001 and keeps the series value it replaced in the static field series, so
 * that Clean can restore it. Database state is read back through Row, which requires exactly one
 * matching row and compares it as a single pipe-joined string.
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
    /// Bill Split: quantities of a pending bill of the running date are moved to a new bill, which
    /// takes its number from the POS's bill series; saving rewrites the old bill's lines and header
    /// and writes the new bill's lines, header and customer-bill row. The bill series is the test's
    /// own for the while (BSP...) and is put back to the seeded one afterwards.
    /// </summary>
    public class BillSplitTests
    {
        /// <summary>
        /// Filter appended to every Row query so that only rows under the seeded POS, location,
        /// session and firm are counted.
        /// </summary>
        const string Keys = "POS_Code='POS1' and Location='MAIN' and Session='2026-2027' and Firm='DEMO STORE'";
        /// <summary>
        /// Formatted dd/MM/yyyy to match SQL Server's Convert style 103, which the inserts use and
        /// which Row uses when printing dates.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("dd/MM/yyyy");

        /// <summary>
        /// Inserts one pending line of bill BS1001 with the given amounts as text, always with S_No
        /// '1', tax code BSGST5 and today's date.
        /// </summary>
        static void Line(string item, string qty, string rate, string subTotal, string discPer, string disc, string vat, string taxable, string net)
        {
            // The amounts are passed as given, so a line that a save does not rewrite keeps its
            // seeded text, for example "200" rather than "200.00".
            Db.Exec("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,SubTotal,VAT_Percentage,Discount_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Tax_Code,POS_Code,Location,Session,Firm,Date,Bill_Status,Type) values('1','BS1001',@i,@d,@q,@r,@s,'5',@dp,@di,@v,@t,'0.00',@n,'BSGST5','POS1','MAIN','2026-2027','DEMO STORE',Convert(DateTime,@day,103),'Pending','Billed')",
                "@day", Today, "@i", item, "@d", item + " ITEM", "@q", qty, "@r", rate, "@s", subTotal, "@dp", discPer, "@di", disc, "@v", vat, "@t", taxable, "@n", net);
        }

        /// <summary>
        /// Stays null until the first Seed runs, so the first Clean leaves the series row
        /// untouched.
        /// </summary>
        static string series;

        /// <summary>
        /// Must run after Clean. It reads the live series value before overwriting it with BSP001,
        /// so the split's new bill is always numbered BSP001.
        /// </summary>
        static void Seed()
        {
            series = Convert.ToString(Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='B-Bill' and POS_Code='POS1'"));
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Factor,TaxOn,STax,Status) values('BSGST5','1','BSGST5','5','On Value','Extra','A-Active')");
            Db.Exec("insert into APOS_Tax_Code_Setup(Tax_Code) values('BSGST5')");
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Tax,POS_Code,Firm) values('BS1','BS1 ITEM','BSGST5','POS1','DEMO STORE')");
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Tax,POS_Code,Firm) values('BS2','BS2 ITEM','BSGST5','POS1','DEMO STORE')");
            // BS1 is 10 × 40 = 400, less 10 % (40) = 360 taxable. VAT is 5 % of the 400 subtotal,
            // 20, giving a net of 360 + 20 = 380.
            Line("BS1", "10", "40", "400", "10", "40", "20", "360", "380");
            Line("BS2", "2", "100", "200", "0", "0", "10", "200", "210");
            // Header totals are the two lines summed: subtotal 400 + 200 = 600, VAT 20 + 10 = 30,
            // amount 380 + 210 = 590.
            Db.Exec("insert into APOS_BillPrint(Bill_No,SubTotal,Discount,VAT,Amount,Taxable_Amt,NonTax_Amt,POS_Code,Location,Session,Firm,Date,Bill_Status) values('BS1001','600','40','30','590','560','0','POS1','MAIN','2026-2027','DEMO STORE',Convert(DateTime,@day,103),'Pending')", "@day", Today);
            Db.Exec("update APOS_Series_Master set Current_No='BSP001' where OrderBill='B-Bill' and POS_Code='POS1'");
        }

        /// <summary>
        /// Runs both before and after each test, so that a run which stopped partway cannot leave
        /// BS rows behind.
        /// </summary>
        static void Clean()
        {
            if (series != null)
            {
                // Session is reset as well because WithoutABillSeriesTheSplitCannotBeSaved changes
                // it.
                Db.Exec("update APOS_Series_Master set Current_No=@c,Session='2026-2027' where OrderBill='B-Bill' and POS_Code='POS1'", "@c", series);
            }
            Db.Exec("delete from APOS_Tax_Structure where Tax_Structure_Code='BSGST5'");
            Db.Exec("delete from APOS_Tax_Code_Setup where Tax_Code='BSGST5'");
            Db.Exec("delete from APOS_Item_Master where Item_Code like 'BS%'");
            foreach (string table in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill" })
            {
                // The 'BS%' pattern covers the seeded bill BS1001 and every BSP bill a split has
                // written.
                Db.Exec("delete from " + table + " where Bill_No like 'BS%'");
            }
        }

        /// <summary>
        /// Opens the screen from its menu item and checks that the POS box starts on POS1, which
        /// the Keys filter assumes.
        /// </summary>
        static BillSplit Open(Login login)
        {
            BillSplit form = Start.Menu<BillSplit>(login, "billSplitToolStripMenuItem3");
            Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
            return form;
        }

        static void ChooseBill(BillSplit form)
        {
            ComboBox bills = Ui.Find<ComboBox>(form, "cmbBillNo");
            // FindStringExact returns -1 when BS1001 is not listed, which clears the selection, so
            // the txtBillNo assertion then fails.
            bills.SelectedIndex = bills.FindStringExact("BS1001");
            Assert.Equal("BS1001", Ui.Find<TextBox>(form, "txtBillNo").Text);
        }

        /// <summary>
        /// Clicks the row header of an item's line in a grid: the handler reads the current cell,
        /// so the cell is made current first and the header click is raised on the grid (no
        /// control raises it in a headless run).
        /// </summary>
        static void PickLine(BillSplit form, string gridName, string item)
        {
            DataGridView grid = Ui.Find<DataGridView>(form, gridName);
            // First throws if no row's first cell equals the item code. The cell value has to be
            // that exact string.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => item.Equals(r.Cells[0].Value));
            grid.CurrentCell = row.Cells[0];
            // OnRowHeaderMouseClick is protected, so it is reached through reflection. Column
            // index -1 marks a row header click.
            typeof(DataGridView).GetMethod("OnRowHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        /// <summary>
        /// The line is picked before the quantity is typed and the button is clicked.
        /// </summary>
        static void Move(BillSplit form, string button, string gridName, string item, string qty)
        {
            PickLine(form, gridName, item);
            Ui.Set(form, "txtNQty", qty);
            Ui.Click(form, button);
        }

        static string Row(string sql)
        {
            DataTable t = Db.Table(sql);
            // The row count is put in the failure message, so both a missing row and an extra row
            // show up.
            Assert.True(t.Rows.Count == 1, t.Rows.Count + " rows for " + sql);
            // Values go through Convert.ToString, so decimals appear exactly as stored; only
            // DateTime values are reformatted to match Today.
            return string.Join("|", t.Rows[0].ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : Convert.ToString(v)));
        }

        [Fact]
        public void PartOfALineMovesToANewBillAndBothBillsAreSaved()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                BillSplit form = Open(login);
                ChooseBill(form);
                Assert.Equal(2, Ui.Find<DataGridView>(form, "dataGridView1").Rows.Count);
                // Moves 3 of BS1's 10 units to the new bill.
                Move(form, "btnForward", "dataGridView1", "BS1", "3");
                DataGridView moved = Ui.Find<DataGridView>(form, "dataGridView4");
                // Moved line: 3 × 40 = 120.00, with 10 % discount 12.00 giving 108.00 taxable. VAT
                // is 5 % of 120.00, 6.00, so net is 108 + 6 = 114.00. The listed columns are item,
                // qty, subtotal, discount, VAT, taxable and net.
                Assert.Equal("BS1|3|120.00|12.00|6.00|108.00|114.00", string.Join("|", new[] { 0, 2, 4, 7, 8, 9, 10 }.Select(c => moved[c, 0].Value)));
                Ui.Click(form, "btnBillSplit");
                Assert.Equal("BSP001", Ui.Find<TextBox>(form, "txtBillNo2").Text);
                // Old bill's subtotal after the split: 280 for the 7 remaining BS1 units plus
                // BS2's 200.
                Assert.Equal("480.00", Ui.Find<TextBox>(form, "txtSTotal").Text);
                Assert.Equal("114.00", Ui.Find<TextBox>(form, "txtNAmt1").Text);
                DataGridView taxes = Ui.Find<DataGridView>(form, "dataGridView2");
                // The tax grid lists BSGST5 with the new bill's 108.00 taxable amount and 6.00
                // VAT.
                Assert.Contains(taxes.Rows.Cast<DataGridViewRow>(), r => "BSGST5".Equals(r.Cells[0].Value) && "108.00".Equals(r.Cells[1].Value) && "6.00".Equals(r.Cells[2].Value));
                Ui.Click(form, "btnSaveBill");

                // An empty Dialogs.Text means the save showed no message.
                Assert.Equal("", Dialogs.Text);
                // BS1 keeps 7 units: 280.00 subtotal, 28.00 discount, 14.00 VAT, 252.00 taxable,
                // and 252 + 14 = 266.00 net.
                Assert.Equal("7|280.00|28.00|14.00|252.00|0.00|266.00", Row("select Quantity,SubTotal,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount from APOS_Billing where Bill_No='BS1001' and Item_Code='BS1' and " + Keys));
                // BS2 is not rewritten, so it keeps its seeded text without decimals.
                Assert.Equal("2|200|0|10|200|210", Row("select Quantity,SubTotal,Discount,VAT,Taxable_Amt,NetAmount from APOS_Billing where Bill_No='BS1001' and Item_Code='BS2' and " + Keys));
                Assert.Equal("1|BS1|BS1 ITEM|3|40|120.00|10|5|12.00|6.00|108.00|0.00|114.00|BSGST5|" + Today + "|Pending|Billed",
                    Row("select S_No,Item_Code,Item_Description,Quantity,Rate,SubTotal,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Tax_Code,Date,Bill_Status,Type from APOS_Billing where Bill_No='BSP001' and " + Keys));
                // Header of BS1001 after the split: VAT 14 + 10 = 24.00, taxable 252 + 200 =
                // 452.00, amount 266 + 210 = 476.00.
                Assert.Equal("480.00|24.00|452.00|476.00|" + Today, Row("select SubTotal,VAT,Taxable_Amt,Amount,Date from APOS_BillPrint where Bill_No='BS1001' and " + Keys));
                Assert.Equal("120.00|6.00|108.00|114.00|" + Today + "|Pending", Row("select SubTotal,VAT,Taxable_Amt,Amount,Date,Bill_Status from APOS_BillPrint where Bill_No='BSP001' and " + Keys));
                Assert.Equal("BSP001", Row("select Bill_No from APOS_CustBill where Bill_No='BSP001' and " + Keys));
                // Saving takes BSP001 and moves the series on to BSP002.
                Assert.Equal("BSP002", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='B-Bill' and POS_Code='POS1'"));
                // The form is cleared for the next split.
                Assert.Equal("", Ui.Find<TextBox>(form, "txtBillNo").Text);
                // Saving is disabled again until another split is prepared.
                Assert.False(Ui.Find<Button>(form, "btnSaveBill").Enabled);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void MovesAreCheckedAndEmptiedLinesLeaveTheirBillsWhileMovedUnitsOfOneItemMakeOneLine()
        {
            Clean();
            Seed();
            Login login = Start.LogIn();
            try
            {
                BillSplit form = Open(login);
                Ui.Set(form, "txtNQty", "1");
                Ui.Click(form, "btnForward");
                // Moving a line before any bill is chosen is refused.
                Assert.Equal("Please Select Bill No", Dialogs.Text);

                ChooseBill(form);
                // Splitting with nothing moved yet is refused.
                Ui.Click(form, "btnBillSplit");
                Move(form, "btnForward", "dataGridView1", "BS1", "");
                Move(form, "btnForward", "dataGridView1", "BS1", "11");
                // Skip(1) drops the "Please Select Bill No" message. Then come, in order: the
                // empty split, the empty quantity, and 11 units asked of a 10-unit line.
                Assert.Equal(new[] { "Must be One item in new bill", "Please Enter Quantity", "No. of split quantity should be less than or equal to actual qunatity" }, Dialogs.Seen.Skip(1));
                // None of the refused moves added a line to the new bill.
                Assert.Equal(0, Ui.Find<DataGridView>(form, "dataGridView4").Rows.Count);

                // All of BS1 in two moves makes one new line and empties the old one; BS2 moved
                // and moved back leaves an empty new line.
                Move(form, "btnForward", "dataGridView1", "BS1", "6");
                Move(form, "btnForward", "dataGridView1", "BS1", "4");
                Move(form, "btnForward", "dataGridView1", "BS2", "2");
                Move(form, "btnBackword", "dataGridView4", "BS2", "2");
                DataGridView moved = Ui.Find<DataGridView>(form, "dataGridView4");
                // The two BS1 moves (6 + 4) merge into one line of 10. BS2 stays listed with 0
                // units after moving back.
                Assert.Equal("BS1|10,BS2|0", string.Join(",", moved.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[2].Value)));
                Ui.Click(form, "btnBillSplit");
                Ui.Click(form, "btnSaveBill");

                // BS1 had all 10 units moved, so its line is gone from BS1001; Row would fail if
                // it were still there.
                Assert.Equal("BS2|2|200.00", Row("select Item_Code,Quantity,SubTotal from APOS_Billing where Bill_No='BS1001' and " + Keys));
                // The 0-unit BS2 line is not written to the new bill.
                Assert.Equal("BS1|10|400.00", Row("select Item_Code,Quantity,SubTotal from APOS_Billing where Bill_No='BSP001' and " + Keys));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void AMiddleLineWithPaiseMovesForwardAndBackAtItsRate()
        {
            Clean();
            Seed();
            // The middle line at a rate with paise: 5 × 12.40, taxed 5 % on value.
            Db.Exec("update APOS_Billing set Quantity='5',Rate='12.40',SubTotal='62.00',VAT='3.10',Taxable_Amt='62.00',NetAmount='65.10' where Bill_No='BS1001' and Item_Code='BS2'");
            // Adds a third line after BS2, so BS2 becomes the middle line of three.
            Line("BS3", "1", "50", "50", "0", "0", "2.50", "50", "52.50");
            Login login = Start.LogIn();
            try
            {
                BillSplit form = Open(login);
                ChooseBill(form);
                Move(form, "btnForward", "dataGridView1", "BS2", "2");
                Move(form, "btnForward", "dataGridView1", "BS2", "2");
                // Net moved is 2 + 2 − 1 = 3 units of BS2, and the move back is priced at 12.40 a
                // unit.
                Move(form, "btnBackword", "dataGridView4", "BS2", "1");
                Assert.Equal("", Dialogs.Text);
                Ui.Click(form, "btnBillSplit");
                Ui.Click(form, "btnSaveBill");

                Assert.Equal("", Dialogs.Text);
                string columns = "Quantity,SubTotal,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Date";
                Assert.Equal("10|400|40|20|360|0.00|380|" + Today, Row("select " + columns + " from APOS_Billing where Bill_No='BS1001' and Item_Code='BS1' and " + Keys));
                // BS2 keeps 2 units: 2 × 12.40 = 24.80, VAT 5 % = 1.24, net 26.04.
                Assert.Equal("2|24.80|0.00|1.24|24.80|0.00|26.04|" + Today, Row("select " + columns + " from APOS_Billing where Bill_No='BS1001' and Item_Code='BS2' and " + Keys));
                Assert.Equal("1|50|0|2.50|50|0.00|52.50|" + Today, Row("select " + columns + " from APOS_Billing where Bill_No='BS1001' and Item_Code='BS3' and " + Keys));
                // New bill: 3 × 12.40 = 37.20, VAT 1.86, net 39.06.
                Assert.Equal("1|BS2|BS2 ITEM|3|12.40|37.20|0|5|0.00|1.86|37.20|0.00|39.06|BSGST5|" + Today + "|Pending|Billed",
                    Row("select S_No,Item_Code,Item_Description,Quantity,Rate,SubTotal,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Tax_Code,Date,Bill_Status,Type from APOS_Billing where Bill_No='BSP001' and " + Keys));
                // Header sums of the three lines: subtotal 400 + 24.80 + 50 = 474.80, taxable 360
                // + 24.80 + 50 = 434.80, VAT 20 + 1.24 + 2.50 = 23.74, amount 380 + 26.04 + 52.50
                // = 458.54. Discount is checked in the form the save writes it, -40.00.
                Assert.Equal("474.80|-40.00|434.80|0|23.74|458.54|" + Today, Row("select SubTotal,Discount,Taxable_Amt,NonTax_Amt,VAT,Amount,Date from APOS_BillPrint where Bill_No='BS1001' and " + Keys));
                // The new bill's header, whose line carries no discount, is written with Discount
                // -0.00.
                Assert.Equal("37.20|-0.00|37.20|0|1.86|39.06|" + Today + "|Pending", Row("select SubTotal,Discount,Taxable_Amt,NonTax_Amt,VAT,Amount,Date,Bill_Status from APOS_BillPrint where Bill_No='BSP001' and " + Keys));
                Assert.Equal("BSP001", Row("select Bill_No from APOS_CustBill where Bill_No='BSP001' and " + Keys));
                Assert.Equal("BSP002", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='B-Bill' and POS_Code='POS1'"));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void AdminPicksAnotherDayAndItsPendingBillsAreListed()
        {
            Clean();
            Seed();
            DateTime yesterday = DateTime.Today.AddDays(-1);
            // The lines and the header are both moved to yesterday, so the bill drops out of
            // today's list.
            Db.Exec("update APOS_Billing set Date=@Date where Bill_No='BS1001'", "@Date", yesterday);
            Db.Exec("update APOS_BillPrint set Date=@Date where Bill_No='BS1001'", "@Date", yesterday);
            Login login = Start.LogIn();
            try
            {
                BillSplit form = Open(login);
                // Only bills of the selected date are listed at first.
                Assert.Equal(-1, Ui.Find<ComboBox>(form, "cmbBillNo").FindStringExact("BS1001"));
                DateTimePicker picker = Ui.Find<DateTimePicker>(form, "dateTimePicker1");
                Assert.True(picker.Enabled, "admin cannot pick another date");
                picker.Value = yesterday;
                // Lets queued window messages run before the bill list is read again.
                Application.DoEvents();
                ChooseBill(form);
                Assert.Equal(2, Ui.Find<DataGridView>(form, "dataGridView1").Rows.Count);
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }

        [Fact]
        public void WithoutABillSeriesTheSplitCannotBeSaved()
        {
            Clean();
            Seed();
            // No B-Bill series row matches the session, so the new bill gets no number.
            Db.Exec("update APOS_Series_Master set Session='BS-NONE' where OrderBill='B-Bill' and POS_Code='POS1'");
            Login login = Start.LogIn();
            try
            {
                BillSplit form = Open(login);
                ChooseBill(form);
                Move(form, "btnForward", "dataGridView1", "BS1", "3");
                Ui.Click(form, "btnBillSplit");
                // The split is refused with this message when no series row is found.
                Assert.Equal("Bill No. doesn't Exist. Please define Bill No", Dialogs.Text);
                Ui.Click(form, "btnSaveBill");
                // EndsWith is used because the save message may begin with other text.
                Assert.EndsWith("New Bill No. should not empty", Dialogs.Text);
                Assert.Equal("10", Db.Scalar("select Quantity from APOS_Billing where Bill_No='BS1001' and Item_Code='BS1'"));
                // Nothing was saved: BS1 keeps its 10 units and no header other than BS1001
                // exists.
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from APOS_BillPrint where Bill_No<>'BS1001' and Bill_No like 'BS%'")));
            }
            finally
            {
                Start.Stop(login);
                Clean();
            }
        }
    }
}
