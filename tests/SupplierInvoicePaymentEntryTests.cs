/*
 * Tests for the supplier invoice/payment entry form, driven as a user would through its controls
 * and checked against APOS_AR_CustSettlement and the 'AS Payment' counter row of POS1. Run wraps
 * each test: it saves the counter, sets it to SIP0701, adds two suppliers and opens the form.
 * Afterwards it removes every SIP% entry and both suppliers and restores the counter. Line,
 * Supplier and Raise enter lines through key and click events. List and Listed open the Modify
 * list and pick an entry from it. Seed writes stored lines directly, for tests that start from
 * existing entries.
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
    /// Supplier invoice/payment entry (Transactions > Supplier Invoice Payment Entry): Dr/Cr lines
    /// of suppliers found through SP_LEDGERKEYUP, saved under the number the 'AS Payment' counter
    /// gives through GETASRECEIPTSERIES and GETASRECEIPTCURRSERIES; an entry picked for Modify is
    /// saved again or cancelled.
    /// </summary>
    public class SupplierInvoicePaymentEntryTests
    {
        /// <summary>
        /// Where-clause text concatenated into the counter queries; it selects the counter row for
        /// POS1.
        /// </summary>
        const string Counter = "Transaction_Description='AS Payment' and Transaction_Location='POS1'";

        /// <summary>
        /// Runs a test with two suppliers (entered by Supplier_Master) and the 'AS Payment' counter
        /// numbering SIP0701 on; put back afterwards.
        /// </summary>
        static void Run(Action<SupplierInvoicePaymentEntry> test)
        {
            // Keeps the counter's prefix and number so the finally can restore them. Rows[0]
            // throws if POS1 has no such counter.
            DataRow old = Db.Table("select Prefix,Reference_No from APOS_Transaction_Type where " + Counter).Rows[0];
            // Prefix SIP plus number 0701 gives SIP0701 as the first entry number.
            Db.Exec("update APOS_Transaction_Type set Prefix='SIP',Reference_No='0701' where " + Counter);
            // The two suppliers have different names and cities. Later lines type "FIRST" or the
            // city "NASIK" to find them through the search.
            Db.Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,CityName) values('SIPS1','SIP FIRST SUPPLIER','PUNE')");
            Db.Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,CityName) values('SIPS2','SIP SECOND SUPPLIER','NASIK')");
            Login login = Start.LogIn();
            try
            {
                SupplierInvoicePaymentEntry form = Start.Menu<SupplierInvoicePaymentEntry>(login, "supplierInvoicePaymentEntryToolStripMenuItem");
                // The form opens on POS1, which the counter and the saved POS_Code depend on.
                Assert.Equal("POS1", Ui.Find<ComboBox>(form, "cmbPOS").Text);
                // Clears the dialogs seen while opening, so each test checks only its own
                // messages.
                Dialogs.Seen.Clear();
                test(form);
            }
            finally
            {
                // Tests set Answer to Cancel for confirmations, so it is reset before the next
                // test.
                Dialogs.Answer = DialogResult.OK;
                Start.Stop(login);
                // Removes every entry numbered SIP%, including seeded rows and the AR and POS2
                // rows inserted by a test.
                Db.Exec("delete from APOS_AR_CustSettlement where AR_ReceiptNo like 'SIP%'");
                Db.Exec("delete from APOS_Supplier_Master where Supplier_Code like 'SIPS%'");
                Db.Exec("update APOS_Transaction_Type set Prefix=@p,Reference_No=@r where " + Counter, "@p", old["Prefix"], "@r", old["Reference_No"]);
            }
        }

        /// <summary>An entry's line as btnSave_Click writes it.</summary>
        static void Seed(string entry, string type, string code, string name, string bctype, string number, string amount)
        {
            // Writes one stored line. Example: type Dr, Bill No., INV2, 250 gives PInvoiceNo INV2,
            // Cheque_No "", DR 250 and CR 0.00; a Cheque No. Cr line fills the other columns
            // instead. Narration is OLD, Type ASIP and Status Completed.
            Db.Exec("insert into APOS_AR_CustSettlement(AR_ReceiptNo,EntryType,Received_Date,Cust_Code,Cust_Name,BCType,BCTypeNo,PInvoiceNo,Cheque_No,Cust_CurrRecptAmt,DR,CR,Narration,Type,Status,POS_Code,Session,Firm) " +
                "values(@e,@t,@d,@c,@n,@b,@no,@pi,@ch,@a,@dr,@cr,'OLD','ASIP','Completed','POS1','2026-2027','DEMO STORE')",
                "@e", entry, "@t", type, "@d", DateTime.Today, "@c", code, "@n", name, "@b", bctype, "@no", number,
                "@pi", bctype == "Bill No." ? number : "", "@ch", bctype == "Cheque No." ? number : "", "@a", amount,
                "@dr", type == "Dr" ? amount : "0.00", "@cr", type == "Cr" ? amount : "0.00");
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected Control handler such as OnKeyUp through reflection with the given
            // event args. It then lets queued messages run.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Types a supplier code (its key release runs the SP_LEDGERKEYUP search) and takes the
        /// top suggestion with Enter.
        /// </summary>
        static void Supplier(SupplierInvoicePaymentEntry form, string typed)
        {
            TextBox code = Ui.Find<TextBox>(form, "txtSCode");
            code.Text = typed;
            // Setting Text raises no key event, so the key release is raised by hand to start the
            // search.
            Raise(code, "OnKeyUp", new KeyEventArgs(Keys.D1));
            // The suggestion list must be showing; otherwise Enter would have nothing to take.
            Assert.True(Ui.Find<DataGridView>(form, "dgvSupplierList").Visible);
            Ui.Key(code, Keys.Enter);
        }

        /// <summary>
        /// Fills one line in order (type, supplier, bill/cheque kind, number, amount, remark) and
        /// adds it to the grid.
        /// </summary>
        static void Line(SupplierInvoicePaymentEntry form, string type, string typed, string bctype, string number, string amount, string remark)
        {
            Ui.Find<ComboBox>(form, "cmbType").SelectedItem = type;
            Supplier(form, typed);
            Ui.Find<ComboBox>(form, "cmbBCType").SelectedItem = bctype;
            Ui.Set(form, "txtBillChequeNo", number);
            Ui.Set(form, "txtInvPmtAmount", amount);
            Ui.Set(form, "txtRemark", remark);
            Ui.Click(form, "btnAdd");
        }

        /// <summary>
        /// Switches to Modify and opens the entry list FormList with F1, as a user does.
        /// </summary>
        static FormList List(SupplierInvoicePaymentEntry form)
        {
            // Checks the Modify option before F1 opens the entry list.
            Ui.Find<RadioButton>(form, "rbtnModify").PerformClick();
            Application.DoEvents();
            Ui.Key(form, Keys.F1);
            // Open returns the FormList that is open, or null once it has closed.
            FormList list = Ui.Open<FormList>();
            Assert.NotNull(list);
            return list;
        }

        /// <summary>The entry numbers FormList lists, and its row of that entry made current.</summary>
        static string[] Listed(FormList list, string entry)
        {
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvList");
            // Single throws if the entry is missing or listed more than once, so this also checks
            // that it appears exactly once.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == entry).Cells[0];
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
        }

        static DataTable Lines(string entry)
        {
            // Sorting EntryType descending puts Dr lines before Cr lines, so Rows[0] is the Dr
            // line when an entry has one of each.
            return Db.Table("select * from APOS_AR_CustSettlement where AR_ReceiptNo=@e order by EntryType desc", "@e", entry);
        }

        [Fact]
        public void ANewEntrySavesItsBillAndChequeLinesUnderTheNextNumber()
        {
            Run(form =>
            {
                // The number shown is the prefix plus the counter: SIP + 0701.
                Assert.Equal("SIP0701", Ui.Find<TextBox>(form, "txtEntryNo").Text);
                // "FIRST" matches the name of SIPS1.
                Line(form, "Dr", "FIRST", "Bill No.", "INV77", "1500", "FIRST BILL");
                // "NASIK" is the city of SIPS2; the line is expected to pick that supplier.
                Line(form, "Cr", "NASIK", "Cheque No.", "CHQ9", "1000", "PART PAID");
                Assert.Equal(2, Ui.Find<DataGridView>(form, "dgvSuppBillPayment").Rows.Count);
                Ui.Click(form, "btnSave");

                Assert.Equal("SUPPLIER INVOICE/PAYMENT ENTRY SAVED SUCCESSFULLY", Dialogs.Text);
                DataTable t = Lines("SIP0701");
                Assert.Equal(2, t.Rows.Count);
                DataRow dr = t.Rows[0];
                Assert.Equal("Dr", dr["EntryType"]);
                Assert.Equal(DateTime.Today, dr["Received_Date"]);
                Assert.Equal("SIPS1", dr["Cust_Code"]);
                Assert.Equal("SIP FIRST SUPPLIER", dr["Cust_Name"]);
                Assert.Equal("INV77", dr["PInvoiceNo"]);
                Assert.Equal("", dr["Cheque_No"]);
                // Amounts are stored as typed ("1500"), and the unused side as "0.00".
                Assert.Equal("1500", dr["DR"]);
                Assert.Equal("0.00", dr["CR"]);
                Assert.Equal("FIRST BILL", dr["Narration"]);
                Assert.Equal("ASIP", dr["Type"]);
                Assert.Equal("Completed", dr["Status"]);
                Assert.Equal("POS1", dr["POS_Code"]);
                Assert.Equal("2026-2027", dr["Session"]);
                Assert.Equal("DEMO STORE", dr["Firm"]);
                DataRow cr = t.Rows[1];
                Assert.Equal("SIPS2", cr["Cust_Code"]);
                Assert.Equal("Cheque No.", cr["BCType"]);
                Assert.Equal("CHQ9", cr["Cheque_No"]);
                Assert.Equal("", cr["PInvoiceNo"]);
                Assert.Equal("0.00", cr["DR"]);
                Assert.Equal("1000", cr["CR"]);
                // The procedure advanced the counter, and the form offers the next number.
                Assert.Equal("0702", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
                Assert.Equal("SIP0702", Ui.Find<TextBox>(form, "txtEntryNo").Text);
                // The grid is emptied after the save.
                Assert.Equal(0, Ui.Find<DataGridView>(form, "dgvSuppBillPayment").Rows.Count);
            });
        }

        [Fact]
        public void ALineNeedsASupplierTheSameLineAddedAgainIsReplacedAndAnEmptyEntryIsNotSaved()
        {
            Run(form =>
            {
                // With no lines, Save shows a tooltip instead of saving.
                Ui.Click(form, "btnSave");
                Assert.Equal("Must be One Record to Save/Update", Ui.Tip(form, "toolTipTitle"));
                Ui.Find<ComboBox>(form, "cmbType").SelectedItem = "Dr";
                // Add with no supplier is refused by a tooltip.
                Ui.Click(form, "btnAdd");
                Assert.Equal("SUPPLIER CODE SHOULDN'T EMPTY", Ui.Tip(form, "toolTipTitle"));

                Line(form, "Dr", "SIPS1", "Bill No.", "INV5", "100", "ONE");
                // Same type, supplier and number with an empty amount replaces the first line
                // rather than adding one. Its amount becomes "0" and its remark AGAIN.
                Line(form, "Dr", "SIPS1", "Bill No.", "INV5", "", "AGAIN");
                DataGridView grid = Ui.Find<DataGridView>(form, "dgvSuppBillPayment");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("0", grid[6, 0].Value);
                Assert.Equal("AGAIN", grid[7, 0].Value);

                // The grid's delete column removes a line once the user confirms (a click on its
                // image raised through the grid's OnCellContentClick).
                Line(form, "Cr", "SIPS2", "Cheque No.", "CHQ5", "80", "TWO");
                Assert.Equal(2, grid.Rows.Count);
                MethodInfo click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Cancel at the confirmation keeps the line.
                Dialogs.Answer = DialogResult.Cancel;
                // Column 8 is the delete column; row 0 is the INV5 line.
                click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(8, 0) });
                Assert.Equal(2, grid.Rows.Count);
                Dialogs.Answer = DialogResult.OK;
                click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(8, 0) });
                // Only the cheque line CHQ5 remains; column 5 holds the number.
                Assert.Equal("CHQ5", grid.Rows.Cast<DataGridViewRow>().Single().Cells[5].Value);
                // The two confirmations are the only dialogs recorded, joined by a new line. No
                // save message appears.
                Assert.Equal("ARE YOU SURE WANT TO DELETE?" + Environment.NewLine + "ARE YOU SURE WANT TO DELETE?", Dialogs.Text);
                Assert.Equal(0, Lines("SIP0701").Rows.Count);
                // Nothing was saved, so the counter still stands at 0701.
                Assert.Equal("0701", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            });
        }

        [Fact]
        public void AnEntryPickedInTheListIsSavedAgainWithItsMiddleLineChangedALineRemovedAndALineAdded()
        {
            Run(form =>
            {
                Line(form, "Dr", "FIRST", "Bill No.", "INV1", "400", "FIRST BILL");
                Line(form, "Cr", "SIPS2", "Cheque No.", "CHQ1", "300", "FIRST CHEQUE");
                Line(form, "Dr", "SIPS2", "Bill No.", "INV2", "200", "SECOND BILL");
                Ui.Click(form, "btnSave");
                Assert.Equal(3, Lines("SIP0701").Rows.Count);

                FormList list = List(form);
                // Only the just-saved entry is listed.
                Assert.Equal(new[] { "SIP0701" }, Listed(list, "SIP0701"));
                Ui.Click(list, "btnSelect");
                // The list closes after the pick.
                Assert.Null(Ui.Open<FormList>());
                Assert.Equal("SIP0701", Ui.Find<TextBox>(form, "txtEntryNo").Text);
                DataGridView grid = Ui.Find<DataGridView>(form, "dgvSuppBillPayment");
                Func<string[]> numbers = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[5].Value)).ToArray();
                // The picked entry reloads its three lines in the order they were saved.
                Assert.Equal(new[] { "INV1", "CHQ1", "INV2" }, numbers());
                // The middle line entered again (same type, date, supplier and number) takes the
                // new amount and remark; the last is removed with the delete column's image
                // (clicked through the grid's OnCellContentClick) and a new line added.
                Line(form, "Cr", "SIPS2", "Cheque No.", "CHQ1", "350", "PART CHEQUE");
                // Row 2 is INV2; clicking its delete column removes it.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(8, 2) });
                Line(form, "Cr", "SIPS1", "Cheque No.", "CHQ2", "150", "NEW CHEQUE");
                // CHQ1 stays in place with its new amount, INV2 is gone and CHQ2 is appended.
                Assert.Equal(new[] { "INV1", "CHQ1", "CHQ2" }, numbers());
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnSave");

                Assert.Equal("SUPPLIER INVOICE/PAYMENT ENTRY UPDATED SUCCESSFULLY", Dialogs.Text);
                // The date as Convert.ToString renders it, followed by the separator.
                string day = DateTime.Today.ToString() + "|";
                // Rows are sorted by BCTypeNo: CHQ1, CHQ2, INV1. For a cheque line, PInvoiceNo is
                // empty and Cust_CurrRecptAmt repeats the amount; for CHQ1 that is 350 with DR
                // 0.00 and CR 350.
                Assert.Equal(new[]
                {
                    "SIP0701|Cr|" + day + "SIPS2|SIP SECOND SUPPLIER|Cheque No.|CHQ1||CHQ1|350|0.00|350|PART CHEQUE|ASIP|Completed|POS1|2026-2027|DEMO STORE",
                    "SIP0701|Cr|" + day + "SIPS1|SIP FIRST SUPPLIER|Cheque No.|CHQ2||CHQ2|150|0.00|150|NEW CHEQUE|ASIP|Completed|POS1|2026-2027|DEMO STORE",
                    "SIP0701|Dr|" + day + "SIPS1|SIP FIRST SUPPLIER|Bill No.|INV1|INV1||400|400|0.00|FIRST BILL|ASIP|Completed|POS1|2026-2027|DEMO STORE",
                }, Db.Table("select AR_ReceiptNo,EntryType,Received_Date,Cust_Code,Cust_Name,BCType,BCTypeNo,PInvoiceNo,Cheque_No,Cust_CurrRecptAmt,DR,CR,Narration,Type,Status,POS_Code,Session,Firm from APOS_AR_CustSettlement where AR_ReceiptNo='SIP0701' order by BCTypeNo")
                    .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(Convert.ToString))).ToArray());
                // The update kept SIP0701 and did not advance the counter past 0702.
                Assert.Equal("0702", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            });
        }

        [Fact]
        public void TheListHoldsThisPOSsEntriesAndDeleteCancelsEveryLineOfThePickedEntry()
        {
            // Seeded before Run, so the list already holds them when the form opens. Run's cleanup
            // removes them too.
            Seed("SIP0660", "Dr", "SIPS1", "SIP FIRST SUPPLIER", "Bill No.", "INV2", "250");
            Seed("SIP0660", "Cr", "SIPS1", "SIP FIRST SUPPLIER", "Cheque No.", "CHQ3", "250");
            Seed("SIP0670", "Dr", "SIPS2", "SIP SECOND SUPPLIER", "Bill No.", "INV3", "90");
            // An AR receipt of the same POS and another POS's entry are not listed.
            Db.Exec("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Type,Status,POS_Code,Session,Firm) values('SIP0680','AR','Completed','POS1','2026-2027','DEMO STORE')");
            Db.Exec("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Type,Status,POS_Code,Session,Firm) values('SIP0690','ASIP','Completed','POS2','2026-2027','DEMO STORE')");
            Run(form =>
            {
                // Escape closes the list without a pick.
                FormList list = List(form);
                // Escape closes the list without loading any lines.
                Ui.Key(list, Keys.Escape);
                Assert.Null(Ui.Open<FormList>());
                Assert.Equal(0, Ui.Find<DataGridView>(form, "dgvSuppBillPayment").Rows.Count);

                list = List(form);
                // SIP0660 has two lines but is listed once, before SIP0670.
                Assert.Equal(new[] { "SIP0660", "SIP0670" }, Listed(list, "SIP0660"));
                // Enter on the list's grid picks the current row, as btnSelect does.
                Ui.Key(Ui.Find<DataGridView>(list, "dgvList"), Keys.Enter);
                Assert.Null(Ui.Open<FormList>());
                // Both lines of SIP0660 are loaded.
                Assert.Equal(2, Ui.Find<DataGridView>(form, "dgvSuppBillPayment").Rows.Count);
                Dialogs.Answer = DialogResult.Cancel;
                Ui.Click(form, "btnDelete");
                // With Cancel at the confirmation, the entry stays Completed.
                Assert.Equal("Completed", Lines("SIP0660").Rows[0]["Status"]);

                Dialogs.Seen.Clear();
                Dialogs.Answer = DialogResult.OK;
                Ui.Click(form, "btnDelete");
                // The confirmation is followed by the deletion message.
                Assert.Equal("ARE YOU SURE WANT TO DELETE?" + Environment.NewLine + "SUPPLIER INVOICE/PAYMENT ENTRY DELETED SUCCESSFULLY", Dialogs.Text);
                Assert.All(Lines("SIP0660").Rows.Cast<DataRow>(), r => Assert.Equal("Cancelled", r["Status"]));
                // Delete keeps both lines and marks them Cancelled instead of removing rows.
                Assert.Equal(2, Lines("SIP0660").Rows.Count);
                // The other entry is left Completed.
                Assert.Equal("Completed", Lines("SIP0670").Rows[0]["Status"]);
            });
        }
    }
}
