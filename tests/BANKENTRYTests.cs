/*
 * Tests of the bank entry form, which records bank receipts and payments under voucher numbers
 * taken from the 'Bank' counter. Run wraps every test: it saves the counter's prefix and number,
 * sets them to BEV and 0801 so the expected vouchers are known in advance, adds two test banks,
 * logs in and opens the form. In its finally block it removes every BEV entry and both banks and
 * puts the counter back. Seed writes an entry straight into the table in the shape the form saves,
 * which gives the edit-mode tests a voucher to find. Entry reads one entry back, and Pick selects
 * a combo item by its exact text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Bank entry (Transactions > Bank Entry): bank receipts and payments in AUTO_BANKBALANCE,
    /// numbered by the 'Bank' counter in NEW mode (F1), found by voucher number and updated or
    /// cancelled in EDIT mode (F2).
    /// </summary>
    public class BANKENTRYTests
    {
        /// <summary>
        /// Limits counter reads and writes to the 'Bank' row of a single firm and session; every
        /// counter query in these tests appends it.
        /// </summary>
        const string Counter = "Transaction_Description='Bank' and Session='2026-2027' and Firm='DEMO STORE'";

        /// <summary>
        /// Runs a test with two banks (entered by BankMaster, which is missing from the source) and
        /// the 'Bank' counter numbering BEV0801 on; put back afterwards.
        /// </summary>
        static void Run(Action<BANKENTRY> test)
        {
            // Rows[0] requires the counter row to exist already; the old values are kept so the
            // finally block can restore them.
            DataRow old = Db.Table("select Prefix,Reference_No from APOS_Transaction_Type where " + Counter).Rows[0];
            // The voucher number is prefix plus reference, so the first new entry becomes BEV0801.
            Db.Exec("update APOS_Transaction_Type set Prefix='BEV',Reference_No='0801' where " + Counter);
            Db.Exec("insert into AUTO_Bank(Bank_Name) values('BE BANK ONE')");
            Db.Exec("insert into AUTO_Bank(Bank_Name) values('BE BANK TWO')");
            Login login = Start.LogIn();
            try
            {
                BANKENTRY form = Start.Menu<BANKENTRY>(login, "bANKENTRYToolStripMenuItem");
                // The dialog log is cleared after the form opens, so each test sees only messages
                // from its own steps.
                Dialogs.Seen.Clear();
                test(form);
            }
            finally
            {
                // The dialog answer is set back to OK so that the next test starts from the
                // default answer.
                Dialogs.Answer = DialogResult.OK;
                Start.Stop(login);
                // The prefix match covers both saved entries and seeded ones (BEV0750, BEV0760,
                // BEV0901).
                Db.Exec("delete from AUTO_BANKBALANCE where RPNO like 'BEV%'");
                Db.Exec("delete from AUTO_Bank where Bank_Name like 'BE BANK%'");
                // The restore is parameterised and writes back exactly the values read at the
                // start.
                Db.Exec("update APOS_Transaction_Type set Prefix=@p,Reference_No=@r where " + Counter, "@p", old["Prefix"], "@r", old["Reference_No"]);
            }
        }

        /// <summary>An entry as btnSAVE_Click writes it.</summary>
        static void Seed(string voucher, string type, string amount)
        {
            // The amount goes into Receipt or Payment depending on the type, with "0" in the other
            // column; Seed("BEV0760", "Payment", "120") stores Receipt "0" and Payment "120", both
            // as text.
            bool receipt = type == "Receipt";
            Db.Exec("insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,Receipt,Payment,SETTMODE,ChequeNo,ChequeBank,TransferBank,PartyName,Narration,Status,ATYPE,Firm,Session) " +
                "values(@v,@d,'BE BANK ONE',@r,@p,'Cash','','','','BE PARTY','OLD','Paid',@t,'DEMO STORE','2026-2027')",
                "@v", voucher, "@d", DateTime.Today, "@r", receipt ? amount : "0", "@p", receipt ? "0" : amount, "@t", type);
        }

        static DataRow Entry(string voucher)
        {
            // Single fails the test if the voucher is missing or appears on more than one row.
            return Db.Table("select * from AUTO_BANKBALANCE where RPNO=@v", "@v", voucher).Rows.Cast<DataRow>().Single();
        }

        static void Pick(Control form, string combo, string text)
        {
            ComboBox box = Ui.Find<ComboBox>(form, combo);
            // FindStringExact returns -1 when no item matches, and the assert turns that into a
            // readable message.
            int i = box.FindStringExact(text);
            Assert.True(i >= 0, text + " is not in " + combo);
            box.SelectedIndex = i;
            // Setting SelectedIndex raises the form's selection handlers; DoEvents lets them
            // finish before the next step.
            Application.DoEvents();
        }

        [Fact]
        public void TwoNewReceiptsInOneOpeningAreSavedAsPaidUnderTheNextVoucherNumbers()
        {
            Run(form =>
            {
                // F1 is new mode; with automatic numbering the voucher box stays disabled.
                Ui.Key(form, Keys.F1);
                Assert.False(Ui.Find<TextBox>(form, "txtVoucherNo").Enabled);
                Pick(form, "cmbBANKNAME", "BE BANK TWO");
                Pick(form, "cmbTYPE", "Receipt");
                // Cash is already chosen as the settlement mode once a type is picked.
                Assert.Equal("Cash", Ui.Find<ComboBox>(form, "cmbSETTMODE").Text);
                Ui.Set(form, "txtAMOUNT", "2500");
                Ui.Set(form, "txtPNAME", "BE PARTY");
                Ui.Set(form, "txtNARRATION", "DEPOSIT");
                Ui.Click(form, "btnSAVE");

                Assert.Equal("BANK ENTRY SAVED SUCCESSFULLY", Dialogs.Text);
                DataRow r = Entry("BEV0801");
                Assert.Equal(DateTime.Today, r["Date"]);
                Assert.Equal("BE BANK TWO", r["Bank_Name"]);
                Assert.Equal("Receipt", r["ATYPE"]);
                Assert.Equal("2500", r["Receipt"]);
                Assert.Equal("0", r["Payment"]);
                Assert.Equal("Cash", r["SETTMODE"]);
                Assert.Equal("BE PARTY", r["PartyName"]);
                Assert.Equal("DEPOSIT", r["Narration"]);
                Assert.Equal("Paid", r["Status"]);
                Assert.Equal("DEMO STORE", r["Firm"]);
                Assert.Equal("2026-2027", r["Session"]);
                // Each save advances the counter by one while keeping four digits: 0801 becomes
                // 0802.
                Assert.Equal("0802", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
                // After a save the amount box is cleared for the next entry.
                Assert.Equal("", Ui.Find<TextBox>(form, "txtAMOUNT").Text);

                // A second entry in the same opening: the cleared bank, type and mode are picked
                // again as they were.
                Pick(form, "cmbBANKNAME", "BE BANK TWO");
                Pick(form, "cmbTYPE", "Receipt");
                Pick(form, "cmbSETTMODE", "Cash");
                Ui.Set(form, "txtAMOUNT", "300");
                Ui.Set(form, "txtPNAME", "BE PARTY");
                Ui.Set(form, "txtNARRATION", "SECOND");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnSAVE");
                Assert.Equal("BANK ENTRY SAVED SUCCESSFULLY", Dialogs.Text);
                r = Entry("BEV0802");
                Assert.Equal(DateTime.Today, r["Date"]);
                Assert.Equal("BE BANK TWO", r["Bank_Name"]);
                Assert.Equal("Receipt", r["ATYPE"]);
                Assert.Equal("300", r["Receipt"]);
                Assert.Equal("0", r["Payment"]);
                Assert.Equal("Cash", r["SETTMODE"]);
                Assert.Equal("", r["ChequeNo"]);
                Assert.Equal("", r["ChequeBank"]);
                Assert.Equal("", r["TransferBank"]);
                Assert.Equal("BE PARTY", r["PartyName"]);
                Assert.Equal("SECOND", r["Narration"]);
                Assert.Equal("Paid", r["Status"]);
                Assert.Equal("DEMO STORE", r["Firm"]);
                Assert.Equal("2026-2027", r["Session"]);
                // Columns the form does not write stay DBNull.
                Assert.Equal(DBNull.Value, r["PartyCode"]);
                Assert.Equal(DBNull.Value, r["POS_Code"]);
                Assert.Equal(DBNull.Value, r["Location"]);
                Assert.Equal(DBNull.Value, r["Type"]);
                Assert.Equal("0803", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            });
        }

        [Fact]
        public void WithManualNumberingANewEntryTakesTheTypedVoucherNumber()
        {
            // Ref_Auto '0' switches the counter to manual numbering; it is set before Run so the
            // form reads it when it opens, and the finally block sets it back to '1'.
            Db.Exec("update APOS_Transaction_Type set Ref_Auto='0' where " + Counter);
            try
            {
                Run(form =>
                {
                    Ui.Key(form, Keys.F1);
                    Pick(form, "cmbBANKNAME", "BE BANK ONE");
                    Pick(form, "cmbTYPE", "Receipt");
                    Ui.Set(form, "txtAMOUNT", "400");
                    Ui.Click(form, "btnSAVE");
                    // With manual numbering and no voucher typed, the save is refused with a tip
                    // rather than a dialog, and no row with an empty voucher is written.
                    Assert.Equal("VOUCHER NO. SHOULDN'T EMPTY", Ui.Tip(form));
                    Assert.Equal("", Dialogs.Text);
                    Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from AUTO_BANKBALANCE where RPNO=''")));

                    TextBox voucher = Ui.Find<TextBox>(form, "txtVoucherNo");
                    Assert.True(voucher.Enabled);
                    // The voucher is written straight into the box, and DoEvents lets its change
                    // handlers run.
                    voucher.Text = "BEV0901";
                    Application.DoEvents();
                    Pick(form, "cmbBANKNAME", "BE BANK ONE");
                    Pick(form, "cmbTYPE", "Receipt");
                    Pick(form, "cmbSETTMODE", "Cash");
                    Ui.Set(form, "txtAMOUNT", "400");
                    Ui.Click(form, "btnSAVE");
                    Assert.Equal("BANK ENTRY SAVED SUCCESSFULLY", Dialogs.Text);
                    Assert.Equal("400", Entry("BEV0901")["Receipt"]);
                });
            }
            finally
            {
                // Removes any empty-voucher row in case one was written before an assertion
                // failed.
                Db.Exec("delete from AUTO_BANKBALANCE where RPNO=''");
                Db.Exec("update APOS_Transaction_Type set Ref_Auto='1' where " + Counter);
            }
        }

        [Fact]
        public void ANewEntryNeedsABankATypeAndAnAmount()
        {
            Run(form =>
            {
                // The checks run in the order bank, type, amount: each tip appears only once the
                // field before it is filled.
                Ui.Click(form, "btnSAVE");
                Assert.Equal("BANK NAME SHOULDN'T EMPTY", Ui.Tip(form));
                Pick(form, "cmbBANKNAME", "BE BANK ONE");
                Ui.Click(form, "btnSAVE");
                Assert.Equal("ENTRY TYPE SHOULDN'T EMPTY", Ui.Tip(form));
                Pick(form, "cmbTYPE", "Payment");
                Ui.Click(form, "btnSAVE");
                Assert.Equal("AMOUNT SHOULDN'T EMPTY", Ui.Tip(form));
                Assert.Equal("", Dialogs.Text);
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from AUTO_BANKBALANCE where RPNO like 'BEV%'")));
                // A refused save leaves the counter unchanged.
                Assert.Equal("0801", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            });
        }

        [Fact]
        public void AnEntryFoundByItsVoucherInEditModeIsUpdated()
        {
            // Seeded before Run, with a number below 0801 so it never clashes with vouchers the
            // counter hands out.
            Seed("BEV0750", "Receipt", "900");
            Run(form =>
            {
                Ui.Key(form, Keys.F2);
                TextBox voucher = Ui.Find<TextBox>(form, "txtVoucherNo");
                Assert.True(voucher.Enabled);
                // In edit mode (F2) existing vouchers are offered in the box's autocomplete list.
                Assert.Contains("BEV0750", voucher.AutoCompleteCustomSource.Cast<string>());
                voucher.Text = "BEV0750";
                // Typing a known voucher loads that entry's bank, type, amount and party into the
                // form.
                Application.DoEvents();
                Assert.Equal("BE BANK ONE", Ui.Find<ComboBox>(form, "cmbBANKNAME").Text);
                Assert.Equal("Receipt", Ui.Find<ComboBox>(form, "cmbTYPE").Text);
                Assert.Equal("900", Ui.Find<TextBox>(form, "txtAMOUNT").Text);
                Assert.Equal("BE PARTY", Ui.Find<TextBox>(form, "txtPNAME").Text);

                Pick(form, "cmbTYPE", "Payment");
                Ui.Set(form, "txtAMOUNT", "950");
                Ui.Set(form, "txtNARRATION", "RETURNED");
                Ui.Click(form, "btnSAVE");
                Assert.Equal("BANK ENTRY UPDATED SUCCESSFULLY", Dialogs.Text);
                DataRow r = Entry("BEV0750");
                Assert.Equal("Payment", r["ATYPE"]);
                Assert.Equal("950", r["Payment"]);
                // Changing the type to Payment moves the amount across: Payment becomes 950 and
                // Receipt 0.
                Assert.Equal("0", r["Receipt"]);
                Assert.Equal("RETURNED", r["Narration"]);
                Assert.Equal("Paid", r["Status"]);
                // An update keeps its voucher and does not advance the counter.
                Assert.Equal("0801", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            });
        }

        [Fact]
        public void DeleteCancelsAnEntryInEditModeOnly()
        {
            Seed("BEV0760", "Payment", "120");
            Run(form =>
            {
                Ui.Click(form, "btnDELETE");
                // Delete outside edit mode does nothing and shows no dialog.
                Assert.Equal("", Dialogs.Text);

                Ui.Key(form, Keys.F2);
                Ui.Click(form, "btnDELETE");
                // In edit mode with no voucher, delete is refused with a tip and the entry stays
                // Paid.
                Assert.Equal("VOUCHER NO. SHOULDN'T EMPTY", Ui.Tip(form));
                Assert.Equal("Paid", Entry("BEV0760")["Status"]);

                Ui.Set(form, "txtVoucherNo", "BEV0760");
                Ui.Click(form, "btnDELETE");
                Assert.Equal("OPERATION PERFORMED SUCCESSFULLY", Dialogs.Text);
                DataRow r = Entry("BEV0760");
                // Deleting only marks the entry Cancelled; the row and its amount remain.
                Assert.Equal("Cancelled", r["Status"]);
                Assert.Equal("120", r["Payment"]);
                // The voucher box is cleared after the cancel.
                Assert.Equal("", Ui.Find<TextBox>(form, "txtVoucherNo").Text);
            });
        }
    }
}
