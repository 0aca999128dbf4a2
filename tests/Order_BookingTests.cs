/*
 * Tests of the goods order screen, driven as a user drives it from the main window. Each test
 * clears OB-prefixed rows and seeds items, customers, orders, promotions or tax structures
 * straight into the tables. It then logs in, opens the screen with Open and enters or changes
 * lines through Line and the key and row-header helpers. After saving, it compares table rows
 * flattened by Rows, and the slip read by Slip, against expected strings. Dialogs.Answer is set
 * just before a question is raised and put back to OK after it. Numbering read by KeepNumbering
 * before login is restored in finally, after the login stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Customer orders and estimates, opened from the main window's Goods Order menu: a new order
    /// or estimate is booked with its lines entered by the keys (Enter in the item code loads the
    /// item, F8 adds it); modify and cancel work on orders seeded here as the new-order save
    /// writes them. Codes start with OB.
    /// </summary>
    public class Order_BookingTests
    {
        /// <summary>
        /// The firm and session that the seeded rows carry; the expected rows show that the
        /// logged-in screen writes the same values.
        /// </summary>
        const string Firm = "DEMO STORE";
        const string Session = "2026-2027";
        /// <summary>
        /// Read once when the class is first used; every seeded and expected date in these tests is
        /// built from it.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        /// <summary>A pending order booked on the given day with the given lines (code, description, quantity, rate), as btnSaveOrder's new-order branch writes it.</summary>
        static void SeedOrder(string orderNo, string type, DateTime booked, params string[][] lines)
        {
            // Each line's amount is quantity times rate kept as text to two decimals, and the
            // header total sums those amounts; for OB901 that is 100.00 + 20.00 + 30.00 + 10.00 =
            // 160.00.
            double total = 0;
            int sno = 1;
            foreach (string[] line in lines)
            {
                // A line holds code, description, quantity and rate in that order, so a line of
                // "2" at "50" gives "100.00".
                string amount = (Convert.ToDouble(line[2]) * Convert.ToDouble(line[3])).ToString("0.00");
                total += Convert.ToDouble(amount);
                // Serial numbers run 1, 2, 3 in the order the lines are passed; each line is
                // pending (P), type Billed, for customer OBC1 at MAIN, with no discount or tax.
                Db.Exec("insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt) values(@s,@o,@c,@d,@q,@a,'0',@r,'0','0.00','0.00','0.00',@a,'NT',@a,'POS1',@day,'P','Billed','','OBC1',@r,'MAIN',@ssn,@f,@t,'NT','0.00','NT','0.00',@r,'','','0','0.00')",
                    "@day", booked, "@s", (sno++).ToString(), "@o", orderNo, "@c", line[0], "@d", line[1], "@q", line[2], "@r", line[3], "@a", amount, "@ssn", Session, "@f", Firm, "@t", type);
                // The slip's query joins the lines to the item master of the POS, whose tax code a
                // modified line takes again.
                Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,Active,POS_Code,Firm,Tax) values(@c,@d,'PCS','Y','POS1',@f,'NT')", "@c", line[0], "@d", line[1], "@f", Firm);
            }
            // The header's SubTotal, Amount and NonTax_Amt all take this sum.
            string sum = total.ToString("0.00");
            // The header carries an advance of 20, Cash settlement, the message BIRTHDAY and the
            // booking time 10:00, which the modify test expects to survive a save.
            Db.Exec("insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Order_Time,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value) values('POS1',@a,@a,'-0.00','0.00',@o,@day,'10:00','0.00',@a,'P','Cash','N','','','','','N','','','BIRTHDAY','','20','OBC1','MAIN',@ssn,@f,@t,'0','0','0','0','0.00')",
                "@day", booked, "@a", sum, "@o", orderNo, "@ssn", Session, "@f", Firm, "@t", type);
            // The customer name is stored with a leading space, as the new-order save writes it
            // and the slip prints it; delivery is one day after booking at 11:00.
            Db.Exec("insert into APOS_CustOrder(POS_Code,Order_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,OB_Date,OB_Time,OD_Date,OD_Time,Location,Session,Firm) values('POS1',@o,'OBC1',' OB GUEST','TOWN','','9000000001',@day,'10:00',@next,'11:00','MAIN',@ssn,@f)",
                "@day", booked, "@next", booked.AddDays(1), "@o", orderNo, "@ssn", Session, "@f", Firm);
        }

        /// <summary>
        /// An item as ItemMaster's save writes it: master row for POS1 and stock row at MAIN, under
        /// the delivered non-taxable structure NT.
        /// </summary>
        static void SeedItem(string code, string desc, string rate, string mrp)
        {
            // Purchase cost 30 and stock 9 in both tables; the rate and MRP passed in become the
            // line rate and MRP that the expected rows show.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,UOM,MRP,Purchase_Cost,Rate,Tax,Tax_Type,Open_Rate,Qty_SubItem,Active,QOH,FQOH,POS_Code,Firm) values(@c,@d,'GENERAL','GENERAL','PCS',@m,'30',@r,'NT','N-NonTaxable','N','N','Y','9','9','POS1',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@r", rate, "@f", Firm);
            // The barcode equals the code; free stock starts at 0, and the promotion test raises
            // it for its gift item.
            Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,UOM,BarCode,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,MRP,IType,Location,Firm) values(@c,@d,'GENERAL','GENERAL','PCS',@c,'NT','30','9','9','0','9',@m,'I','MAIN',@f)",
                "@c", code, "@d", desc, "@m", mrp, "@f", Firm);
        }

        /// <summary>
        /// Puts back what booking a new order moves on: the order and estimate series, the
        /// customer code counter and the walk-in customer codes that opening the screen reserves.
        /// </summary>
        static Action KeepNumbering()
        {
            // The snapshots are read when KeepNumbering is called, so it must run before the
            // screen opens and reserves a customer code.
            object order = Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='O-Order'");
            object estimate = Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='E-Estimate'");
            object counter = Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'");
            DataTable reserved = Db.Table("select Customer_Code,Machine_Name,POS_Code from APOS_TempCustomer");
            return () =>
            {
                Db.Exec("update APOS_Series_Master set Current_No=@n where OrderBill='O-Order'", "@n", order);
                Db.Exec("update APOS_Series_Master set Current_No=@n where OrderBill='E-Estimate'", "@n", estimate);
                Db.Exec("update APOS_Transaction_Type set Reference_No=@n where Transaction_Description='Customer Code'", "@n", counter);
                // Every reservation is deleted, including any made for another machine, and then
                // the snapshot rows are put back, so the table ends as it was read.
                Db.Exec("delete from APOS_TempCustomer");
                foreach (DataRow r in reserved.Rows)
                {
                    Db.Exec("insert into APOS_TempCustomer(Customer_Code,Machine_Name,POS_Code) values(@c,@m,@p)", "@c", r[0], "@m", r[1], "@p", r[2]);
                }
            };
        }

        /// <summary>
        /// Presses a key in a control as the keyboard does: the control's key message goes first
        /// to its form, which sees it before the control (KeyPreview).
        /// </summary>
        static void Press(Control control, Keys key)
        {
            // 0x100 is the Windows key-down message; no key-up or character message follows, so
            // only key-down handling runs. Reading Handle creates the control's handle if it has
            // none yet.
            Message down = Message.Create(control.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            // ProcessKeyMessage is protected, so it is called by reflection; it lets the parent
            // form preview the key before the control's own key-down handling.
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { down });
            Application.DoEvents();
        }

        /// <summary>Enters a line as a user does: the code and Enter (which loads the item), the quantity, then F8.</summary>
        static void Line(Order_Booking ob, string code, int quantity)
        {
            // The focus comes first and is checked, so the Enter goes to a box that holds the
            // focus; if another control took it, the test stops here instead of sending keys
            // elsewhere.
            TextBox box = Ui.Find<TextBox>(ob, "txtCode");
            box.Focus();
            box.Text = code;
            Assert.True(box.Focused, "the item code has no focus");
            // Enter loads the item into the entry fields; the quantity is then set directly, and
            // F8 in the quantity box adds the line.
            Press(box, Keys.Enter);
            NumericUpDown qty = Ui.Find<NumericUpDown>(ob, "numericUpDown3");
            qty.Value = quantity;
            Press(qty, Keys.F8);
        }

        /// <summary>
        /// A click on the line's row header, its question answered as given. A headless run has
        /// no mouse, so the grid's own OnRowHeaderMouseClick raises the event that the designer
        /// wires.
        /// </summary>
        static void ClickRowHeader(Order_Booking ob, int row, DialogResult answer)
        {
            // The answer is set before the click because the header handler asks "What you want to
            // do ?", where Yes modifies the row and No deletes it.
            DataGridView grid = Ui.Find<DataGridView>(ob, "dataGridView1");
            Dialogs.Answer = answer;
            // The current cell moves to the row first, matching what a real click on its header
            // leaves.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            // Column index -1 marks the row header; the mouse arguments describe one left click at
            // the grid's origin.
            typeof(DataGridView).GetMethod("OnRowHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            // Set back to OK so that later message boxes are not answered Yes or No.
            Dialogs.Answer = DialogResult.OK;
        }

        /// <summary>Deletes a line as a user does: Delete, then its row header answered No (delete).</summary>
        static void RemoveByHeader(Order_Booking ob, int row)
        {
            // The Delete button shows "Please Select Row which you want to Delete" before the
            // header's question, as the Dialogs.Seen assertions record.
            Ui.Click(ob, "btnDelete");
            ClickRowHeader(ob, row, DialogResult.No);
        }

        /// <summary>
        /// Modifies a line as a user does: Modify, then its row header answered Yes (modify), which
        /// loads the line into the entry fields; a new quantity, then F8 writes it back.
        /// </summary>
        static void EditByHeader(Order_Booking ob, int row, int quantity)
        {
            // The Modify button likewise shows "Please Select Row which you want to Modify"; after
            // Yes, the loaded quantity is overwritten and F8 writes the line back in its place.
            Ui.Click(ob, "btnModify");
            ClickRowHeader(ob, row, DialogResult.Yes);
            NumericUpDown qty = Ui.Find<NumericUpDown>(ob, "numericUpDown3");
            qty.Value = quantity;
            Press(qty, Keys.F8);
        }

        /// <summary>Deletes the selected line with F3 in the item code, answered No (delete).</summary>
        static void RemoveByF3(Order_Booking ob)
        {
            // F3 acts on the grid's current row, chosen beforehand with Up and Down. The
            // expectations show that after a line is entered or an order is loaded, the last line
            // is current, and each Up moves one line.
            Dialogs.Answer = DialogResult.No;
            Press(Ui.Find<TextBox>(ob, "txtCode"), Keys.F3);
            Dialogs.Answer = DialogResult.OK;
        }

        /// <summary>Modifies the selected line with F3 in the item code, answered Yes (modify): a new quantity, then F8.</summary>
        static void EditByF3(Order_Booking ob, int quantity)
        {
            // The answer goes back to OK before the quantity changes, since F8 only writes the
            // line.
            Dialogs.Answer = DialogResult.Yes;
            Press(Ui.Find<TextBox>(ob, "txtCode"), Keys.F3);
            Dialogs.Answer = DialogResult.OK;
            NumericUpDown qty = Ui.Find<NumericUpDown>(ob, "numericUpDown3");
            qty.Value = quantity;
            Press(qty, Keys.F8);
        }

        /// <summary>The grid's lines as serial:code.</summary>
        static List<string> Lines(Order_Booking ob)
        {
            // Serial and code as displayed, such as "2:OB12"; serials are not always consecutive,
            // as the promotion test's "6:OB13" shows.
            return Ui.Find<DataGridView>(ob, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue + ":" + r.Cells[1].FormattedValue).ToList();
        }

        /// <summary>Each row of the query, its values joined by |, dates as dd/MM/yyyy.</summary>
        static List<string> Rows(string sql, params object[] args)
        {
            // DBNull turns into an empty string, so a null column shows as nothing between two
            // bars; DateTime values lose their time part.
            return Db.Table(sql, args).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : v.ToString()))).ToList();
        }

        /// <summary>The slip printed since the given time, taken out of the printer folder.</summary>
        static string Slip(DateTime since)
        {
            // One second of slack before since is allowed on the write time; of the matching
            // files, the last by name is taken.
            string slip = Directory.GetFiles(Outside.Printer.Folder, "*-ReprintOrderReport.rpt.txt").Where(f => File.GetLastWriteTime(f) >= since.AddSeconds(-1)).OrderBy(f => f).LastOrDefault();
            Assert.True(slip != null, "no order slip was printed");
            string text = File.ReadAllText(slip);
            // Deleted once read, so a later Slip call in the same test cannot return this slip
            // again.
            File.Delete(slip);
            return text;
        }

        /// <summary>The customer as the new-order save inserts it.</summary>
        static void SeedCustomer()
        {
            // OBC1 is the customer that SeedOrder's rows name, with the phone and town that the
            // modify test's slip expects.
            Db.Exec("insert into APOS_Customer(Cust_Code,Title,Cust_Name,Cust_MobileNo,Cust_City,POS_Code) values('OBC1','','OB GUEST','9000000001','TOWN','POS1')");
        }

        static void CleanUp()
        {
            // Only order numbers starting with OB go here; orders saved under series numbers such
            // as O00001 or E00001 are removed by the tests that create them.
            foreach (string table in new[] { "APOS_OrderBooking", "APOS_OrderPrint", "APOS_CustOrder" })
            {
                Db.Exec("delete from " + table + " where Order_No like 'OB%'");
            }
            Db.Exec("delete from APOS_Item_Master where Item_Code like 'OB%'");
            Db.Exec("delete from APOS_PurchaseMaster where Item_Code like 'OB%'");
            // Removes OBC1 and the customers that the tests create by name, such as OB BUYER.
            Db.Exec("delete from APOS_Customer where Cust_Code='OBC1' or Cust_Name like 'OB%'");
        }

        /// <summary>Chooses the order type and operation and then the order, as a user picks them from the lists.</summary>
        static Order_Booking Open(Login login, string type, string operation, string orderNo)
        {
            // The type is set before the operation, and an order is chosen only after both, so the
            // order list is filled for that type and operation.
            Order_Booking ob = Start.Menu<Order_Booking>(login, "goodsOrderToolStripMenuItem");
            Ui.Set(ob, "cmbOType", type);
            Ui.Set(ob, "cmbOOperation", operation);
            if (orderNo != null)
            {
                ComboBox orders = Ui.Find<ComboBox>(ob, "cmbOBooking");
                // IndexOf gives -1 for a number not in the list, which leaves nothing selected;
                // setting the index raises the change that loads the order, and DoEvents lets it
                // finish.
                orders.SelectedIndex = Orders(ob).IndexOf(orderNo);
                Application.DoEvents();
            }
            return ob;
        }

        static List<string> Orders(Order_Booking ob)
        {
            ComboBox orders = Ui.Find<ComboBox>(ob, "cmbOBooking");
            // GetItemText returns each item's displayed text, so the list reads as order numbers
            // whatever object each item is.
            return orders.Items.Cast<object>().Select(o => orders.GetItemText(o)).ToList();
        }

        static string Status(string table, string orderNo)
        {
            // Distinct statuses joined by commas: "Cancelled" when every row agrees, more than one
            // value otherwise.
            return string.Join(",", Db.Table("select distinct Order_Status from " + table + " where Order_No=@o", "@o", orderNo).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        /// <summary>Done, then Save Order, as the form enables its save button only after Done.</summary>
        static void Save(Order_Booking ob)
        {
            // btnSave is the Done button; btnSaveOrder writes the order.
            Ui.Click(ob, "btnSave");
            Ui.Click(ob, "btnSaveOrder");
        }

        [Fact]
        public void AnOrderAndAnEstimateAreBookedUnderTheNextNumbersOfTheirOwnSeriesWithTheLinesOnTheScreenAndTheirSlipsPrinted()
        {
            CleanUp();
            SeedItem("OB11", "OB CAKE", "50", "55");
            SeedItem("OB12", "OB CANDLE", "20", "25");
            SeedItem("OB14", "OB CARD", "10", "12");
            Action restore = KeepNumbering();
            // Order printing is on for POS1, so saving prints a slip into the printer folder;
            // finally turns it off again.
            Db.Exec("update APOS_SaleInfo set Order_Printing='Y' where POS_Code='POS1'");
            string day = Today.ToString("dd/MM/yyyy");
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "N-New", null);
                Ui.Set(ob, "txtCustPhoneNo", "9000000002");
                Ui.Set(ob, "txtCustName", "OB BUYER");
                // Read before saving; the screen already holds a reserved customer code from the
                // moment it opens.
                string customer = Ui.Find<TextBox>(ob, "txtCustCode").Text;
                Line(ob, "OB11", 2);
                Line(ob, "OB14", 1);
                Line(ob, "OB12", 1);
                Assert.Equal("O00001", Ui.Find<TextBox>(ob, "txtOrderNo").Text);
                // 2 × 50 + 1 × 10 + 1 × 20 gives 130.00.
                Assert.Equal("130.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
                // Row 1 is the card; removing it renumbers the rest, and the net falls by 10 to
                // 120.00.
                RemoveByHeader(ob, 1);
                Assert.Equal(new[] { "1:OB11", "2:OB12" }, Lines(ob));
                Assert.Equal("120.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
                // A line is added and the middle one is modified in its place.
                Line(ob, "OB14", 1);
                // Row 1 is now the candle, raised to 3: 100 + 60 + 10 = 170.00, and the serials
                // stay 1 to 3.
                EditByHeader(ob, 1, 3);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14" }, Lines(ob));
                Assert.Equal("170.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
                Ui.Set(ob, "dateTimePicker3", Today.AddDays(2).ToString("dd/MM/yyyy"));
                Ui.Set(ob, "dateTimePicker4", "18:30");
                Ui.Set(ob, "txtDMsg", "BIRTHDAY");
                Ui.Set(ob, "txtBInst", "NO NUTS");
                // Done comes before the advance and settlement mode are entered.
                Ui.Click(ob, "btnSave");
                Ui.Set(ob, "txtAdvanceAmt", "50");
                Ui.Set(ob, "cmbSettMode", "Cash");
                // Taken just before the save, both for the slip search and for the order time
                // check.
                DateTime since = DateTime.Now;
                Ui.Click(ob, "btnSaveOrder");

                // All four messages come from the delete and modify helpers; the save itself shows
                // none.
                Assert.Equal(new[] { "Please Select Row which you want to Delete", "What you want to do ?", "Please Select Row which you want to Modify", "What you want to do ?" }, Dialogs.Seen);
                Assert.Equal(new[]
                {
                    "1|O00001|OB11|OB CAKE|2|100|0|50|0.00|0.00|0|0|100.00|NT|100.00|POS1|" + day + "|P|Billed||" + customer + "|50|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|55|||0|0.00",
                    "2|O00001|OB12|OB CANDLE|3|60|0|20|0.00|0.00|0|0.00|60.00|NT|60.00|POS1|" + day + "|P|Billed||" + customer + "|20|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|25|||0|0.00",
                    "3|O00001|OB14|OB CARD|1|10|0|10|0.00|0.00|0|0|10.00|NT|10.00|POS1|" + day + "|P|Billed||" + customer + "|10|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|12|||0|0.00",
                }, Rows("select S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt from APOS_OrderBooking where Order_No='O00001' order by S_No"));
                // The advance of 50, the message and the instruction reach the header; Taxable_Amt
                // is 0.00 because every line is non-taxable.
                Assert.Equal(new[] { "POS1|170.00|170.00|-0.00|0.00|O00001|" + day + "|0.00|170.00|P|Cash|N|||||N|||BIRTHDAY|NO NUTS|50|" + customer + "|MAIN|2026-2027|DEMO STORE|O-Order|0|0|0|0|0.00" },
                    Rows("select POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value from APOS_OrderPrint where Order_No='O00001'"));
                // The order time may be the minute before or after the save, since the minute can
                // turn over in between.
                Assert.Contains(Db.Scalar("select Order_Time from APOS_OrderPrint where Order_No='O00001'"), new[] { since.ToString("HH:mm"), DateTime.Now.ToString("HH:mm") });
                // The booking time is 00:00 here while the header holds the real time; the name
                // carries a leading space.
                Assert.Equal(new[] { "POS1|O00001|" + customer + "| OB BUYER|||9000000002|" + day + "|00:00|" + Today.AddDays(2).ToString("dd/MM/yyyy") + "|18:30|MAIN|2026-2027|DEMO STORE" },
                    Rows("select POS_Code,Order_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,OB_Date,OB_Time,OD_Date,OD_Time,Location,Session,Firm from APOS_CustOrder where Order_No='O00001'"));
                // The new customer row is written with the code shown on the screen and the
                // default image.
                Assert.Equal(new[] { customer + "||OB BUYER|||9000000002||default.png|MAIN|POS1" },
                    Rows("select Cust_Code,Title,Cust_Name,Cust_EmailId,Cust_City,Cust_MobileNo,Cust_Identifier,Cust_Image,Location,POS_Code from APOS_Customer where Cust_Name='OB BUYER'"));
                // Only the order series moved on; the estimate series still stands at its first
                // number.
                Assert.Equal("O00002", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='O-Order'"));
                Assert.Equal("E00001", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='E-Estimate'"));
                string slip = Slip(since);
                string delivery = Today.AddDays(2).ToString("dd/MM/yyyy");
                // There is one slip line per order line, each repeating the header, customer and
                // delivery fields.
                Assert.Contains("O00001,OB11,OB CAKE,2,50,100.00," + day + ",100,-0.00,0.00,50,,9000000002,POS1,PCS,DEMO STORE,001,BIRTHDAY,NO NUTS, OB BUYER," + day + ",00:00," + delivery + ",18:30", slip);
                Assert.Contains("O00001,OB12,OB CANDLE,3,20,60.00," + day + ",60,-0.00,0.00,50,,9000000002,POS1,PCS,DEMO STORE,001,BIRTHDAY,NO NUTS, OB BUYER," + day + ",00:00," + delivery + ",18:30", slip);
                Assert.Contains("O00001,OB14,OB CARD,1,10,10.00," + day + ",10,-0.00,0.00,50,,9000000002,POS1,PCS,DEMO STORE,001,BIRTHDAY,NO NUTS, OB BUYER," + day + ",00:00," + delivery + ",18:30", slip);
                // The order number box is empty after the save, so the next order in the window
                // starts fresh.
                Assert.Equal("", Ui.Find<TextBox>(ob, "txtOrderNo").Text);

                // The next one in the same window, an estimate for the customer now on file.
                Ui.Set(ob, "cmbOType", "E-Estimate");
                // The phone number finds OB BUYER, now on file, so the name is not typed again.
                Ui.Set(ob, "txtCustPhoneNo", "9000000002");
                Line(ob, "OB12", 3);
                Line(ob, "OB14", 2);
                Line(ob, "OB11", 1);
                // An estimate takes its number from its own series.
                Assert.Equal("E00001", Ui.Find<TextBox>(ob, "txtOrderNo").Text);
                // The arrow keys move to the middle line, F3 deletes it; a line is added, the
                // middle one modified with F3, and the same item at its rate again adds to its line.
                TextBox code = Ui.Find<TextBox>(ob, "txtCode");
                Press(code, Keys.Up);
                Press(code, Keys.Up);
                Press(code, Keys.Down);
                RemoveByF3(ob);
                Assert.Equal(new[] { "1:OB12", "2:OB11" }, Lines(ob));
                Line(ob, "OB14", 2);
                Press(code, Keys.Up);
                EditByF3(ob, 2);
                Line(ob, "OB12", 1);
                // 3 + 1 candles at 20, 2 cakes at 50 and 2 cards at 10 make 80 + 100 + 20 =
                // 200.00.
                Assert.Equal(new[] { "1:OB12", "2:OB11", "3:OB14" }, Lines(ob));
                Ui.Set(ob, "dateTimePicker3", Today.AddDays(1).ToString("dd/MM/yyyy"));
                Ui.Click(ob, "btnSave");
                // Cleared so that the check below sees only what the save shows.
                Dialogs.Seen.Clear();
                since = DateTime.Now;
                Ui.Click(ob, "btnSaveOrder");

                Assert.Equal("", Dialogs.Text);
                Assert.Equal(new[]
                {
                    "1|E00001|OB12|OB CANDLE|4|80|0|20|0.00|0.00|0|0.00|80.00|NT|80.00|POS1|" + day + "|P|Billed||" + customer + "|20|MAIN|2026-2027|DEMO STORE|E-Estimate|NT|0.00|NT|0.00|25|||0|0.00",
                    "2|E00001|OB11|OB CAKE|2|100|0|50|0.00|0.00|0|0.00|100.00|NT|100.00|POS1|" + day + "|P|Billed||" + customer + "|50|MAIN|2026-2027|DEMO STORE|E-Estimate|NT|0.00|NT|0.00|55|||0|0.00",
                    "3|E00001|OB14|OB CARD|2|20|0|10|0.00|0.00|0|0|20.00|NT|20.00|POS1|" + day + "|P|Billed||" + customer + "|10|MAIN|2026-2027|DEMO STORE|E-Estimate|NT|0.00|NT|0.00|12|||0|0.00",
                }, Rows("select S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt from APOS_OrderBooking where Order_No='E00001' order by S_No"));
                // No advance, settlement mode, message or instruction was entered, so those fields
                // stay empty.
                Assert.Equal(new[] { "POS1|200.00|200.00|-0.00|0.00|E00001|" + day + "|0.00|200.00|P||N|||||N||||||" + customer + "|MAIN|2026-2027|DEMO STORE|E-Estimate|0|0|0|0|0.00" },
                    Rows("select POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value from APOS_OrderPrint where Order_No='E00001'"));
                // The delivery time stays 18:30 from the previous order, since it was not set
                // again.
                Assert.Equal(new[] { "POS1|E00001|" + customer + "| OB BUYER|||9000000002|" + day + "|00:00|" + Today.AddDays(1).ToString("dd/MM/yyyy") + "|18:30|MAIN|2026-2027|DEMO STORE" },
                    Rows("select POS_Code,Order_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,OB_Date,OB_Time,OD_Date,OD_Time,Location,Session,Firm from APOS_CustOrder where Order_No='E00001'"));
                Assert.Equal("E00002", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='E-Estimate'"));
                Assert.Equal("O00002", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='O-Order'"));
                slip = Slip(since);
                delivery = Today.AddDays(1).ToString("dd/MM/yyyy");
                // The message and instruction fields are empty in the estimate's slip, unlike the
                // order's.
                Assert.Contains("E00001,OB12,OB CANDLE,4,20,80.00," + day + ",80,-0.00,0.00,,,9000000002,POS1,PCS,DEMO STORE,001,,, OB BUYER," + day + ",00:00," + delivery + ",18:30", slip);
                Assert.Contains("E00001,OB11,OB CAKE,2,50,100.00," + day + ",100,-0.00,0.00,,,9000000002,POS1,PCS,DEMO STORE,001,,, OB BUYER," + day + ",00:00," + delivery + ",18:30", slip);
                Assert.Contains("E00001,OB14,OB CARD,2,10,20.00," + day + ",20,-0.00,0.00,,,9000000002,POS1,PCS,DEMO STORE,001,,, OB BUYER," + day + ",00:00," + delivery + ",18:30", slip);
            }
            finally
            {
                Start.Stop(login);
                // Order printing goes back off before the rows are deleted.
                Db.Exec("update APOS_SaleInfo set Order_Printing='N' where POS_Code='POS1'");
                foreach (string table in new[] { "APOS_OrderBooking", "APOS_OrderPrint", "APOS_CustOrder" })
                {
                    // These numbers do not match CleanUp's OB% pattern, so they are removed here.
                    Db.Exec("delete from " + table + " where Order_No in ('O00001','E00001')");
                }
                restore();
                CleanUp();
            }
        }

        [Fact]
        public void ModifyDropsMiddleLinesAddsOneAndSavesExactlyTheLinesOnTheScreenAndTheSlipOfTheBookingDay()
        {
            CleanUp();
            SeedCustomer();
            SeedItem("OB13", "OB BALLOON", "5", "6");
            // Four lines booked yesterday: 2 × 50 + 1 × 20 + 3 × 10 + 2 × 5 = 160.00.
            SeedOrder("OB901", "O-Order", Today.AddDays(-1), new[] { "OB1", "OB CAKE", "2", "50" }, new[] { "OB2", "OB CANDLE", "1", "20" }, new[] { "OB7", "OB CARD", "3", "10" }, new[] { "OB8", "OB RIBBON", "2", "5" });
            Db.Exec("update APOS_SaleInfo set Order_Printing='Y' where POS_Code='POS1'");
            string booked = Today.AddDays(-1).ToString("dd/MM/yyyy");
            Login login = Start.LogIn();
            try
            {
                // Loading fills the order number, the customer and the four lines.
                Order_Booking ob = Open(login, "O-Order", "M-Modify", "OB901");
                Assert.Equal("OB901", Ui.Find<TextBox>(ob, "txtOrderNo").Text);
                Assert.Equal("160.00", Ui.Find<TextBox>(ob, "txtSTotal").Text);
                Assert.Equal("OB GUEST", Ui.Find<Control>(ob, "txtCustName").Text);
                Assert.Equal(4, Lines(ob).Count);

                // The candle, selected with the arrow keys, goes with F3; a line is added; the card
                // goes with its row header.
                Press(Ui.Find<TextBox>(ob, "txtCode"), Keys.Up);
                Press(Ui.Find<TextBox>(ob, "txtCode"), Keys.Up);
                RemoveByF3(ob);
                Assert.Equal(new[] { "1:OB1", "2:OB7", "3:OB8" }, Lines(ob));
                Line(ob, "OB13", 4);
                Assert.Equal(new[] { "1:OB1", "2:OB7", "3:OB8", "4:OB13" }, Lines(ob));
                // Row 1 is now the card; 100 + 10 + 20 = 130.00 remains.
                RemoveByHeader(ob, 1);
                Assert.Equal(new[] { "1:OB1", "2:OB8", "3:OB13" }, Lines(ob));
                Assert.Equal("130.00", Ui.Find<TextBox>(ob, "txtSTotal").Text);
                // The ribbon, the middle line, is modified with F3 and the cake with its row header.
                Press(Ui.Find<TextBox>(ob, "txtCode"), Keys.Up);
                EditByF3(ob, 3);
                EditByHeader(ob, 0, 1);
                Assert.Equal(new[] { "1:OB1", "2:OB8", "3:OB13" }, Lines(ob));
                // Cake 1 × 50, ribbon 3 × 5 and balloon 4 × 5 make 50 + 15 + 20 = 85.00.
                Assert.Equal("85.00", Ui.Find<TextBox>(ob, "txtSTotal").Text);
                Ui.Set(ob, "txtDMsg", "ANNIVERSARY");
                DateTime since = DateTime.Now;
                Save(ob);

                // Each F3 asks its question once; each header action shows its button's prompt and
                // then the question.
                Assert.Equal(new[] { "What you want to do ?", "Please Select Row which you want to Delete", "What you want to do ?", "What you want to do ?", "Please Select Row which you want to Modify", "What you want to do ?" }, Dialogs.Seen);
                // Every line keeps the booking day, including the one added today, and serials are
                // written 1 to 3 with none of the removed lines left.
                Assert.Equal(new[]
                {
                    "1|OB901|OB1|OB CAKE|1|50|0|50|0|0.00|0|0.00|50.00|NT|50.00|POS1|" + booked + "|P|Billed||OBC1|50|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|50|||0|0.00",
                    "2|OB901|OB8|OB RIBBON|3|15|0|5|0|0.00|0|0.00|15.00|NT|15.00|POS1|" + booked + "|P|Billed||OBC1|5|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|5|||0|0.00",
                    "3|OB901|OB13|OB BALLOON|4|20|0|5|0.00|0.00|0|0|20.00|NT|20.00|POS1|" + booked + "|P|Billed||OBC1|5|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|6|||0|0.00",
                }, Rows("select S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt from APOS_OrderBooking where Order_No='OB901' order by S_No"));
                // The seeded advance of 20 and the Cash settlement survive; only the message
                // changed.
                Assert.Equal(new[] { "POS1|85.00|85.00|-0.00|0.00|OB901|" + booked + "|0.00|85.00|P|Cash|N|||||N|||ANNIVERSARY||20|OBC1|MAIN|2026-2027|DEMO STORE|O-Order|0|0|0|0|0.00" },
                    Rows("select POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value from APOS_OrderPrint where Order_No='OB901'"));
                string slip = Slip(since);
                // Delivery is the day after booking, so today, at 11:00; the town and phone come
                // from the seeded rows.
                string tail = ",-0.00,0.00,20,TOWN,9000000001,POS1,PCS,DEMO STORE,001,ANNIVERSARY,, OB GUEST," + booked + ",10:00," + Today.ToString("dd/MM/yyyy") + ",11:00";
                Assert.Contains("OB901,OB1,OB CAKE,1,50,50.00," + booked + ",50" + tail, slip);
                Assert.Contains("OB901,OB8,OB RIBBON,3,5,15.00," + booked + ",15" + tail, slip);
                Assert.Contains("OB901,OB13,OB BALLOON,4,5,20.00," + booked + ",20" + tail, slip);
                // Exactly three slip lines belong to the order, so no removed line is printed.
                Assert.Equal(3, slip.Split('\n').Count(l => l.StartsWith("OB901,")));
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("update APOS_SaleInfo set Order_Printing='N' where POS_Code='POS1'");
                CleanUp();
            }
        }

        [Fact]
        public void APromotedItemsFreeLineGoesWhenItsLineIsRemovedOrFallsBelowTheOfferAndComesBackWithIt()
        {
            CleanUp();
            SeedItem("OB11", "OB CAKE", "50", "55");
            SeedItem("OB12", "OB CANDLE", "20", "25");
            SeedItem("OB13", "OB BALLOON", "5", "6");
            SeedItem("OB14", "OB CARD", "10", "12");
            SeedItem("OB15", "OB PROMO", "30", "35");
            SeedItem("OB16", "OB GIFT", "8", "9");
            // Buy two promos, get a gift free: the promotion as the discount screen (not in the
            // source) enters it, valid today at all hours, and free stock of the gift.
            Db.Exec("update APOS_PurchaseMaster set Free_Qty='5' where Item_Code='OB16'");
            // Two OB15 billed earn one OB16 free, on any day from yesterday to tomorrow, at any
            // hour.
            Db.Exec("insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code,Billed,Free_Qty,Free_Item) values('POS1','OBFREE','OB BUY 2 GET 1','P','Fixed','0','0',@from,@to,'00:00','23:59','0','Y','Active','Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday','ItemFixed','OB15','2','1','OB16')",
                "@from", Today.AddDays(-1).ToString("dd/MM/yyyy"), "@to", Today.AddDays(1).ToString("dd/MM/yyyy"));
            Action restore = KeepNumbering();
            string day = Today.ToString("dd/MM/yyyy");
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "N-New", null);
                Ui.Set(ob, "txtCustPhoneNo", "9000000003");
                Ui.Set(ob, "txtCustName", "OB PROMO BUYER");
                string customer = Ui.Find<TextBox>(ob, "txtCustCode").Text;
                Line(ob, "OB15", 2);
                Line(ob, "OB11", 1);
                Line(ob, "OB12", 1);
                // The gift line comes right after the promo line that earns it.
                Assert.Equal(new[] { "1:OB15", "2:OB16", "3:OB11", "4:OB12" }, Lines(ob));

                // Removed with its row header, the promo takes its free line with it.
                RemoveByHeader(ob, 0);
                Assert.Equal(new[] { "1:OB11", "2:OB12" }, Lines(ob));
                // Again, removed with F3.
                Line(ob, "OB15", 2);
                Line(ob, "OB14", 1);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB15", "4:OB16", "5:OB14" }, Lines(ob));
                TextBox code = Ui.Find<TextBox>(ob, "txtCode");
                Press(code, Keys.Up);
                Press(code, Keys.Up);
                RemoveByF3(ob);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14" }, Lines(ob));
                // Again, modified to one: below the offer the free line goes; one more and it is back.
                Line(ob, "OB15", 2);
                Line(ob, "OB13", 1);
                EditByHeader(ob, 3, 1);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14", "4:OB15", "6:OB13" }, Lines(ob));
                Line(ob, "OB15", 1);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14", "4:OB15", "6:OB13", "7:OB16" }, Lines(ob));
                // 50 + 20 + 10 + 60 + 5, plus a free gift at 0, give 145.00.
                Assert.Equal("145.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
                Save(ob);

                // The saved serials keep the gap; the gift line is type Free with FreeWith OB15,
                // and its rate stays 8 while its subtotal, item rate and MRP are zero.
                Assert.Equal(new[]
                {
                    "1|O00001|OB11|OB CAKE|1|50|0|50|0.00|0.00|0|0|50.00|NT|50.00|POS1|" + day + "|P|Billed||" + customer + "|50|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|55|||0|0.00",
                    "2|O00001|OB12|OB CANDLE|1|20|0|20|0.00|0.00|0|0|20.00|NT|20.00|POS1|" + day + "|P|Billed||" + customer + "|20|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|25|||0|0.00",
                    "3|O00001|OB14|OB CARD|1|10|0|10|0.00|0.00|0|0|10.00|NT|10.00|POS1|" + day + "|P|Billed||" + customer + "|10|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|12|||0|0.00",
                    "4|O00001|OB15|OB PROMO|2|60|0|30|0.00|0.00|0|0.00|60.00|NT|60.00|POS1|" + day + "|P|Billed||" + customer + "|30|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|35|||0|0.00",
                    "6|O00001|OB13|OB BALLOON|1|5|0|5|0.00|0.00|0|0|5.00|NT|5.00|POS1|" + day + "|P|Billed||" + customer + "|5|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|6|||0|0.00",
                    "7|O00001|OB16|OB GIFT|1|0|0|8|0|0|0|0|0.00|NT|0|POS1|" + day + "|P|Free|OB15|" + customer + "|0.00|MAIN|2026-2027|DEMO STORE|O-Order|NT|0.00|NT|0.00|0.00|||0|0.00",
                }, Rows("select S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt from APOS_OrderBooking where Order_No='O00001' order by S_No"));

                // In modify mode too the free line goes with its promo, by row header and by F3.
                ob = Open(login, "O-Order", "M-Modify", "O00001");
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14", "4:OB15", "6:OB13", "7:OB16" }, Lines(ob));
                // Row 3 is the promo: it and its gift go, and this time the lines are renumbered 1
                // to 4, leaving 50 + 20 + 10 + 5 = 85.00.
                RemoveByHeader(ob, 3);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14", "4:OB13" }, Lines(ob));
                Assert.Equal("85.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
                Line(ob, "OB15", 2);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14", "4:OB13", "5:OB15", "6:OB16" }, Lines(ob));
                code = Ui.Find<TextBox>(ob, "txtCode");
                Press(code, Keys.Up);
                RemoveByF3(ob);
                Assert.Equal(new[] { "1:OB11", "2:OB12", "3:OB14", "4:OB13" }, Lines(ob));
                Assert.Equal("85.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
            }
            finally
            {
                Start.Stop(login);
                foreach (string table in new[] { "APOS_OrderBooking", "APOS_OrderPrint", "APOS_CustOrder" })
                {
                    Db.Exec("delete from " + table + " where Order_No='O00001'");
                }
                // The promotion is deleted in finally, so it does not outlast the test.
                Db.Exec("delete from APOS_Discount_Master where Discount_Code='OBFREE'");
                restore();
                CleanUp();
            }
        }

        [Fact]
        public void APromotedItemWhoseFreeItemIsNotStockedHereIsEnteredAndRemoved()
        {
            CleanUp();
            SeedItem("OB11", "OB CAKE", "50", "55");
            SeedItem("OB15", "OB PROMO", "30", "35");
            // Buy two promos, get a gift free; the gift is on the POS's list but not stocked at MAIN.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,Rate,Tax,Active,POS_Code,Firm) values('OB19','OB FAR GIFT','PCS','8','NT','Y','POS1',@f)", "@f", Firm);
            Db.Exec("insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code,Billed,Free_Qty,Free_Item) values('POS1','OBFAR','OB BUY 2 GET 1','P','Fixed','0','0',@from,@to,'00:00','23:59','0','Y','Active','Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday','ItemFixed','OB15','2','1','OB19')",
                "@from", Today.AddDays(-1).ToString("dd/MM/yyyy"), "@to", Today.AddDays(1).ToString("dd/MM/yyyy"));
            Action restore = KeepNumbering();
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "N-New", null);
                Line(ob, "OB11", 1);
                Line(ob, "OB15", 2);
                // The unstocked gift still gets its line after the promo.
                Assert.Equal(new[] { "1:OB11", "2:OB15", "3:OB19" }, Lines(ob));
                RemoveByHeader(ob, 1);
                Assert.Equal(new[] { "1:OB11" }, Lines(ob));
                Line(ob, "OB15", 2);
                Assert.Equal(new[] { "1:OB11", "2:OB15", "3:OB19" }, Lines(ob));
                // One Up from the gift selects the promo.
                Press(Ui.Find<TextBox>(ob, "txtCode"), Keys.Up);
                RemoveByF3(ob);
                Assert.Equal(new[] { "1:OB11" }, Lines(ob));
                // Only the cake is left: 1 × 50.
                Assert.Equal("50.00", Ui.Find<TextBox>(ob, "txtNAmount").Text);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_Discount_Master where Discount_Code='OBFAR'");
                restore();
                CleanUp();
            }
        }

        [Fact]
        public void ATaxedLineIsTaxedOnItsOwnTotalWhenModifiedAndAFixedIncludedTaxIsNotAddedOnTop()
        {
            CleanUp();
            // OBL: 2 percent on a 5 percent layer, added on top (Extra). OBA: a fixed 5.00 included
            // in the price (Amount, Inclusive).
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Tax_Serial_No,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values('OBL','OBL1','OBL','OBL2','2','On Tax','Extra','Percentage','T-Taxable','N','A-Active')");
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Tax_Serial_No,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values('OBLB','OBL2','OBLB','0','5','On Value','Extra','Percentage','T-Taxable','N','A-Active')");
            Db.Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,S_No,Tax_Code,Tax_Serial_No,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values('OBA','OBA1','OBA','0','5','On Discounted Value','Inclusive','Amount','T-Taxable','N','A-Active')");
            SeedItem("OB17", "OB LAYERED", "100", "110");
            SeedItem("OB18", "OB FIXED", "50", "55");
            Db.Exec("update APOS_Item_Master set Tax='OBL' where Item_Code='OB17'");
            Db.Exec("update APOS_Item_Master set Tax='OBA' where Item_Code='OB18'");
            Action restore = KeepNumbering();
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "N-New", null);
                Ui.Set(ob, "txtCustPhoneNo", "9000000004");
                Ui.Set(ob, "txtCustName", "OB TAX BUYER");
                Line(ob, "OB17", 1);
                Line(ob, "OB18", 2);
                // The layered item, entered at 1, is raised to 2 through its row header, so its
                // taxes must come from 200.
                EditByHeader(ob, 0, 2);
                Save(ob);

                // For OB17, 5 percent of 200 is the VT_Value 10 and 2 percent of 200 is the
                // ST_Value 4; VAT is their sum, 14, and the net is 214.00. For OB18, 2 × 50 = 100
                // holds the fixed 5 inside it, so the subtotal is 95, VAT is 5 and the net is
                // 100.00.
                Assert.Equal(new[] { "OB17|2|200|14|200.00|214.00|10|4", "OB18|2|95|5|95|100.00|0.00|0.00" },
                    Rows("select Item_Code,Quantity,SubTotal,VAT,Taxable_Amt,NetAmount,VT_Value,ST_Value from APOS_OrderBooking where Order_No='O00001' order by S_No"));
            }
            finally
            {
                Start.Stop(login);
                foreach (string table in new[] { "APOS_OrderBooking", "APOS_OrderPrint", "APOS_CustOrder" })
                {
                    Db.Exec("delete from " + table + " where Order_No='O00001'");
                }
                Db.Exec("delete from APOS_Tax_Structure where Tax_Structure_Code like 'OB%'");
                restore();
                CleanUp();
            }
        }

        [Fact]
        public void OpeningTheScreenWarnsOfTheItemsWhoseStockIsBelowTheirReorderLevel()
        {
            CleanUp();
            SeedItem("OB17", "OB LOW STOCK", "10", "12");
            SeedItem("OB18", "OB ENOUGH STOCK", "10", "12");
            // Level 5 against stock 2 and 12: compared as numbers, not as text ('5' > '12').
            Db.Exec("update APOS_PurchaseMaster set ReOrder_Level='5',FQOH='2' where Item_Code='OB17'");
            Db.Exec("update APOS_PurchaseMaster set ReOrder_Level='5',FQOH='12' where Item_Code='OB18'");
            // The warning is a per-machine attribute that no screen in the source sets.
            Db.Exec("insert into APOS_Attributes(Attributes,Active,Machine_Name) values('Reorder Level Warning','True',@m)", "@m", Environment.MachineName);
            Login login = Start.LogIn();
            try
            {
                // Opening the screen is all it takes; the warning comes up as the screen loads.
                Start.Menu<Order_Booking>(login, "goodsOrderToolStripMenuItem");

                // Only the item below its level is named.
                Assert.Contains("OB LOW STOCK", Dialogs.Text);
                Assert.DoesNotContain("OB ENOUGH STOCK", Dialogs.Text);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_Attributes where Attributes='Reorder Level Warning' and Machine_Name=@m", "@m", Environment.MachineName);
                CleanUp();
            }
        }

        [Fact]
        public void NewCustomersBookedOneAfterAnotherTakeConsecutiveCodes()
        {
            CleanUp();
            SeedItem("OB11", "OB CAKE", "50", "55");
            Action restore = KeepNumbering();
            Db.Exec("delete from APOS_TempCustomer");
            // The counter is set to 7 with no reservations, so the codes the customers get are
            // known in advance.
            Db.Exec("update APOS_Transaction_Type set Reference_No='7' where Transaction_Description='Customer Code'");
            Login login = Start.LogIn();
            try
            {
                // Opening reserves code 7; each save hands the next code on to the next customer.
                Order_Booking ob = Open(login, "O-Order", "N-New", null);
                foreach (string n in new[] { "1", "2" })
                {
                    // Each pass uses a different phone and name, so each save adds a new customer.
                    Ui.Set(ob, "txtCustPhoneNo", "900000001" + n);
                    Ui.Set(ob, "txtCustName", "OB NEW " + n);
                    Line(ob, "OB11", 1);
                    Save(ob);
                }

                Assert.Equal(new[] { "7|OB NEW 1", "8|OB NEW 2" }, Rows("select Cust_Code,Cust_Name from APOS_Customer where Cust_Name like 'OB NEW%' order by Cust_Name"));
                Assert.Equal(new[] { "O00001|7", "O00002|8" }, Rows("select Order_No,Cust_Code from APOS_OrderPrint where Order_No in ('O00001','O00002') order by Order_No"));
                // Opening reserves 7 and moves the counter to 8; the first save hands 8 on and the
                // second hands 9 on, leaving the counter at 10 and 9 on the screen.
                Assert.Equal("10", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'"));
                Assert.Equal("9", Ui.Find<TextBox>(ob, "txtCustCode").Text);
            }
            finally
            {
                Start.Stop(login);
                foreach (string table in new[] { "APOS_OrderBooking", "APOS_OrderPrint", "APOS_CustOrder" })
                {
                    Db.Exec("delete from " + table + " where Order_No in ('O00001','O00002')");
                }
                restore();
                CleanUp();
            }
        }

        [Fact]
        public void CancelMarksTheOrderCancelledAndTakesItOffThePendingList()
        {
            CleanUp();
            SeedCustomer();
            // Two pending orders today: OB902 with 3 × 10 and OB905 with 1 × 15.
            SeedOrder("OB902", "O-Order", Today, new[] { "OB3", "OB PASTRY", "3", "10" });
            SeedOrder("OB905", "O-Order", Today, new[] { "OB6", "OB MUFFIN", "1", "15" });
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "C-Cancel", "OB902");
                Assert.Equal("OB902", Ui.Find<TextBox>(ob, "txtOrderNo").Text);
                // For cancel, Done and then Save Order carry out the cancellation.
                Save(ob);

                Assert.Contains("Order Cancelled Successfully", Dialogs.Text);
                // Every line and the header are marked.
                Assert.Equal("Cancelled", Status("APOS_OrderBooking", "OB902"));
                Assert.Equal("Cancelled", Status("APOS_OrderPrint", "OB902"));
                // Switching to modify reloads the pending orders, and OB902 is no longer among
                // them.
                Ui.Set(ob, "cmbOOperation", "M-Modify");
                Assert.Equal(new[] { "OB905" }, Orders(ob));
            }
            finally
            {
                Start.Stop(login);
                CleanUp();
            }
        }

        [Fact]
        public void ModifyAndCancelListOnlyOrdersOfTheChosenTypeAndRefuseNoOrderOrADeliveryBeforeTheBooking()
        {
            CleanUp();
            SeedCustomer();
            SeedOrder("OB903", "O-Order", Today, new[] { "OB4", "OB BREAD", "1", "30" });
            // An estimate, so the order list can be shown to leave it out.
            SeedOrder("OB904", "E-Estimate", Today, new[] { "OB5", "OB BUN", "1", "5" });
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "M-Modify", null);
                Assert.Contains("OB903", Orders(ob));
                Assert.DoesNotContain("OB904", Orders(ob));

                // With no order chosen, the save is refused with a tooltip, read through Ui.Tip.
                Save(ob);
                Assert.Equal("ORDER/ESTIMATE NO. SHOULDN'T EMPTY", Ui.Tip(ob));

                Ui.Find<ComboBox>(ob, "cmbOBooking").SelectedIndex = Orders(ob).IndexOf("OB903");
                Application.DoEvents();
                // A delivery the day before today's booking.
                Ui.Set(ob, "dateTimePicker3", Today.AddDays(-1).ToString("dd/MM/yyyy"));
                Ui.Set(ob, "txtDMsg", "CHANGED");
                Save(ob);
                Assert.Contains("Order delivery date should not be less than order booking date", Dialogs.Text);
                // Still the seeded message, so the refused save wrote nothing.
                Assert.Equal("BIRTHDAY", Db.Scalar("select Delivery_Message from APOS_OrderPrint where Order_No='OB903'"));

                // After the operation changes, no order is chosen, and cancel refuses with its own
                // message text, matched exactly as shown.
                Ui.Set(ob, "cmbOOperation", "C-Cancel");
                Save(ob);
                Assert.Equal("ORDER/ESTIMAGE NO. SHOULDN'T EMPTY", Ui.Tip(ob));
                // The order stays pending.
                Assert.Equal("P", Status("APOS_OrderPrint", "OB903"));
            }
            finally
            {
                Start.Stop(login);
                CleanUp();
            }
        }

    }
}
