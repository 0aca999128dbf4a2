using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The day book (Day Book Management): receipt and payment vouchers of POS1, saved with their
    /// AUTO_BANKBALANCE rows and the day's cash in hand; a voucher found through the reference
    /// lookup is modified or cancelled; on the delivered counters, beside a bank entry.
    /// </summary>
    public class DayBookMngtTests
    {
        const string Head = "DBK HEAD";
        const string BankName = "DBK BANK";
        const string Scope = "POS_Code='POS1' and Location='MAIN' and Session='2026-2027' and Firm='DEMO STORE'";
        static readonly DateTime Day = DateTime.Today;

        /// <summary>
        /// Runs a test with a head in the day book master (entered by a screen missing from the
        /// source), a bank (BankMaster, missing too), the Receipt and Payment counters numbering
        /// DBK0501 on unless the test takes the delivered counters, and the day's cash in hand of
        /// POS1 taken away; all put back afterwards (with the Bank counter and no opening balance of
        /// the day left behind by the form's roll-forward). Every voucher and entry of the tests
        /// carries the head.
        /// </summary>
        static void Run(Action<Login> test, bool delivered = false)
        {
            DataTable counters = Db.Table("select Transaction_Description,Prefix,Reference_No from APOS_Transaction_Type where Transaction_Description in ('Receipt','Payment','Bank') and Transaction_Location='POS1'");
            DataTable hand = Db.Table("select * from APOS_DayBook_CashHand where Date=@d and " + Scope, "@d", Day);
            bool opened = Convert.ToInt32(Db.Scalar("select count(*) from APOS_DayBook_OpenBal where Date=@d and " + Scope, "@d", Day)) > 0;
            Db.Exec("insert into APOS_DayBook_Master(DBHead,DBType) values(@h,'Receipt')", "@h", Head);
            Db.Exec("insert into AUTO_Bank(Bank_Name) values(@b)", "@b", BankName);
            if (!delivered)
            {
                Db.Exec("update APOS_Transaction_Type set Prefix='DBK',Reference_No='0501' where Transaction_Description in ('Receipt','Payment') and Transaction_Location='POS1'");
            }
            Db.Exec("delete from APOS_DayBook_CashHand where Date=@d and " + Scope, "@d", Day);
            Login login = Start.LogIn();
            try
            {
                test(login);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_DayBook_Management where DayBook_Head=@h", "@h", Head);
                Db.Exec("delete from AUTO_BANKBALANCE where PartyName=@h", "@h", Head);
                Db.Exec("delete from APOS_DayBook_Master where DBHead=@h", "@h", Head);
                Db.Exec("delete from AUTO_Bank where Bank_Name=@b", "@b", BankName);
                Db.Exec("delete from APOS_DayBook_CashHand where Date=@d and " + Scope, "@d", Day);
                if (!opened)
                {
                    Db.Exec("delete from APOS_DayBook_OpenBal where Date=@d and " + Scope, "@d", Day);
                }
                foreach (DataRow r in hand.Rows)
                {
                    Db.Exec("insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm) values(@d,'POS1',@c,'MAIN','2026-2027','DEMO STORE')", "@d", Day, "@c", r["CashIn_Hand"]);
                }
                foreach (DataRow r in counters.Rows)
                {
                    Db.Exec("update APOS_Transaction_Type set Prefix=@p,Reference_No=@r where Transaction_Description=@t and Transaction_Location='POS1'", "@p", r["Prefix"], "@r", r["Reference_No"], "@t", r["Transaction_Description"]);
                }
            }
        }

        /// <summary>A voucher as btnOk_Click writes it, with its bank row.</summary>
        static void Seed(string refno, string type, string mode, string amount)
        {
            bool receipt = type == "Receipt";
            Db.Exec("insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Transfer_Amt,Credit,Amount,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK,Narration,Status,Location,Session,Firm) " +
                "values(@d,'POS1',@t,@r,@m,@h,'0.00','0.00',@a,'0.00','0.00',@ra,@pa,'CH1','','','','OLD','Paid','MAIN','2026-2027','DEMO STORE')",
                "@d", Day, "@t", type, "@r", refno, "@m", mode, "@h", Head, "@a", amount, "@ra", receipt ? amount : "0.00", "@pa", receipt ? "0.00" : amount);
            Db.Exec("insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,Location,Firm,Session) " +
                "values(@r,@d,'',@h,@m,@ra,@pa,'CH1','','','DB','Paid','OLD',@t,'POS1','MAIN','DEMO STORE','2026-2027')",
                "@r", refno, "@d", Day, "@h", Head, "@m", mode, "@ra", receipt ? amount : "0.00", "@pa", receipt ? "0.00" : amount, "@t", type);
        }

        static DayBookMngt Open(Login login)
        {
            DayBookMngt form = Start.Menu<DayBookMngt>(login, "dbManagementToolStripMenuItem1");
            Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
            return form;
        }

        static void Pick(Control form, string combo, string text)
        {
            ComboBox box = Ui.Find<ComboBox>(form, combo);
            int i = box.FindStringExact(text);
            Assert.True(i >= 0, text + " is not in " + combo);
            box.SelectedIndex = i;
            Application.DoEvents();
        }

        /// <summary>Adds a head and amount line to the grid.</summary>
        static void Line(DayBookMngt form, string amount, string narration)
        {
            Pick(form, "cmbDBHead", Head);
            Ui.Set(form, "txtAmount", amount);
            Ui.Set(form, "txtNarration", narration);
            Ui.Click(form, "btnAdd");
        }

        /// <summary>
        /// Finds a voucher through the reference lookup (the picture box beside the reference
        /// number, clicked through Control.OnClick as a PictureBox has no PerformClick).
        /// </summary>
        static void Lookup(DayBookMngt form, string refno)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<PictureBox>(form, "pictureBox1"), new object[] { EventArgs.Empty });
            ListofUser list = Ui.Open<ListofUser>();
            Assert.NotNull(list);
            Assert.Equal("Help for Reference No", list.Text);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Code"].Value) == refno);
            grid.CurrentCell = row.Cells[0];
            row.Selected = true;
            Ui.Click(list, "btnSelect");
            Assert.Equal(refno, Ui.Find<TextBox>(form, "txtRefNo").Text);
        }

        static DataRow Voucher(string refno)
        {
            return Db.Table("select * from APOS_DayBook_Management where Reference_No=@r", "@r", refno).Rows.Cast<DataRow>().Single();
        }

        static DataRow Bank(string refno)
        {
            return Db.Table("select * from AUTO_BANKBALANCE where RPNO=@r", "@r", refno).Rows.Cast<DataRow>().Single();
        }

        static string CashInHand()
        {
            return Convert.ToString(Db.Scalar("select CashIn_Hand from APOS_DayBook_CashHand where Date=@d and " + Scope, "@d", Day));
        }

        /// <summary>
        /// Checks every column of a row: the pairs name the columns written with their values, and
        /// every other column must be unwritten (NULL).
        /// </summary>
        static void Written(DataRow row, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                string column = (string)pairs[i];
                Assert.Equal(column + "=" + Convert.ToString(pairs[i + 1]), column + "=" + Convert.ToString(row[column]));
            }
            foreach (DataColumn c in row.Table.Columns)
            {
                Assert.True(Array.IndexOf(pairs, c.ColumnName) >= 0 || row.IsNull(c), c.ColumnName + " written: " + row[c]);
            }
        }

        /// <summary>
        /// Checks every column of a voucher of POS1 under the head and of its bank row, as the save
        /// writes them: the amount under the mode's column (Cash, or Cheque with cheque CH1) and
        /// under Amount for a receipt or Pay_Amount for a payment.
        /// </summary>
        static void IsVoucher(string refno, string type, string mode, string amount, string narration, string status = "Paid")
        {
            bool receipt = type == "Receipt";
            bool cash = mode == "Cash";
            Written(Voucher(refno), "Date", Day, "POS_Code", "POS1", "DayBook_Type", type, "Reference_No", refno, "Settlement_Mode", mode,
                "DayBook_Head", Head, "Cash", cash ? amount : "0.00", "CBCard", "0.00", "Cheque", cash ? "0.00" : amount, "Transfer_Amt", "0.00",
                "Credit", "0.00", "Amount", receipt ? amount : "0.00", "Pay_Amount", receipt ? "0.00" : amount, "ChequeNo", cash ? "" : "CH1",
                "ChequeBank", "", "TransferBank", "", "CSBANK", "", "Narration", narration, "Status", status, "Location", "MAIN",
                "Session", "2026-2027", "Firm", "DEMO STORE");
            Written(Bank(refno), "RPNO", refno, "Date", Day, "Bank_Name", "", "PartyName", Head, "SETTMODE", mode,
                "Receipt", receipt ? amount : "0.00", "Payment", receipt ? "0.00" : amount, "ChequeNo", cash ? "" : "CH1", "ChequeBank", "",
                "TransferBank", "", "Type", "DB", "Status", status, "Narration", "", "ATYPE", type, "POS_Code", "POS1", "Location", "MAIN",
                "Firm", "DEMO STORE", "Session", "2026-2027");
        }

        /// <summary>
        /// Picks the type (0 Receipt, 1 Payment) and Cash, adds one line and saves it as a new
        /// voucher; returns its number and the cash in hand that the form showed.
        /// </summary>
        static string Save(DayBookMngt form, int type, string amount, string narration, out double shown)
        {
            Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = type;
            Application.DoEvents();
            string refno = Ui.Find<TextBox>(form, "txtRefNo").Text;
            Pick(form, "cmbSMode", "Cash");
            Assert.Equal("Cash", Ui.Find<ComboBox>(form, "cmbSMode").Text);
            shown = Convert.ToDouble(Ui.Find<TextBox>(form, "txtCashInHand").Text);
            Line(form, amount, narration);
            Dialogs.Seen.Clear();
            Ui.Click(form, "btnOk");
            Assert.Equal("Record Saved Successfully", Dialogs.Text);
            Assert.Equal(0, Ui.Find<DataGridView>(form, "dataGridView1").Rows.Count);
            return refno;
        }

        /// <summary>Finds a voucher of that type through the lookup and saves it with one new line.</summary>
        static void Edit(DayBookMngt form, int type, string refno, string amount, string narration)
        {
            Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = type;
            Application.DoEvents();
            Lookup(form, refno);
            Line(form, amount, narration);
            Dialogs.Seen.Clear();
            Ui.Click(form, "btnOk");
            Assert.Equal("Record Saved Successfully", Dialogs.Text);
        }

        /// <summary>Finds a voucher of that type through the lookup and cancels it.</summary>
        static void Cancel(DayBookMngt form, int type, string refno)
        {
            Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = type;
            Application.DoEvents();
            Lookup(form, refno);
            Dialogs.Seen.Clear();
            Ui.Click(form, "btnDelete");
            Assert.Equal("OPERATION PERFORM SUCCESSFULLY", Dialogs.Text);
        }

        static string Counter(string type)
        {
            return Convert.ToString(Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description=@t and Transaction_Location='POS1'", "@t", type));
        }

        /// <summary>
        /// Two cash receipts of the same head in one opening of the screen: after the first is
        /// saved the form clears its lists, and the same type, mode and head are picked again.
        /// </summary>
        [Fact]
        public void TwoCashReceiptsInOneOpeningAreSavedUnderTheirNumbersWithTheirBankRowsAndTheDaysCashInHand()
        {
            Run(login =>
            {
                DayBookMngt form = Open(login);
                double shown;
                Assert.Equal("DBK0501", Save(form, 0, "250", "TEA", out shown));
                IsVoucher("DBK0501", "Receipt", "Cash", "250.00", "TEA");
                Assert.Equal("250.00", CashInHand());
                Assert.Equal("0502", Counter("Receipt"));
                Assert.Equal("0501", Counter("Payment"));

                Assert.Equal("DBK0502", Save(form, 0, "120", "MILK", out shown));
                IsVoucher("DBK0502", "Receipt", "Cash", "120.00", "MILK");
                IsVoucher("DBK0501", "Receipt", "Cash", "250.00", "TEA");
                Assert.Equal((shown + 120).ToString("0.00"), CashInHand());
                Assert.Equal("0503", Counter("Receipt"));
            });
        }

        /// <summary>
        /// The refusals of a payment without a line or an amount; then the day's first cash payment
        /// starts the cash in hand at minus its amount, and a second one in the same opening takes
        /// its amount from the cash in hand shown.
        /// </summary>
        [Fact]
        public void AVoucherNeedsAGridLineAndCashPaymentsTakeTheirAmountsFromTheCashInHand()
        {
            Run(login =>
            {
                DayBookMngt form = Open(login);
                Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = 1;
                Application.DoEvents();
                Assert.Equal("DBK0501", Ui.Find<TextBox>(form, "txtRefNo").Text);
                Pick(form, "cmbSMode", "Cash");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Grid Should not empty.Please Add value in Grid", Dialogs.Text);

                // Add refuses a line without an amount.
                Pick(form, "cmbDBHead", Head);
                Ui.Click(form, "btnAdd");
                Assert.Equal("Please Enter Amount", Ui.Tip(form));
                Assert.Equal(0, Ui.Find<DataGridView>(form, "dataGridView1").Rows.Count);

                double shown;
                Assert.Equal("DBK0501", Save(form, 1, "100", "FUEL", out shown));
                IsVoucher("DBK0501", "Payment", "Cash", "100.00", "FUEL");
                Assert.Equal("-100.00", CashInHand());

                Assert.Equal("DBK0502", Save(form, 1, "40", "OIL", out shown));
                IsVoucher("DBK0502", "Payment", "Cash", "40.00", "OIL");
                Assert.Equal((shown - 40).ToString("0.00"), CashInHand());
                Assert.Equal("0503", Counter("Payment"));
                Assert.Equal("0501", Counter("Receipt"));
            });
        }

        [Fact]
        public void APaymentFoundThroughTheLookupIsUpdatedInPlace()
        {
            Run(login =>
            {
                Seed("DBK0400", "Payment", "Cheque", "500.00");
                DayBookMngt form = Open(login);
                Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = 1;
                Application.DoEvents();
                Lookup(form, "DBK0400");
                Assert.Equal("Cheque", Ui.Find<ComboBox>(form, "cmbSMode").Text);
                Assert.Equal(Head, Ui.Find<ComboBox>(form, "cmbDBHead").Text);
                Assert.Equal("500.00", Ui.Find<TextBox>(form, "txtAmount").Text);
                Assert.Equal("CH1", Ui.Find<TextBox>(form, "txtCCCheque").Text);

                Line(form, "650", "NEW NOTE");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Record Saved Successfully", Dialogs.Text);
                IsVoucher("DBK0400", "Payment", "Cheque", "650.00", "NEW NOTE");
                // An update neither numbers a new voucher nor touches the cash in hand.
                Assert.Equal("0501", Counter("Payment"));
                Assert.Equal("", CashInHand());
            });
        }

        /// <summary>
        /// On the counters as db/data.sql delivers them, a receipt and a payment of the day book
        /// and a bank entry get numbers of their own, and each is edited and cancelled without
        /// touching the others.
        /// </summary>
        [Fact]
        public void AReceiptAPaymentAndABankEntryOnTheDeliveredCountersAreNumberedEditedAndCancelledApart()
        {
            Run(login =>
            {
                DayBookMngt form = Open(login);
                double shown;
                string receipt = Save(form, 0, "300", "IN", out shown);
                string payment = Save(form, 1, "80", "OUT", out shown);
                Assert.NotEqual(receipt, payment);
                IsVoucher(receipt, "Receipt", "Cash", "300.00", "IN");
                IsVoucher(payment, "Payment", "Cash", "80.00", "OUT");
                Assert.Equal("220.00", CashInHand());

                // An edited voucher's cash counts once, at its new amount.
                Edit(form, 0, receipt, "320", "IN2");
                IsVoucher(receipt, "Receipt", "Cash", "320.00", "IN2");
                IsVoucher(payment, "Payment", "Cash", "80.00", "OUT");
                Assert.Equal("240.00", CashInHand());
                Edit(form, 1, payment, "90", "OUT2");
                IsVoucher(payment, "Payment", "Cash", "90.00", "OUT2");
                IsVoucher(receipt, "Receipt", "Cash", "320.00", "IN2");
                Assert.Equal("230.00", CashInHand());
                Cancel(form, 0, receipt);
                IsVoucher(receipt, "Receipt", "Cash", "320.00", "IN2", "Cancelled");
                IsVoucher(payment, "Payment", "Cash", "90.00", "OUT2");
                // The cancelled receipt's cash no longer counts in the cash in hand shown.
                Pick(form, "cmbSMode", "Cash");
                Assert.Equal("-90.00", Ui.Find<TextBox>(form, "txtCashInHand").Text);

                BANKENTRY bank = Start.Menu<BANKENTRY>(login, "bANKENTRYToolStripMenuItem");
                Pick(bank, "cmbBANKNAME", BankName);
                Pick(bank, "cmbTYPE", "Receipt");
                Ui.Set(bank, "txtAMOUNT", "700");
                Ui.Set(bank, "txtPNAME", Head);
                Dialogs.Seen.Clear();
                Ui.Click(bank, "btnSAVE");
                Assert.Equal("BANK ENTRY SAVED SUCCESSFULLY", Dialogs.Text);
                string entry = Convert.ToString(Db.Scalar("select RPNO from AUTO_BANKBALANCE where Bank_Name=@b", "@b", BankName));
                Assert.Equal(3, new[] { receipt, payment, entry }.Distinct().Count());

                Ui.Key(bank, Keys.F2);
                Ui.Set(bank, "txtVoucherNo", entry);
                Assert.Equal("700", Ui.Find<TextBox>(bank, "txtAMOUNT").Text);
                Ui.Set(bank, "txtAMOUNT", "750");
                Dialogs.Seen.Clear();
                Ui.Click(bank, "btnSAVE");
                Assert.Equal("BANK ENTRY UPDATED SUCCESSFULLY", Dialogs.Text);
                Ui.Set(bank, "txtVoucherNo", entry);
                Dialogs.Seen.Clear();
                Ui.Click(bank, "btnDELETE");
                Assert.Equal("OPERATION PERFORMED SUCCESSFULLY", Dialogs.Text);
                Assert.Equal("Cancelled", Bank(entry)["Status"]);
                IsVoucher(receipt, "Receipt", "Cash", "320.00", "IN2", "Cancelled");
                IsVoucher(payment, "Payment", "Cash", "90.00", "OUT2");

                Cancel(form, 1, payment);
                IsVoucher(payment, "Payment", "Cash", "90.00", "OUT2", "Cancelled");
                Written(Bank(entry), "RPNO", entry, "Date", Day, "Bank_Name", BankName, "Receipt", "750", "Payment", "0", "SETTMODE", "Cash",
                    "ChequeNo", "", "ChequeBank", "", "TransferBank", "", "PartyName", Head, "Narration", "", "Status", "Cancelled", "ATYPE", "Receipt",
                    "Firm", "DEMO STORE", "Session", "2026-2027");
            }, true);
        }

        [Fact]
        public void DeleteCancelsTheVoucherAndItsBankRowAndReportsAnUnknownReference()
        {
            Run(login =>
            {
                Seed("DBK0410", "Payment", "Cheque", "75.00");
                DayBookMngt form = Open(login);
                Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = 1;
                Application.DoEvents();
                Lookup(form, "DBK0410");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnDelete");
                Assert.Equal("OPERATION PERFORM SUCCESSFULLY", Dialogs.Text);
                Assert.Equal("Cancelled", Voucher("DBK0410")["Status"]);
                Assert.Equal("Cancelled", Bank("DBK0410")["Status"]);

                Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = 0;
                Application.DoEvents();
                Assert.Equal("DBK0501", Ui.Find<TextBox>(form, "txtRefNo").Text);
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnDelete");
                Assert.Equal("REFERENCE NO. NOT FOUND", Dialogs.Text);
            });
        }
    }
}
