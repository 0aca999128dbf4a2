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
    /// Customer orders and estimates, opened from the main window's Goods Order menu. Booking a
    /// new order can't be done through the form: nothing in the source puts an item line into its
    /// grid (get() and addModifyItemGrid() have no caller that a user reaches, the key handler is
    /// missing) or gives a new order its number, so no test books one. Modify and cancel work on
    /// orders seeded here as the new-order save writes them. Codes start with OB.
    /// </summary>
    public class Order_BookingTests
    {
        const string Firm = "DEMO STORE";
        const string Session = "2026-2027";
        static readonly DateTime Today = DateTime.Today;

        /// <summary>A pending order booked on the given day with the given lines (code, description, quantity, rate), as btnSaveOrder's new-order branch writes it.</summary>
        static void SeedOrder(string orderNo, string type, DateTime booked, params string[][] lines)
        {
            double total = 0;
            int sno = 1;
            foreach (string[] line in lines)
            {
                string amount = (Convert.ToDouble(line[2]) * Convert.ToDouble(line[3])).ToString("0.00");
                total += Convert.ToDouble(amount);
                Db.Exec("insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt) values(@s,@o,@c,@d,@q,@a,'0',@r,'0','0.00','0.00','0.00',@a,'NT',@a,'POS1',@day,'P','Billed','','OBC1',@r,'MAIN',@ssn,@f,@t,'NT','0.00','NT','0.00',@r,'I','','0','0.00')",
                    "@day", booked, "@s", (sno++).ToString(), "@o", orderNo, "@c", line[0], "@d", line[1], "@q", line[2], "@r", line[3], "@a", amount, "@ssn", Session, "@f", Firm, "@t", type);
                // The slip's query joins the lines to the item master of the POS.
                Db.Exec("insert into APOS_Item_Master(Item_Code,Description,UOM,Active,POS_Code,Firm) values(@c,@d,'PCS','Y','POS1',@f)", "@c", line[0], "@d", line[1], "@f", Firm);
            }
            string sum = total.ToString("0.00");
            Db.Exec("insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Order_Time,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value) values('POS1',@a,@a,'-0.00','0.00',@o,@day,'10:00','0.00',@a,'P','Cash','N','','','','','N','','','BIRTHDAY','','20','OBC1','MAIN',@ssn,@f,@t,'0','0','0','0','0.00')",
                "@day", booked, "@a", sum, "@o", orderNo, "@ssn", Session, "@f", Firm, "@t", type);
            Db.Exec("insert into APOS_CustOrder(POS_Code,Order_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,OB_Date,OB_Time,OD_Date,OD_Time,Location,Session,Firm) values('POS1',@o,'OBC1',' OB GUEST','TOWN','','9000000001',@day,'10:00',@next,'11:00','MAIN',@ssn,@f)",
                "@day", booked, "@next", booked.AddDays(1), "@o", orderNo, "@ssn", Session, "@f", Firm);
        }

        /// <summary>The customer as the new-order save inserts it.</summary>
        static void SeedCustomer()
        {
            Db.Exec("insert into APOS_Customer(Cust_Code,Title,Cust_Name,Cust_MobileNo,Cust_City,POS_Code) values('OBC1','','OB GUEST','9000000001','TOWN','POS1')");
        }

        static void CleanUp()
        {
            foreach (string table in new[] { "APOS_OrderBooking", "APOS_OrderPrint", "APOS_CustOrder" })
            {
                Db.Exec("delete from " + table + " where Order_No like 'OB%'");
            }
            Db.Exec("delete from APOS_Item_Master where Item_Code like 'OB%'");
            Db.Exec("delete from APOS_Customer where Cust_Code='OBC1'");
        }

        /// <summary>Chooses the order type and operation and then the order, as a user picks them from the lists.</summary>
        static Order_Booking Open(Login login, string type, string operation, string orderNo)
        {
            Order_Booking ob = Start.Menu<Order_Booking>(login, "goodsOrderToolStripMenuItem");
            Ui.Set(ob, "cmbOType", type);
            Ui.Set(ob, "cmbOOperation", operation);
            if (orderNo != null)
            {
                ComboBox orders = Ui.Find<ComboBox>(ob, "cmbOBooking");
                orders.SelectedIndex = Orders(ob).IndexOf(orderNo);
                Application.DoEvents();
            }
            return ob;
        }

        static List<string> Orders(Order_Booking ob)
        {
            ComboBox orders = Ui.Find<ComboBox>(ob, "cmbOBooking");
            return orders.Items.Cast<object>().Select(o => orders.GetItemText(o)).ToList();
        }

        static string Status(string table, string orderNo)
        {
            return string.Join(",", Db.Table("select distinct Order_Status from " + table + " where Order_No=@o", "@o", orderNo).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        /// <summary>Done, then Save Order, as the form enables its save button only after Done.</summary>
        static void Save(Order_Booking ob)
        {
            Ui.Click(ob, "btnSave");
            Ui.Click(ob, "btnSaveOrder");
        }

        [Fact]
        public void ModifyDropsTheRemovedLineSavesTheNewTotalsAndPrintsTheSlipOfTheBookingDay()
        {
            CleanUp();
            SeedCustomer();
            SeedOrder("OB901", "O-Order", Today.AddDays(-1), new[] { "OB1", "OB CAKE", "2", "50" }, new[] { "OB2", "OB CANDLE", "1", "20" });
            Db.Exec("update APOS_SaleInfo set Order_Printing='Y' where POS_Code='POS1'");
            string printed = Outside.Printer.Folder;
            DateTime since = DateTime.Now;
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "M-Modify", "OB901");
                Assert.Equal("OB901", Ui.Find<TextBox>(ob, "txtOrderNo").Text);
                Assert.Equal("120.00", Ui.Find<TextBox>(ob, "txtSTotal").Text);
                Assert.Equal("OB GUEST", Ui.Find<Control>(ob, "txtCustName").Text);
                DataGridView grid = Ui.Find<DataGridView>(ob, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);

                Ui.Click(ob, "btnDelete");
                Dialogs.Answer = DialogResult.No;
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // A click on the candle's row header: a headless run has no mouse, so the grid's
                // own OnRowHeaderMouseClick raises the event that the designer wires.
                typeof(DataGridView).GetMethod("OnRowHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Dialogs.Answer = DialogResult.OK;
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("100.00", Ui.Find<TextBox>(ob, "txtSTotal").Text);
                Ui.Set(ob, "txtDMsg", "ANNIVERSARY");
                Save(ob);

                Assert.DoesNotContain("RunTime Error", Dialogs.Text);
                Assert.Equal(new[] { "1:OB1:2" }, Db.Table("select S_No,Item_Code,Quantity from APOS_OrderBooking where Order_No='OB901'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2]));
                DataRow total = Db.Table("select * from APOS_OrderPrint where Order_No='OB901'").Rows.Cast<DataRow>().Single();
                Assert.Equal("100.00", total["SubTotal"]);
                Assert.Equal("100.00", total["Amount"]);
                Assert.Equal("ANNIVERSARY", total["Delivery_Message"]);
                Assert.Equal("P", total["Order_Status"]);
                string slip = Directory.GetFiles(printed, "*-ReprintOrderReport.rpt.txt").Where(f => File.GetLastWriteTime(f) >= since.AddSeconds(-1)).OrderBy(f => f).LastOrDefault();
                Assert.True(slip != null, "no order slip was printed");
                string text = File.ReadAllText(slip);
                Assert.Contains("OB CAKE", text);
                Assert.DoesNotContain("OB CANDLE", text);
                File.Delete(slip);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("update APOS_SaleInfo set Order_Printing='N' where POS_Code='POS1'");
                CleanUp();
            }
        }

        [Fact]
        public void CancelMarksTheOrderCancelledAndTakesItOffThePendingList()
        {
            CleanUp();
            SeedCustomer();
            SeedOrder("OB902", "O-Order", Today, new[] { "OB3", "OB PASTRY", "3", "10" });
            SeedOrder("OB905", "O-Order", Today, new[] { "OB6", "OB MUFFIN", "1", "15" });
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "C-Cancel", "OB902");
                Assert.Equal("OB902", Ui.Find<TextBox>(ob, "txtOrderNo").Text);
                Save(ob);

                Assert.Contains("Order Cancelled Successfully", Dialogs.Text);
                Assert.Equal("Cancelled", Status("APOS_OrderBooking", "OB902"));
                Assert.Equal("Cancelled", Status("APOS_OrderPrint", "OB902"));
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
            SeedOrder("OB904", "E-Estimate", Today, new[] { "OB5", "OB BUN", "1", "5" });
            Login login = Start.LogIn();
            try
            {
                Order_Booking ob = Open(login, "O-Order", "M-Modify", null);
                Assert.Contains("OB903", Orders(ob));
                Assert.DoesNotContain("OB904", Orders(ob));

                Save(ob);
                Assert.Equal("ORDER/ESTIMATE NO. SHOULDN'T EMPTY", Ui.Tip(ob));

                Ui.Find<ComboBox>(ob, "cmbOBooking").SelectedIndex = Orders(ob).IndexOf("OB903");
                Application.DoEvents();
                Ui.Set(ob, "dateTimePicker3", Today.AddDays(-1).ToString("dd/MM/yyyy"));
                Ui.Set(ob, "txtDMsg", "CHANGED");
                Save(ob);
                Assert.Contains("Order delivery date should not be less than order booking date", Dialogs.Text);
                Assert.Equal("BIRTHDAY", Db.Scalar("select Delivery_Message from APOS_OrderPrint where Order_No='OB903'"));

                Ui.Set(ob, "cmbOOperation", "C-Cancel");
                Save(ob);
                Assert.Equal("ORDER/ESTIMAGE NO. SHOULDN'T EMPTY", Ui.Tip(ob));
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
