/*
 * Drives the bill operation screen through its three tabs and reads the database back to check
 * each outcome: cancelling a pending bill (F3), unsettling a paid one (F4) and undoing a cancelled
 * one (F2). Each test hands OnScreen a seeding action and a check on the opened screen; Stocked
 * wraps OnScreen to add item stock rows first and remove them last. Seeding order matters: Bill
 * writes a bill's five rows, and Lines then moves its lines to today and adds a second line, so
 * Lines must come after Bill for the same bill. Every seeded code starts with BOP, so the finally
 * blocks delete by that prefix even when an assertion fails.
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
    /// The bill operation screen (menu Bill Operation): cancelling a pending bill, unsettling a paid
    /// one and undoing a cancelled one. The bills are seeded as the billing screen POSBilling (not
    /// in the source) writes them, in the columns this screen reads: bill lines, the printed bill,
    /// the customer's bill, the AR receipt and the day-book line that carry the bill number, dated
    /// 03/11/2026 with a cash-in-hand row of that day. Bills, customers, cards and items are
    /// numbered BOP….
    /// </summary>
    public class BillOperationTests
    {
        const string Firm = "DEMO STORE";
        const string Session = "2026-2027";
        /// <summary>
        /// Day dates the print, customer bill, AR, day-book and cash-in-hand rows; Lines later
        /// moves the bill lines themselves to today, so a bill's lines and its other rows can carry
        /// different dates.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 11, 3);

        /// <summary>
        /// A bill of POS1 at MAIN with one line of 2 × 100 and its customer BOPC1; cash, loyalty
        /// card amount and card as its settlement left them.
        /// </summary>
        static void Bill(string bill, string status, string mode, string cash, string loyalty, string card)
        {
            // Bill_Status and Status both get the status, and NetAmount 200 is the 2 × 100 of the
            // single line.
            Db.Exec("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,MRP,NetAmount,POS_Code,Cust_Code,Date,Bill_Status,Status,Location,Session,Firm) " +
                "values('1',@Bill,'BOPI1','BOP ITEM','2','100','100','200','POS1','BOPC1',@Date,@Status,@Status,'MAIN',@Session,@Firm)",
                "@Bill", bill, "@Date", Day, "@Status", status, "@Session", Session, "@Firm", Firm);
            // Amount and SubTotal repeat that 200; Cash, Loyality_Card and Card_No take whatever
            // settlement the caller passes, for example 180 + 20 on card BOPCARD1 for the unsettle
            // check.
            Db.Exec("insert into APOS_BillPrint(Bill_No,Amount,SubTotal,POS_Code,Date,Bill_Status,Status,Sett_Mode,Cash,Loyality_Card,Card_No,Cust_Code,Location,Session,Firm) " +
                "values(@Bill,'200','200','POS1',@Date,@Status,@Status,@Mode,@Cash,@Loyalty,@Card,'BOPC1','MAIN',@Session,@Firm)",
                "@Bill", bill, "@Date", Day, "@Status", status, "@Mode", mode, "@Cash", cash, "@Loyalty", loyalty, "@Card", card, "@Session", Session, "@Firm", Firm);
            Db.Exec("insert into APOS_CustBill(Bill_No,Cust_Code,Cust_Name,Comments,POS_Code,Location,Session,Firm,LO_Date) values(@Bill,'BOPC1','BOP CUSTOMER','','POS1','MAIN',@Session,@Firm,@Date)",
                "@Bill", bill, "@Session", Session, "@Firm", Firm, "@Date", Day);
            // AR_ReceiptNo holds the bill number, which is how the checks and the cleanup find
            // this row; DR and CR both start at 200.
            Db.Exec("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,Loyality_Card,DR,CR,Status,Type,POS_Code,Location,Session,Firm) " +
                "values(@Bill,'BOPC1','BOP CUSTOMER',@Mode,@Date,@Cash,@Loyalty,'200','200',@Status,'AR','POS1','MAIN',@Session,@Firm)",
                "@Bill", bill, "@Mode", mode, "@Date", Day, "@Cash", cash, "@Loyalty", loyalty, "@Status", status, "@Session", Session, "@Firm", Firm);
            // The bill number goes into both Reference_No and Narration; the checks and the
            // cleanup match on Narration only.
            Db.Exec("insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,Loyalty_Card,Amount,Pay_Amount,Status,Narration,Location,Session,Firm) " +
                "values(@Date,'POS1','Sale',@Bill,@Mode,'BOP CUSTOMER',@Cash,@Loyalty,'200','0.00',@Status,@Bill,'MAIN',@Session,@Firm)",
                "@Date", Day, "@Bill", bill, "@Mode", mode, "@Cash", cash, "@Loyalty", loyalty, "@Status", status, "@Session", Session, "@Firm", Firm);
        }

        /// <summary>
        /// Seeds the bills, customers BOPC1 (card BOPCARD1, value 50) and BOPC2, and 1000 in hand on
        /// the bills' day, runs a test on the screen opened from its menu, and removes the rows.
        /// </summary>
        static void OnScreen(Action bills, Action<BillOperation> test)
        {
            // Stays null until LogIn returns, so the finally block only stops the app if it was
            // actually started.
            Login login = null;
            try
            {
                // Seeding runs inside the try so that rows from a seed that fails partway are
                // still deleted.
                bills();
                // BOPC1's card value of 50 is the base for the loyalty refund: 50 + 20 gives the
                // 70.00 the unsettle check expects.
                Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_Identifier,Value,POS_Code,Location) values('BOPC1','BOP CUSTOMER','BOPCARD1','50.00','POS1','MAIN')");
                Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,POS_Code,Location) values('BOPC2','BOP OTHER','POS1','MAIN')");
                // The 1000.00 in hand is matched on Day and POS1; unsettling a cash payment of 180
                // should leave 820.00.
                Db.Exec("insert into APOS_DayBook_CashHand(CashIn_Hand,Date,POS_Code,Location,Session,Firm) values('1000.00',@Date,'POS1','MAIN',@Session,@Firm)",
                    "@Date", Day, "@Session", Session, "@Firm", Firm);
                login = Start.LogIn();
                // The screen is reached through its menu item, as a user would open it, rather
                // than being constructed directly.
                test(Start.Menu<BillOperation>(login, "billOperationToolStripMenuItem4"));
            }
            finally
            {
                if (login != null)
                {
                    Start.Stop(login);
                }
                // These three tables key rows by Bill_No, so one like 'BOP%' clears all seeded
                // bills, including BOPB8, which has only lines.
                foreach (string table in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill" })
                {
                    Db.Exec("delete from " + table + " where Bill_No like @P", "@P", "BOP%");
                }
                Db.Exec("delete from APOS_AR_CustSettlement where AR_ReceiptNo like @P", "@P", "BOP%");
                Db.Exec("delete from APOS_DayBook_Management where Narration like @P", "@P", "BOP%");
                // The cash-in-hand row carries no BOP code, so it is matched by Day and POS1
                // instead.
                Db.Exec("delete from APOS_DayBook_CashHand where Date=@Date and POS_Code='POS1'", "@Date", Day);
                Db.Exec("delete from APOS_Customer where Cust_Code like @P", "@P", "BOP%");
            }
        }

        /// <summary>
        /// The bill's lines as the billing screen writes them, on the running date (the day the
        /// bill lists show) and of type Billed: Bill's 2 × BOPI1 at MRP 100 and 1 × BOPI2 at MRP 60.
        /// </summary>
        static void Lines(string bill, string status)
        {
            // Only rows that already exist are updated. For a bill with no earlier Bill call, such
            // as BOPB8, nothing changes here, and the insert below becomes its only line.
            Db.Exec("update APOS_Billing set Date=@Date,Type='Billed' where Bill_No=@Bill", "@Date", DateTime.Today, "@Bill", bill);
            // The second line is S_No 2, 1 × BOPI2 at 60. It is dated today and typed Billed like
            // the first, so both show in the day's list.
            Db.Exec("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,MRP,NetAmount,POS_Code,Cust_Code,Date,Bill_Status,Status,Type,Location,Session,Firm) " +
                "values('2',@Bill,'BOPI2','BOP SECOND ITEM','1','60','60','60','POS1','BOPC1',@Date,@Status,@Status,'Billed','MAIN',@Session,@Firm)",
                "@Bill", bill, "@Date", DateTime.Today, "@Status", status, "@Session", Session, "@Firm", Firm);
        }

        /// <summary>
        /// Runs a test on the screen with the items of Lines in stock at MAIN (master, purchase and
        /// rate rows in the columns this screen reads): BOPI1 10 at MRP 100, BOPI2 12 in two
        /// batches, 7 at MRP 50 and 5 at MRP 60; and removes them afterwards.
        /// </summary>
        static void Stocked(Action bills, Action<BillOperation> test)
        {
            try
            {
                // The item master and purchase rows hold one total per item: BOPI1 has 10 at MRP
                // 100 and BOPI2 has 12 at MRP 60, with FQOH equal to QOH.
                foreach (string[] i in new[] { new[] { "BOPI1", "100", "10" }, new[] { "BOPI2", "60", "12" } })
                {
                    Db.Exec("insert into APOS_Item_Master(Item_Code,Description,MRP,QOH,FQOH,POS_Code,Firm) values(@c,'BOP ITEM',@m,@q,@q,'POS1',@Firm)", "@c", i[0], "@m", i[1], "@q", i[2], "@Firm", Firm);
                    Db.Exec("insert into APOS_PurchaseMaster(Item_Code,Item_Description,QOH,Free_Qty,FQOH,MRP,Location,Firm) values(@c,'BOP ITEM',@q,'0',@q,@m,'MAIN',@Firm)", "@c", i[0], "@m", i[1], "@q", i[2], "@Firm", Firm);
                }
                // The rate rows split stock by MRP batch. BOPI2's 7 at 50 and 5 at 60 add up to
                // the 12 on its purchase row.
                foreach (string[] r in new[] { new[] { "BOPI1", "100", "10" }, new[] { "BOPI2", "50", "7" }, new[] { "BOPI2", "60", "5" } })
                {
                    Db.Exec("insert into APOS_TempRate(Item_Code,Item_Description,MRP,QOH,Free_Qty,POS_Code,Location,Firm) values(@c,'BOP ITEM',@m,@q,'0','POS1','MAIN',@Firm)", "@c", r[0], "@m", r[1], "@q", r[2], "@Firm", Firm);
                }
                // OnScreen runs inside this try, so its own cleanup finishes before the stock rows
                // are removed.
                OnScreen(bills, test);
            }
            finally
            {
                foreach (string table in new[] { "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate" })
                {
                    Db.Exec("delete from " + table + " where Item_Code like @P", "@P", "BOP%");
                }
            }
        }

        /// <summary>
        /// An item's stock at MAIN: QOH/FQOH/Free_Qty of its purchase row, then MRP/QOH/Free_Qty of
        /// each of its rate rows.
        /// </summary>
        static string Stock(string item)
        {
            // Columns are joined with "/" and rows with a space. BOPI2 after a cancel reads as
            // "13.00/13.00/0 50/7/0 60/6.00/0.00", with each value shown as stored.
            Func<string, string> rows = sql => string.Join(" ", Db.Table(sql, "@c", item).Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray)));
            // Ordering by MRP puts the 50 batch before the 60 batch, so the expected strings do
            // not depend on row order in the table.
            return rows("select QOH,FQOH,Free_Qty from APOS_PurchaseMaster where Item_Code=@c") + " " + rows("select MRP,QOH,Free_Qty from APOS_TempRate where Item_Code=@c order by MRP");
        }

        /// <summary>Picks a bill in a tab's bill list as a user opens the list and clicks it.</summary>
        static void PickBill(BillOperation bo, string list, string bill)
        {
            ComboBox box = Ui.Find<ComboBox>(bo, list);
            // FindStringExact returns -1 when the bill is not listed, and the assert turns that
            // into a message naming the bill and the list.
            int i = box.FindStringExact(bill);
            Assert.True(i >= 0, bill + " is not in " + list);
            box.SelectedIndex = i;
            // Lets the selection's event handlers run, for example filling the line grid, before
            // the caller reads the screen.
            Application.DoEvents();
        }

        /// <summary>The item code, quantity, MRP and type (cells 0, 2, 3 and 8) of each line a grid shows.</summary>
        static string[] Shown(BillOperation bo, string grid)
        {
            // Cells are read by position, so the expected strings such as "BOPI1/2/100/Billed"
            // break if the grid's column order changes.
            return Ui.Find<DataGridView>(bo, grid).Rows.Cast<DataGridViewRow>().Select(r => string.Join("/", new[] { 0, 2, 3, 8 }.Select(c => r.Cells[c].Value))).ToArray();
        }

        static object Value(string sql, string bill)
        {
            return Db.Scalar(sql, "@Bill", bill);
        }

        /// <summary>
        /// Asserts exactly one row, so a duplicate row for the bill fails here instead of a wrong
        /// row being checked silently.
        /// </summary>
        static DataRow Row(string sql, string bill)
        {
            DataTable t = Db.Table(sql, "@Bill", bill);
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0];
        }

        /// <summary>Clicks a picture box (a lookup button), which has no PerformClick.</summary>
        static void Press(Control control)
        {
            // Control.OnClick is protected, so it is invoked through reflection; it raises Click
            // as a mouse click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Picks a code in the lookup list that the screen opened, as a user selects its row and presses Select.</summary>
        static void Choose(string code)
        {
            // The lookup must already be open after Press; the NotNull check catches a click that
            // opened nothing.
            ListofUser list = Ui.Open<ListofUser>();
            Assert.NotNull(list);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // First throws if the code is not in the lookup grid, which fails the caller.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == code);
            grid.CurrentCell = row.Cells["Code"];
            Ui.Click(list, "btnSelect");
            // After Select the lookup must have closed; if it is still open, the pick did not go
            // through.
            Assert.Null(Ui.Open<ListofUser>());
        }

        [Fact]
        public void PendingBillIsCancelledWithItsCustomerAndCommentAndItsStockComesBack()
        {
            // BOPI1's rate row has an empty free quantity.
            Stocked(() => { Bill("BOPB1", "Pending", "Credit", "0.00", "0.00", ""); Lines("BOPB1", "Pending"); Db.Exec("update APOS_TempRate set Free_Qty='' where Item_Code='BOPI1'"); }, bo =>
            {
                // F3 selects the Bill Cancellation tab, and the tab text and POS1 default are
                // checked before anything is picked.
                Ui.Key(bo, Keys.F3);
                Assert.Equal("Bill Cancellation", Ui.Find<TabControl>(bo, "tabControl1").SelectedTab.Text);
                Assert.Equal("POS1", Ui.Find<ComboBox>(bo, "cmbBPOS").Text);
                PickBill(bo, "cmbBBillNo", "BOPB1");
                // Both lines show only because Lines dated them today; the grid lists them in S_No
                // order.
                Assert.Equal(new[] { "BOPI1/2/100/Billed", "BOPI2/1/60/Billed" }, Shown(bo, "dataGridView3"));
                // pictureBox2 opens the customer lookup, which Choose then answers with BOPC2.
                Press(Ui.Find<PictureBox>(bo, "pictureBox2"));
                Choose("BOPC2");
                Assert.Equal("BOP OTHER", Ui.Find<TextBox>(bo, "txtBCustName").Text);
                Ui.Set(bo, "txtComment", "WRONG ITEM");
                Ui.Click(bo, "btrnBOk");

                Assert.Contains("Bill Cancelled Successfully", Dialogs.Text);
                Assert.Equal(new object[] { "Cancelled", "Cancelled" }, Db.Table("select Bill_Status from APOS_Billing where Bill_No='BOPB1'").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                // Each line's quantity back on its item's purchase row and on the rate row of its
                // MRP; BOPI2's other batch keeps its stock.
                Assert.Equal("12.00/12.00/0 100/12.00/0.00", Stock("BOPI1"));
                // BOPI1 goes from 10 to 12, and its empty free quantity is now stored as 0.00.
                // BOPI2 goes from 12 to 13 on its purchase row and from 5 to 6 on its MRP 60
                // batch, matching the line's MRP, while the 50 batch stays at 7.
                Assert.Equal("13.00/13.00/0 50/7/0 60/6.00/0.00", Stock("BOPI2"));
                Assert.Equal("Cancelled", Value("select Bill_Status from APOS_BillPrint where Bill_No=@Bill", "BOPB1"));
                Assert.Equal("Cancelled", Value("select Status from APOS_AR_CustSettlement where AR_ReceiptNo=@Bill", "BOPB1"));
                Assert.Equal("Cancelled", Value("select Status from APOS_DayBook_Management where Narration=@Bill", "BOPB1"));
                DataRow c = Row("select * from APOS_CustBill where Bill_No=@Bill", "BOPB1");
                Assert.Equal("BOPC2", c["Cust_Code"]);
                Assert.Equal("BOP OTHER", c["Cust_Name"]);
                Assert.Equal("WRONG ITEM", c["Comments"]);
                // After success the bill list and the line grid are cleared, so the same bill
                // cannot be cancelled twice from the screen.
                Assert.Equal("", Ui.Find<ComboBox>(bo, "cmbBBillNo").Text);
                Assert.Empty(Shown(bo, "dataGridView3"));
            });
        }
            [Fact]
        public void PaidBillIsUnsettledBackToPendingAndItsPaymentsAreReversed()
        {
            // BOPB8 gets lines only (one line, since Lines has no earlier row to update), so it
            // has no print, AR or day-book row.
            OnScreen(() => { Bill("BOPB2", "Paid", "Cash", "180", "20", "BOPCARD1"); Lines("BOPB2", "Paid"); Lines("BOPB8", "Paid"); }, bo =>
            {
                // F4 works on the unsettle controls (cmbUPOS, cmbUBillNo, pictureBox3).
                Ui.Key(bo, Keys.F4);
                Assert.Equal("POS1", Ui.Find<ComboBox>(bo, "cmbUPOS").Text);
                PickBill(bo, "cmbUBillNo", "BOPB2");
                Press(Ui.Find<PictureBox>(bo, "pictureBox3"));
                Choose("BOPC2");
                Assert.Equal("BOP OTHER", Ui.Find<TextBox>(bo, "txtUCName").Text);
                Ui.Set(bo, "cmbComment", "PAID BY MISTAKE");
                Ui.Click(bo, "btnOk");

                Assert.Contains("Bill Unsettled Successfully", Dialogs.Text);
                // The loyalty amount goes back on the card and the cash comes out of that day's cash in hand.
                Assert.Equal("70.00", Db.Scalar("select Value from APOS_Customer where Cust_Code='BOPC1'"));
                // Worked through: card 50 + loyalty 20 = 70.00, and cash in hand 1000 − 180 =
                // 820.00; the 20 is not taken out of the cash.
                Assert.Equal("820.00", Db.Scalar("select CashIn_Hand from APOS_DayBook_CashHand where Date=@Date and POS_Code='POS1'", "@Date", Day));
                DataRow p = Row("select * from APOS_BillPrint where Bill_No=@Bill", "BOPB2");
                Assert.Equal("Pending", p["Bill_Status"]);
                // The print row's settlement is wiped: cash, loyalty, card number and mode are all
                // emptied or zeroed.
                Assert.Equal("0.00", p["Cash"]);
                Assert.Equal("0.00", p["Loyality_Card"]);
                Assert.Equal("", p["Card_No"]);
                Assert.Equal("", p["Sett_Mode"]);
                Assert.Equal(new object[] { "Pending", "Pending" }, Db.Table("select Bill_Status from APOS_Billing where Bill_No='BOPB2'").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                DataRow a = Row("select * from APOS_AR_CustSettlement where AR_ReceiptNo=@Bill", "BOPB2");
                Assert.Equal("Pending", a["Status"]);
                Assert.Equal("0.00", a["Cash_Amt"]);
                // Only CR is zeroed and checked here; DR's value after unsettling is not asserted.
                Assert.Equal("0.00", a["CR"]);
                DataRow d = Row("select * from APOS_DayBook_Management where Narration=@Bill", "BOPB2");
                Assert.Equal("Pending", d["Status"]);
                Assert.Equal("0.00", d["Cash"]);
                Assert.Equal("0.00", d["Amount"]);
                DataRow c = Row("select * from APOS_CustBill where Bill_No=@Bill", "BOPB2");
                Assert.Equal("BOPC2", c["Cust_Code"]);
                Assert.Equal("BOP OTHER", c["Cust_Name"]);
                Assert.Equal("PAID BY MISTAKE", c["Comments"]);
                Assert.Equal("", Ui.Find<ComboBox>(bo, "cmbUBillNo").Text);

                // A bill with no print record credits no card and takes no cash of the bill before.
                PickBill(bo, "cmbUBillNo", "BOPB8");
                Ui.Set(bo, "cmbComment", "PAID BY MISTAKE");
                Ui.Click(bo, "btnOk");
                Assert.Equal("Pending", Value("select Bill_Status from APOS_Billing where Bill_No=@Bill", "BOPB8"));
                // Unchanged from the first unsettle: BOPB8 credits nothing to the card and takes
                // nothing from the cash, even though BOPB2's settlement was the last one seen.
                Assert.Equal("70.00", Db.Scalar("select Value from APOS_Customer where Cust_Code='BOPC1'"));
                Assert.Equal("820.00", Db.Scalar("select CashIn_Hand from APOS_DayBook_CashHand where Date=@Date and POS_Code='POS1'", "@Date", Day));
            });
        }

        [Fact]
        public void CancelledBillIsUndoneBackToPendingAndItsStockTakenOffAgain()
        {
            Stocked(() => { Bill("BOPB3", "Cancelled", "Credit", "0.00", "0.00", ""); Lines("BOPB3", "Cancelled"); Db.Exec("update APOS_TempRate set Free_Qty='' where Item_Code='BOPI1'"); }, bo =>
            {
                // F2 works on the undo controls; the customer is typed straight into the text
                // boxes instead of going through the lookup.
                Ui.Key(bo, Keys.F2);
                Assert.Equal("POS1", Ui.Find<ComboBox>(bo, "cmbUBPOS").Text);
                PickBill(bo, "cmbUBBillNo", "BOPB3");
                Assert.Equal(new[] { "BOPI1/2/100/Billed", "BOPI2/1/60/Billed" }, Shown(bo, "dataGridView4"));
                Ui.Set(bo, "txtUBCustId", "BOPC1");
                Ui.Set(bo, "txtUBCustName", "BOP CUSTOMER");
                Ui.Set(bo, "cmbUBComments", "CANCELLED BY MISTAKE");
                Ui.Click(bo, "btnUBOk");

                Assert.Contains("Bill Undo Successfully", Dialogs.Text);
                Assert.Equal(new object[] { "Pending", "Pending" }, Db.Table("select Bill_Status from APOS_Billing where Bill_No='BOPB3'").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                // Undo takes the stock back off: BOPI1 10 − 2 = 8; BOPI2 12 − 1 = 11 on its
                // purchase row and 5 − 1 = 4 on its MRP 60 batch, while the 50 batch stays at 7.
                Assert.Equal("8.00/8.00/0 100/8.00/0.00", Stock("BOPI1"));
                Assert.Equal("11.00/11.00/0 50/7/0 60/4.00/0.00", Stock("BOPI2"));
                Assert.Equal("Pending", Value("select Bill_Status from APOS_BillPrint where Bill_No=@Bill", "BOPB3"));
                Assert.Equal("Pending", Value("select Status from APOS_AR_CustSettlement where AR_ReceiptNo=@Bill", "BOPB3"));
                Assert.Equal("Pending", Value("select Status from APOS_DayBook_Management where Narration=@Bill", "BOPB3"));
                Assert.Equal("CANCELLED BY MISTAKE", Value("select Comments from APOS_CustBill where Bill_No=@Bill", "BOPB3"));
                Assert.Equal("", Ui.Find<ComboBox>(bo, "cmbUBBillNo").Text);
            });
        }

        [Fact]
        public void AFreeLineMovesOnlyTheFreeStockOfItsItemOnCancelAndOnUndo()
        {
            // Seeds a bill whose BOPI2 line is typed Free, with a free quantity of 3 on BOPI2's
            // purchase row and on both of its rate rows.
            Action<string, string> freeLine = (bill, status) =>
            {
                Bill(bill, status, "Credit", "0.00", "0.00", "");
                Lines(bill, status);
                Db.Exec("update APOS_Billing set Type='Free' where Bill_No=@Bill and Item_Code='BOPI2'", "@Bill", bill);
                Db.Exec("update APOS_PurchaseMaster set Free_Qty='3' where Item_Code='BOPI2'");
                Db.Exec("update APOS_TempRate set Free_Qty='3' where Item_Code='BOPI2'");
            };
            // Each Stocked run seeds and removes its own stock, so the undo run below starts again
            // from 10 and 12.
            Stocked(() => freeLine("BOPB6", "Pending"), bo =>
            {
                Ui.Key(bo, Keys.F3);
                PickBill(bo, "cmbBBillNo", "BOPB6");
                Ui.Click(bo, "btrnBOk");
                Assert.Contains("Bill Cancelled Successfully", Dialogs.Text);
                Assert.Equal("12.00/12.00/0 100/12.00/0.00", Stock("BOPI1"));
                // On cancel the Free line moves only free stock. BOPI2's QOH stays 12 while FQOH
                // goes 12 → 13 and Free_Qty 3 → 4; its MRP 60 batch keeps QOH 5 and its free
                // quantity goes 3 → 4. The 50 batch is untouched, and BOPI1's billed line still
                // adds 2.
                Assert.Equal("12/13.00/4.00 50/7/3 60/5.00/4.00", Stock("BOPI2"));
            });
            Stocked(() => freeLine("BOPB7", "Cancelled"), bo =>
            {
                Ui.Key(bo, Keys.F2);
                PickBill(bo, "cmbUBBillNo", "BOPB7");
                Ui.Set(bo, "txtUBCustId", "BOPC1");
                Ui.Set(bo, "txtUBCustName", "BOP CUSTOMER");
                Ui.Set(bo, "cmbUBComments", "CANCELLED BY MISTAKE");
                Ui.Click(bo, "btnUBOk");
                Assert.Contains("Bill Undo Successfully", Dialogs.Text);
                Assert.Equal("8.00/8.00/0 100/8.00/0.00", Stock("BOPI1"));
                // Undo reverses it: FQOH 12 → 11 and Free_Qty 3 → 2 on the purchase row and on the
                // MRP 60 batch, with QOH unchanged at 12 and 5.
                Assert.Equal("12/11.00/2.00 50/7/3 60/5.00/2.00", Stock("BOPI2"));
            });
        }

        [Fact]
        public void AdminPicksAnotherDayAndItsPendingBillsAreListedToSettle()
        {
            OnScreen(() => Bill("BOPB5", "Pending", "Credit", "0.00", "0.00", ""), bo =>
            {
                // BOPB5 keeps Day as its date (no Lines call), so it is missing from the list for
                // the screen's starting date.
                Assert.Equal(-1, Ui.Find<ComboBox>(bo, "cmbBillNo").FindStringExact("BOPB5"));
                DateTimePicker picker = Ui.Find<DateTimePicker>(bo, "dateTimePicker1");
                Assert.True(picker.Enabled, "admin cannot pick another date");
                // Only the date changes here; the list is not reloaded until the POS selection
                // changes.
                picker.Value = Day;
                // The POS picked again lists the pending bills of the picked day.
                ComboBox pos = Ui.Find<ComboBox>(bo, "cmbPOS");
                // Going to -1 first ensures that setting 0 is a real change even if 0 was already
                // selected, so the POS handler runs and reloads the list for the picked day.
                pos.SelectedIndex = -1;
                pos.SelectedIndex = 0;
                Application.DoEvents();
                Assert.NotEqual(-1, Ui.Find<ComboBox>(bo, "cmbBillNo").FindStringExact("BOPB5"));
            });
        }

        [Fact]
        public void NoOperationRunsWithoutABillAndUnsettlingNeedsAComment()
        {
            OnScreen(() => Bill("BOPB4", "Paid", "Cash", "200", "0.00", ""), bo =>
            {
                // Four attempts follow that must all be refused: undo with no bill, cancel with a
                // comment but no bill, unsettle with a comment but no bill, and unsettle with a
                // typed bill but an empty comment.
                Ui.Key(bo, Keys.F2);
                Ui.Click(bo, "btnUBOk");
                Ui.Key(bo, Keys.F3);
                Ui.Set(bo, "txtComment", "WRONG ITEM");
                Ui.Click(bo, "btrnBOk");
                Ui.Key(bo, Keys.F4);
                Ui.Set(bo, "cmbComment", "PAID BY MISTAKE");
                Ui.Click(bo, "btnOk");
                Ui.Set(bo, "cmbComment", "");
                Ui.Set(bo, "cmbUBillNo", "BOPB4");
                Ui.Click(bo, "btnOk");

                // No success message appears, and BOPB4's status, cash, day-book line, comment and
                // the 1000.00 in hand are all unchanged.
                Assert.DoesNotContain("Successfully", Dialogs.Text);
                Assert.Equal("Paid", Value("select Bill_Status from APOS_BillPrint where Bill_No=@Bill", "BOPB4"));
                Assert.Equal("200", Value("select Cash from APOS_BillPrint where Bill_No=@Bill", "BOPB4"));
                Assert.Equal("Paid", Value("select Status from APOS_DayBook_Management where Narration=@Bill", "BOPB4"));
                Assert.Equal("", Value("select Comments from APOS_CustBill where Bill_No=@Bill", "BOPB4"));
                Assert.Equal("1000.00", Db.Scalar("select CashIn_Hand from APOS_DayBook_CashHand where Date=@Date and POS_Code='POS1'", "@Date", Day));
            });
        }
    }
}
