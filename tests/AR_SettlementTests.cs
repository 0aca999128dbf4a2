/*
 * Drives the AR settlement screen end to end against the database. Every fact runs inside
 * OnScreen, which saves the POS1 numbering rows, sets the ARSR and ARSP prefixes, adds the two
 * parties, logs in and opens the screen from its menu, then runs the body. Afterwards it writes
 * the saved numbering back and deletes every row whose key starts with ARS. Settlement, DayBook
 * and Bank each fetch the single row stored under a number, while Press and Choose work the lookup
 * list. Stored values are compared as strings, and the counters are read from
 * APOS_Transaction_Type.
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
    /// The AR settlement screen (menu AR Receipt): customer receipts on its first tab, supplier
    /// payments on its second, each saved, modified and cancelled. The screen keys a receipt and a
    /// payment by their number alone in several statements, so the tests give the two numberings
    /// prefixes of their own (ARSR, ARSP) and put the numbering back afterwards. Customer ARSC1
    /// and supplier ARSS1 are the parties.
    /// </summary>
    public class AR_SettlementTests
    {
        /// <summary>
        /// Every saved settlement row is expected to carry this firm.
        /// </summary>
        const string Firm = "DEMO STORE";
        /// <summary>
        /// The session the saved rows carry and the only session Counter reads.
        /// </summary>
        const string Session = "2026-2027";

        static readonly string[] Counters = { "Receipt", "Payment", "AR Receipt", "AS Payment" };

        /// <summary>Runs a test on the screen opened from its menu, with the numbering and the parties set up, and puts everything back.</summary>
        static void OnScreen(Action<AR_Settlement> test)
        {
            // Read before anything is changed, so the finally block can put back each
            // description's Prefix and Reference_No; every save moves Reference_No on.
            DataTable numbering = Db.Table("select Transaction_Description,Prefix,Reference_No from APOS_Transaction_Type where Transaction_Location='POS1'");
            // Stays null if LogIn throws, so the finally block stops the program only when it was
            // started.
            Login login = null;
            try
            {
                // Only the prefix changes here. The tests expect the counter to start at 1, so the
                // first receipt is ARSR1.
                Db.Exec("update APOS_Transaction_Type set Prefix=@Prefix where Transaction_Description='AR Receipt' and Transaction_Location='POS1'", "@Prefix", "ARSR");
                Db.Exec("update APOS_Transaction_Type set Prefix=@Prefix where Transaction_Description='AS Payment' and Transaction_Location='POS1'", "@Prefix", "ARSP");
                Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,POS_Code,Location) values(@Code,@Name,'POS1','MAIN')", "@Code", "ARSC1", "@Name", "ARS CUSTOMER");
                // A supplier needs only a code and a name here.
                Db.Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values(@Code,@Name)", "@Code", "ARSS1", "@Name", "ARS SUPPLIER");
                login = Start.LogIn();
                // The screen is opened through its menu item, as a user would open it.
                test(Start.Menu<AR_Settlement>(login, "arReceiptToolStripMenuItem"));
            }
            finally
            {
                // The program is stopped before the rows are deleted.
                if (login != null)
                {
                    Start.Stop(login);
                }
                // Each row matches on description and location, so Prefix and Reference_No come
                // back for every POS1 numbering that was read at the start.
                foreach (DataRow row in numbering.Rows)
                {
                    Db.Exec("update APOS_Transaction_Type set Prefix=@Prefix,Reference_No=@No where Transaction_Description=@Desc and Transaction_Location='POS1'",
                        "@Prefix", row["Prefix"], "@No", row["Reference_No"], "@Desc", row["Transaction_Description"]);
                }
                // The ARS% pattern covers every receipt number (ARSR...) and payment number
                // (ARSP...) saved by a test.
                Db.Exec("delete from APOS_AR_CustSettlement where AR_ReceiptNo like @P", "@P", "ARS%");
                // The day-book keeps the settlement number in Narration, not in its own
                // Reference_No.
                Db.Exec("delete from APOS_DayBook_Management where Narration like @P", "@P", "ARS%");
                // Bank lines keep the settlement number in RPNO.
                Db.Exec("delete from AUTO_BANKBALANCE where RPNO like @P", "@P", "ARS%");
                // This also removes the parties ARSC1 and ARSS1 added at the start.
                Db.Exec("delete from APOS_Customer where Cust_Code like @P", "@P", "ARS%");
                Db.Exec("delete from APOS_Supplier_Master where Supplier_Code like @P", "@P", "ARS%");
            }
        }

        /// <summary>
        /// Reads only the 2026-2027 row, so another session's row with the same description is
        /// never read. Convert.ToString gives "" when there is no value.
        /// </summary>
        static string Counter(string description)
        {
            return Convert.ToString(Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description=@Desc and Transaction_Location='POS1' and Session=@Session", "@Desc", description, "@Session", Session));
        }

        /// <summary>
        /// Asserting exactly one row makes a duplicate save or a missing save fail here, instead of
        /// checking the wrong row.
        /// </summary>
        static DataRow Row(string sql, string number)
        {
            DataTable t = Db.Table(sql, "@No", number);
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0];
        }

        static DataRow Settlement(string number)
        {
            return Row("select * from APOS_AR_CustSettlement where AR_ReceiptNo=@No", number);
        }

        /// <summary>
        /// A day-book line is found by its Narration, which holds the settlement number.
        /// </summary>
        static DataRow DayBook(string number)
        {
            return Row("select * from APOS_DayBook_Management where Narration=@No", number);
        }

        static DataRow Bank(string number)
        {
            return Row("select * from AUTO_BANKBALANCE where RPNO=@No", number);
        }

        /// <summary>Clicks a picture box (a lookup button), which has no PerformClick.</summary>
        static void Press(Control control)
        {
            // OnClick is protected, so it is called through reflection. DoEvents then lets queued
            // window messages run, such as the lookup opening, before the test goes on.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Picks a code in the lookup list that the screen opened, as a user selects its row and presses Select.</summary>
        static void Choose(string code)
        {
            // The lookup must be open at this point, or the click did nothing.
            ListofUser list = Ui.Open<ListofUser>();
            Assert.NotNull(list);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // First throws if the code is not listed, so a missing party fails here.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == code);
            // Making the row's Code cell current selects that row, as a user's click would.
            grid.CurrentCell = row.Cells["Code"];
            Ui.Click(list, "btnSelect");
            // After Select the lookup must have closed.
            Assert.Null(Ui.Open<ListofUser>());
        }

        [Fact]
        public void CustomerReceiptIsSavedThenModifiedThenCancelled()
        {
            try
            {
                // This row is inserted inside OnScreen, after the numbering was read, so
                // OnScreen's cleanup does not restore or delete it. The outer finally deletes it.
                OnScreen(ar =>
                {
                    // The day-book Receipt numbering of another session, further on, is not this session's.
                    Db.Exec("insert into APOS_Transaction_Type(Transaction_Description,Transaction_Location,Session,Firm,Prefix,Reference_No,Ref_Auto) values('Receipt','POS1','2025-2026',@Firm,'DX','7','1')", "@Firm", Firm);
                    // With prefix ARSR and the counter at 1, the screen opens on ARSR1.
                    Assert.Equal("ARSR1", Ui.Find<ComboBox>(ar, "cmbReceipt").Text);
                    Press(Ui.Find<PictureBox>(ar, "pictureBox1"));
                    Choose("ARSC1");
                    Assert.Equal("ARS CUSTOMER", Ui.Find<TextBox>(ar, "txtCName").Text);
                    // Cash is already the chosen mode, so only the amount needs to be entered.
                    Assert.Equal("Cash", Ui.Find<ComboBox>(ar, "cmbSMode").Text);
                    Ui.Set(ar, "txtCRAmt", "500");
                    Ui.Click(ar, "btnSave");

                    Assert.Contains("Record Saved Successfully", Dialogs.Text);
                    DataRow s = Settlement("ARSR1");
                    Assert.Equal("ARSC1", s["Cust_Code"]);
                    Assert.Equal("ARS CUSTOMER", s["Cust_Name"]);
                    Assert.Equal("AR", s["Type"]);
                    Assert.Equal("Paid", s["Status"]);
                    Assert.Equal("Cash", s["Settlement_Mode"]);
                    // An entered amount is stored as typed ("500"), while the untouched side is
                    // stored as "0.00".
                    Assert.Equal("500", s["Cash_Amt"]);
                    Assert.Equal("500", s["CR"]);
                    Assert.Equal("0.00", s["DR"]);
                    Assert.Equal("POS1", s["POS_Code"]);
                    Assert.Equal("MAIN", s["Location"]);
                    Assert.Equal(Session, s["Session"]);
                    Assert.Equal(Firm, s["Firm"]);
                    DataRow d = DayBook("ARSR1");
                    Assert.Equal("Receipt", d["DayBook_Type"]);
                    // DR1 shows the day-book reference comes from this session's Receipt
                    // numbering, not from the other session's DX row at 7.
                    Assert.Equal("DR1", d["Reference_No"]);
                    Assert.Equal("ARS CUSTOMER", d["DayBook_Head"]);
                    Assert.Equal("500", d["Amount"]);
                    Assert.Equal("0.00", d["Pay_Amount"]);
                    Assert.Equal("Admin", d["Cashier"]);
                    Assert.Equal("Paid", d["Status"]);
                    DataRow b = Bank("ARSR1");
                    Assert.Equal("AR", b["Type"]);
                    Assert.Equal("Receipt", b["ATYPE"]);
                    Assert.Equal("ARSC1", b["PartyCode"]);
                    Assert.Equal("500", b["Receipt"]);
                    Assert.Equal("0.00", b["Payment"]);
                    // One save moves two counters by one: Receipt for the day-book and AR Receipt
                    // for the settlement.
                    Assert.Equal("2", Counter("Receipt"));
                    Assert.Equal("2", Counter("AR Receipt"));
                    // After the save the screen shows the next free number.
                    Assert.Equal("ARSR2", Ui.Find<ComboBox>(ar, "cmbReceipt").Text);

                    // Without a mode nothing is saved under the next number.
                    Press(Ui.Find<PictureBox>(ar, "pictureBox1"));
                    Choose("ARSC1");
                    // Clearing the mode must stop the save before any number is used.
                    Ui.Set(ar, "cmbSMode", "");
                    Ui.Click(ar, "btnSave");
                    Assert.Contains("Please Select Settlement Mode", Dialogs.Text);
                    // Neither a row under ARSR2 nor a counter change may follow the refusal.
                    Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_AR_CustSettlement where AR_ReceiptNo='ARSR2'")));
                    Assert.Equal("2", Counter("Receipt"));

                    // Modify: choosing the receipt loads it and the customer's balance; Save updates it in place.
                    Dialogs.Seen.Clear();
                    // Choosing a saved number loads it, with amounts shown to two decimals. Both
                    // labels show 500.00 as the customer's balance.
                    Ui.Set(ar, "cmbReceipt", "ARSR1");
                    Assert.Equal("ARSC1", Ui.Find<TextBox>(ar, "txtCCode").Text);
                    Assert.Equal("500.00", Ui.Find<TextBox>(ar, "txtCRAmt").Text);
                    Assert.Equal("500.00", Ui.Find<Label>(ar, "label23").Text);
                    Assert.Equal("500.00", Ui.Find<Label>(ar, "label25").Text);
                    // Changing 500 to 650 must update the settlement, the day-book and the bank
                    // line together.
                    Ui.Set(ar, "txtCRAmt", "650");
                    Ui.Click(ar, "btnSave");
                    Assert.Contains("RECORD UPDATED SUCCESSFULLY", Dialogs.Text);
                    Assert.Equal("650", Settlement("ARSR1")["CR"]);
                    Assert.Equal("650", DayBook("ARSR1")["Amount"]);
                    Assert.Equal("650", Bank("ARSR1")["Receipt"]);
                    // An update keeps the same number, so both counters stay at 2.
                    Assert.Equal("2", Counter("Receipt"));
                    Assert.Equal("2", Counter("AR Receipt"));

                    // Cancel: the receipt and its day-book and bank lines are kept, marked Cancelled.
                    Dialogs.Seen.Clear();
                    Ui.Set(ar, "cmbReceipt", "ARSR1");
                    // Cancelling keeps all three rows and sets each Status to Cancelled.
                    Ui.Click(ar, "btnDELETE");
                    Assert.Contains("OPERATION PERFORM SUCCESSFULLY", Dialogs.Text);
                    Assert.Equal("Cancelled", Settlement("ARSR1")["Status"]);
                    Assert.Equal("Cancelled", DayBook("ARSR1")["Status"]);
                    Assert.Equal("Cancelled", Bank("ARSR1")["Status"]);
                });
            }
            finally
            {
                // The extra numbering row is removed here, because OnScreen's cleanup only
                // restores rows it read beforehand.
                Db.Exec("delete from APOS_Transaction_Type where Transaction_Description='Receipt' and Session='2025-2026'");
            }
        }
            [Fact]
        public void SupplierPaymentIsSavedThenModifiedThenCancelled()
        {
            OnScreen(ar =>
            {
                // F3 switches to the supplier tab, index 1, which opens on ARSP1.
                Ui.Key(ar, Keys.F3);
                Assert.Equal(1, Ui.Find<TabControl>(ar, "tabControl1").SelectedIndex);
                Assert.Equal("ARSP1", Ui.Find<ComboBox>(ar, "cmbSRECEIPT").Text);
                // F1 opens the supplier lookup on this tab.
                Ui.Key(ar, Keys.F1);
                Choose("ARSS1");
                Assert.Equal("ARS SUPPLIER", Ui.Find<TextBox>(ar, "txtSName").Text);
                Ui.Set(ar, "txtPAmount", "300");
                Ui.Click(ar, "btnSave");

                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                DataRow s = Settlement("ARSP1");
                Assert.Equal("ARSS1", s["Cust_Code"]);
                Assert.Equal("ARS SUPPLIER", s["Cust_Name"]);
                // A payment mirrors a receipt: Type is AS, the amount goes to DR, and CR stays
                // "0.00".
                Assert.Equal("AS", s["Type"]);
                Assert.Equal("Paid", s["Status"]);
                Assert.Equal("300", s["Cash_Amt"]);
                Assert.Equal("300", s["DR"]);
                Assert.Equal("0.00", s["CR"]);
                DataRow d = DayBook("ARSP1");
                Assert.Equal("Payment", d["DayBook_Type"]);
                // DP1 comes from the day-book Payment numbering. The day-book amount is in
                // Pay_Amount, and Amount stays "0.00".
                Assert.Equal("DP1", d["Reference_No"]);
                Assert.Equal("0.00", d["Amount"]);
                Assert.Equal("300", d["Pay_Amount"]);
                Assert.Equal("Admin", d["Cashier"]);
                DataRow b = Bank("ARSP1");
                Assert.Equal("AS", b["Type"]);
                Assert.Equal("Payment", b["ATYPE"]);
                Assert.Equal("0.00", b["Receipt"]);
                Assert.Equal("300", b["Payment"]);
                Assert.Equal("2", Counter("Payment"));
                Assert.Equal("2", Counter("AS Payment"));
                // A payment leaves the Receipt counter at 1.
                Assert.Equal("1", Counter("Receipt"));
                Assert.Equal("ARSP2", Ui.Find<ComboBox>(ar, "cmbSRECEIPT").Text);

                Ui.Key(ar, Keys.F1);
                Choose("ARSS1");
                // With the supplier mode cleared, ARSP2 must not be saved.
                Ui.Set(ar, "cmbSSMode", "");
                Ui.Click(ar, "btnSave");
                Assert.Contains("Please Select Settlement Mode", Dialogs.Text);
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_AR_CustSettlement where AR_ReceiptNo='ARSP2'")));

                Dialogs.Seen.Clear();
                // Loading ARSP1 shows its 300.00, and label41 shows the supplier's balance.
                Ui.Set(ar, "cmbSRECEIPT", "ARSP1");
                Assert.Equal("ARSS1", Ui.Find<TextBox>(ar, "txtSCode").Text);
                Assert.Equal("300.00", Ui.Find<TextBox>(ar, "txtPAmount").Text);
                Assert.Equal("300.00", Ui.Find<Label>(ar, "label41").Text);
                Ui.Set(ar, "txtPAmount", "320");
                Ui.Click(ar, "btnSave");
                Assert.Contains("RECORD UPDATED SUCCESSFULLY", Dialogs.Text);
                Assert.Equal("320", Settlement("ARSP1")["DR"]);
                Assert.Equal("320", DayBook("ARSP1")["Pay_Amount"]);
                Assert.Equal("320", Bank("ARSP1")["Payment"]);
                // The update keeps ARSP1, so AS Payment stays at 2.
                Assert.Equal("2", Counter("AS Payment"));

                Dialogs.Seen.Clear();
                Ui.Set(ar, "cmbSRECEIPT", "ARSP1");
                // Cancelling a payment marks its three rows Cancelled, as it does for a receipt.
                Ui.Click(ar, "btnDELETE");
                Assert.Contains("OPERATION PERFORM SUCCESSFULLY", Dialogs.Text);
                Assert.Equal("Cancelled", Settlement("ARSP1")["Status"]);
                Assert.Equal("Cancelled", DayBook("ARSP1")["Status"]);
                Assert.Equal("Cancelled", Bank("ARSP1")["Status"]);
            });
        }

        [Fact]
        public void WithManualDayBookNumberingAReceiptAndAPaymentAreSavedAndMoveTheirOwnNumbersOn()
        {
            // Selects the day-book Receipt and Payment numbering rows for POS1 in every session.
            const string dayBook = "Transaction_Description in ('Receipt','Payment') and Transaction_Location='POS1'";
            // Set before OnScreen, whose saved snapshot holds no Ref_Auto, so this test puts
            // Ref_Auto back itself.
            Db.Exec("update APOS_Transaction_Type set Ref_Auto='0' where " + dayBook);
            try
            {
                OnScreen(ar =>
                {
                    Press(Ui.Find<PictureBox>(ar, "pictureBox1"));
                    Choose("ARSC1");
                    Ui.Set(ar, "txtCRAmt", "500");
                    Ui.Click(ar, "btnSave");
                    Assert.Equal("Record Saved Successfully", Dialogs.Text);
                    // With Ref_Auto 0 the day-book reference is saved blank, while the settlement
                    // numbering still moves from ARSR1 to ARSR2.
                    Assert.Equal("", DayBook("ARSR1")["Reference_No"]);
                    Assert.Equal("2", Counter("AR Receipt"));
                    Assert.Equal("ARSR2", Ui.Find<ComboBox>(ar, "cmbReceipt").Text);

                    Dialogs.Seen.Clear();
                    Ui.Key(ar, Keys.F3);
                    Ui.Key(ar, Keys.F1);
                    Choose("ARSS1");
                    Ui.Set(ar, "txtPAmount", "300");
                    Ui.Click(ar, "btnSave");
                    Assert.Equal("Record Saved Successfully", Dialogs.Text);
                    Assert.Equal("", DayBook("ARSP1")["Reference_No"]);
                    Assert.Equal("2", Counter("AS Payment"));
                    // Neither day-book counter moves while its numbering is manual.
                    Assert.Equal("1", Counter("Receipt"));
                    Assert.Equal("1", Counter("Payment"));
                });
            }
            finally
            {
                // Sets Ref_Auto to 1 on those rows, whatever value they held before.
                Db.Exec("update APOS_Transaction_Type set Ref_Auto='1' where " + dayBook);
            }
        }

        [Fact]
        public void SplitAmountsAreSavedHeadByHeadAndAddUpToTheTotal()
        {
            OnScreen(ar =>
            {
                Press(Ui.Find<PictureBox>(ar, "pictureBox1"));
                Choose("ARSC1");
                // Checking the split box enables the separate heads, card among them.
                Ui.Find<CheckBox>(ar, "chkMSMODE").Checked = true;
                Assert.True(Ui.Find<TextBox>(ar, "txtCCard").Enabled);
                Ui.Set(ar, "txtCash", "300");
                Ui.Set(ar, "txtCCard", "200");
                Ui.Set(ar, "txtCheque", "50");
                Ui.Click(ar, "btnSave");
                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                DataRow s = Settlement("ARSR1");
                Assert.Equal("300", s["Cash_Amt"]);
                Assert.Equal("200", s["CrCard_Amt"]);
                Assert.Equal("50", s["Cheque_Amt"]);
                // CR is the sum of the heads: 300 + 200 + 50 = 550. The bank Receipt holds the
                // same total.
                Assert.Equal("550", s["CR"]);
                // The day-book keeps the card part, 200, in its CBCard column.
                Assert.Equal("200", DayBook("ARSR1")["CBCard"]);
                Assert.Equal("550", Bank("ARSR1")["Receipt"]);

                Dialogs.Seen.Clear();
                Ui.Key(ar, Keys.F3);
                Ui.Key(ar, Keys.F1);
                Choose("ARSS1");
                // On the supplier side the heads add up to DR: 100 + 40 = 140, which is also the
                // day-book Pay_Amount.
                Ui.Find<CheckBox>(ar, "chkSMSMODE").Checked = true;
                Ui.Set(ar, "txtSCash", "100");
                Ui.Set(ar, "txtSCCard", "40");
                Ui.Click(ar, "btnSave");
                Assert.Contains("Record Saved Successfully", Dialogs.Text);
                s = Settlement("ARSP1");
                Assert.Equal("100", s["Cash_Amt"]);
                Assert.Equal("40", s["CrCard_Amt"]);
                Assert.Equal("140", s["DR"]);
                Assert.Equal("140", DayBook("ARSP1")["Pay_Amount"]);
            });
        }

        [Fact]
        public void NothingIsSavedWithoutACodeAndAnUnknownNumberIsNotCancelled()
        {
            OnScreen(ar =>
            {
                // No customer is chosen, so this save must not store anything.
                Ui.Set(ar, "txtCRAmt", "500");
                Ui.Click(ar, "btnSave");
                // ARSR9 was never saved, so cancelling it must report that it was not found.
                Ui.Set(ar, "cmbReceipt", "ARSR9");
                Ui.Click(ar, "btnDELETE");
                Assert.Contains("RECEIPT REFERENCE NOT FOUND", Dialogs.Text);

                // The same checks are repeated on the supplier tab with ARSP9.
                Ui.Key(ar, Keys.F3);
                Ui.Set(ar, "txtPAmount", "300");
                Ui.Click(ar, "btnSave");
                Ui.Set(ar, "cmbSRECEIPT", "ARSP9");
                Ui.Click(ar, "btnDELETE");
                Assert.Contains("PAYMENT REFERENCE NOT FOUND", Dialogs.Text);

                // No save message may appear in either tab.
                Assert.DoesNotContain("Saved", Dialogs.Text);
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_AR_CustSettlement where AR_ReceiptNo like @P", "@P", "ARS%")));
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_DayBook_Management where Narration like @P", "@P", "ARS%")));
                // All four counters are still at their starting value of 1.
                Assert.Equal("1", Counter("Receipt"));
                Assert.Equal("1", Counter("AR Receipt"));
                Assert.Equal("1", Counter("Payment"));
                Assert.Equal("1", Counter("AS Payment"));
            });
        }
    }
}
