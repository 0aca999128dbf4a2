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
    /// lookup is modified or cancelled.
    /// </summary>
    public class DayBookMngtTests
    {
        const string Head = "DBK HEAD";
        const string Scope = "POS_Code='POS1' and Location='MAIN' and Session='2026-2027' and Firm='DEMO STORE'";
        static readonly DateTime Day = DateTime.Today;

        /// <summary>
        /// Runs a test with a head in the day book master (entered by a screen missing from the
        /// source), the Receipt and Payment counters numbering DBK0501 on, and the day's cash in
        /// hand of POS1 taken away; all put back afterwards (with no opening balance of the day
        /// left behind by the form's roll-forward).
        /// </summary>
        static void Run(Action<Login> test)
        {
            DataTable counters = Db.Table("select Transaction_Description,Prefix,Reference_No from APOS_Transaction_Type where Transaction_Description in ('Receipt','Payment') and Transaction_Location='POS1'");
            DataTable hand = Db.Table("select * from APOS_DayBook_CashHand where Date=@d and " + Scope, "@d", Day);
            bool opened = Convert.ToInt32(Db.Scalar("select count(*) from APOS_DayBook_OpenBal where Date=@d and " + Scope, "@d", Day)) > 0;
            Db.Exec("insert into APOS_DayBook_Master(DBHead,DBType) values(@h,'Receipt')", "@h", Head);
            Db.Exec("update APOS_Transaction_Type set Prefix='DBK',Reference_No='0501' where Transaction_Description in ('Receipt','Payment') and Transaction_Location='POS1'");
            Db.Exec("delete from APOS_DayBook_CashHand where Date=@d and " + Scope, "@d", Day);
            Login login = Start.LogIn();
            try
            {
                test(login);
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_DayBook_Management where Reference_No like 'DBK%'");
                Db.Exec("delete from AUTO_BANKBALANCE where RPNO like 'DBK%'");
                Db.Exec("delete from APOS_DayBook_Master where DBHead=@h", "@h", Head);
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

        [Fact]
        public void ACashReceiptIsSavedWithItsBankRowStartsTheDaysCashInHandAndAdvancesTheNumber()
        {
            Run(login =>
            {
                DayBookMngt form = Open(login);
                Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = 0;
                Application.DoEvents();
                Assert.Equal("DBK0501", Ui.Find<TextBox>(form, "txtRefNo").Text);
                Pick(form, "cmbSMode", "Cash");
                Assert.True(Ui.Find<TextBox>(form, "txtCashInHand").Visible);
                Line(form, "250", "TEA");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");

                Assert.Equal("Record Saved Successfully", Dialogs.Text);
                DataRow v = Voucher("DBK0501");
                Assert.Equal(Day, v["Date"]);
                Assert.Equal("Receipt", v["DayBook_Type"]);
                Assert.Equal("Cash", v["Settlement_Mode"]);
                Assert.Equal(Head, v["DayBook_Head"]);
                Assert.Equal("250.00", v["Cash"]);
                Assert.Equal("0.00", v["Cheque"]);
                Assert.Equal("250.00", v["Amount"]);
                Assert.Equal("0.00", v["Pay_Amount"]);
                Assert.Equal("TEA", v["Narration"]);
                Assert.Equal("Paid", v["Status"]);
                Assert.Equal("MAIN", v["Location"]);
                Assert.Equal("2026-2027", v["Session"]);
                Assert.Equal("DEMO STORE", v["Firm"]);
                DataRow b = Bank("DBK0501");
                Assert.Equal("250.00", b["Receipt"]);
                Assert.Equal("0.00", b["Payment"]);
                Assert.Equal("DB", b["Type"]);
                Assert.Equal("Receipt", b["ATYPE"]);
                Assert.Equal(Head, b["PartyName"]);
                Assert.Equal("250.00", CashInHand());
                Assert.Equal("0502", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location='POS1'"));
                Assert.Equal("0501", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location='POS1'"));
                Assert.Equal(0, Ui.Find<DataGridView>(form, "dataGridView1").Rows.Count);
            });
        }

        [Fact]
        public void AVoucherNeedsAGridLineAndACashPaymentTakesItsAmountFromTheCashInHandShown()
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

                Db.Exec("insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm) values(@d,'POS1','999.00','MAIN','2026-2027','DEMO STORE')", "@d", Day);
                double shown = Convert.ToDouble(Ui.Find<TextBox>(form, "txtCashInHand").Text);
                Line(form, "100", "FUEL");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Record Saved Successfully", Dialogs.Text);
                DataRow v = Voucher("DBK0501");
                Assert.Equal("Payment", v["DayBook_Type"]);
                Assert.Equal("100.00", v["Cash"]);
                Assert.Equal("0.00", v["Amount"]);
                Assert.Equal("100.00", v["Pay_Amount"]);
                Assert.Equal("100.00", Bank("DBK0501")["Payment"]);
                Assert.Equal((shown - 100).ToString("0.00"), CashInHand());
                Assert.Equal("0502", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location='POS1'"));
            });
        }

        [Fact]
        public void AVoucherFoundThroughTheLookupIsUpdatedInPlace()
        {
            Run(login =>
            {
                Seed("DBK0400", "Receipt", "Cheque", "500.00");
                DayBookMngt form = Open(login);
                Ui.Find<ComboBox>(form, "cmbDBType").SelectedIndex = 0;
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
                DataRow v = Voucher("DBK0400");
                Assert.Equal("650", v["Amount"]);
                Assert.Equal("650.00", v["Cheque"]);
                Assert.Equal("0.00", v["Cash"]);
                Assert.Equal("NEW NOTE", v["Narration"]);
                Assert.Equal("Paid", v["Status"]);
                Assert.Equal("650.00", Bank("DBK0400")["Receipt"]);
                // An update neither numbers a new voucher nor touches the cash in hand.
                Assert.Equal("0501", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location='POS1'"));
                Assert.Equal("", CashInHand());
            });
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
