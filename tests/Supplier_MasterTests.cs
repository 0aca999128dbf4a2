/*
 * These tests drive the supplier master screen the way a user would and then check the database
 * and the message boxes it shows. Each test first prepares its data, either by seeding a supplier
 * or by rewriting the supplier-code counter row. It then signs in with Start.LogIn and opens the
 * screen from the menu. Before the click under test it clears Dialogs.Seen, so that Dialogs.Text
 * holds only that click's messages. Every finally block stops the program, deletes the test's rows
 * and puts back any counter values it changed, so later tests start from the same state.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The supplier master (Masters > Create Supplier): creating, modifying and deleting a
    /// supplier on the General tab, the Reg No. and Others tabs' updates, and the supplier list
    /// report that its Print button opens.
    /// </summary>
    public class Supplier_MasterTests
    {
        /// <summary>
        /// WHERE clause for the APOS_Transaction_Type row that holds the prefix and running number
        /// the screen uses to build supplier codes; tests read and restore it through this clause.
        /// </summary>
        const string Counter = "Transaction_Description='Supplier Code'";

        /// <summary>
        /// Writes an existing supplier as two rows: a master row and a payment row with zero
        /// balances. The tests that need a supplier to pick, update, delete or list depend on this
        /// pair, and Remove deletes both.
        /// </summary>
        static void Seed(string code, string name)
        {
            Db.Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,Address,CityName,MobileNo,EmailId) values(@c,@n,'OLD ROAD','PUNE','9000000000','')", "@c", code, "@n", name);
            Db.Exec("insert into APOS_Supplier_Payment(Supp_Code,Supp_Name,Opn_Balance,Bal_Amount,Pay_Amount) values(@c,@n,'0','0','0')", "@c", code, "@n", name);
        }

        /// <summary>
        /// Called from finally blocks, so it may run for codes that were never saved; a delete that
        /// matches no row simply affects nothing.
        /// </summary>
        static void Remove(params string[] codes)
        {
            foreach (string code in codes)
            {
                Db.Exec("delete from APOS_Supplier_Master where Supplier_Code=@c", "@c", code);
                Db.Exec("delete from APOS_Supplier_Payment where Supp_Code=@c", "@c", code);
            }
        }

        /// <summary>
        /// Returns the first master row for the code, or null when there is none; tests assert null
        /// to prove that nothing was saved or that a row was deleted.
        /// </summary>
        static DataRow Supplier(string code)
        {
            DataTable t = Db.Table("select * from APOS_Supplier_Master where Supplier_Code=@c", "@c", code);
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        /// <summary>Picks a supplier from the code list, as a user does.</summary>
        static void Pick(Supplier_Master form, string code)
        {
            ComboBox box = Ui.Find<ComboBox>(form, "cmbSCode");
            // FindStringExact returns -1 when the code is not an item, so the assertion below
            // fails with the code named instead of an index error.
            int i = box.FindStringExact(code);
            Assert.True(i >= 0, code + " is not in the supplier list");
            box.SelectedIndex = i;
            // Lets pending window messages run, so the form has settled after the selection before
            // the test reads its fields.
            Application.DoEvents();
        }

        [Fact]
        public void CreatingASupplierSavesItsMasterAndPaymentRowsAndOffersTheNextCode()
        {
            // Saves the counter's current prefix and number so the finally block can restore them.
            DataRow old = Db.Table("select Prefix,Reference_No from APOS_Transaction_Type where " + Counter).Rows[0];
            // A known prefix and number make the expected code predictable: "SMA" followed by
            // "0901" gives SMA0901.
            Db.Exec("update APOS_Transaction_Type set Prefix='SMA',Reference_No='0901' where " + Counter);
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                // The screen opens offering prefix plus number as the new code.
                Assert.Equal("SMA0901", Ui.Find<ComboBox>(form, "cmbSCode").Text);
                Ui.Set(form, "txtSName", "SM TRADERS");
                Ui.Set(form, "txtAddress1", "12 MILL ROAD");
                Ui.Set(form, "txtAddress2", "NEAR STATION");
                Ui.Set(form, "cmbCityName", "PUNE");
                Ui.Set(form, "txtMobileNo", "9876543210");
                Ui.Set(form, "txtEmailId", "sales@smtraders.com");
                // Clears earlier texts so Dialogs.Text reflects only the save below.
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");

                Assert.Equal("Supplier Created Successfully", Dialogs.Text);
                DataRow s = Supplier("SMA0901");
                Assert.NotNull(s);
                Assert.Equal("SM TRADERS", s["Supplier_Name"]);
                // The two address boxes are stored as one column, joined by a single space.
                Assert.Equal("12 MILL ROAD NEAR STATION", s["Address"]);
                Assert.Equal("PUNE", s["CityName"]);
                Assert.Equal("sales@smtraders.com", s["EmailId"]);
                // Creating a supplier also writes a payment row, matched here on both code and
                // name, with an opening balance of "0".
                Assert.Equal("0", Db.Scalar("select Opn_Balance from APOS_Supplier_Payment where Supp_Code='SMA0901' and Supp_Name='SM TRADERS'"));
                // The counter keeps its width, and the next code is offered at once.
                Assert.Equal("0902", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
                // After the save the form resets: it offers the incremented code and clears the
                // name box.
                Assert.Equal("SMA0902", Ui.Find<ComboBox>(form, "cmbSCode").Text);
                Assert.Equal("", Ui.Find<TextBox>(form, "txtSName").Text);
            }
            finally
            {
                // Runs even when an assertion fails; it closes the windows, then removes the
                // created supplier and puts back the saved counter values.
                Start.Stop(login);
                Remove("SMA0901");
                Db.Exec("update APOS_Transaction_Type set Prefix=@p,Reference_No=@r where " + Counter, "@p", old["Prefix"], "@r", old["Reference_No"]);
            }
        }

        [Fact]
        public void WithManualNumberingATypedCodeIsCreatedAndTheCounterStays()
        {
            // Ref_Auto is saved as well, because this test switches it off.
            DataRow old = Db.Table("select Ref_Auto,Prefix,Reference_No from APOS_Transaction_Type where " + Counter).Rows[0];
            // Ref_Auto '0' lets the user type the code; the prefix and number are set so that any
            // unintended use of them would be visible.
            Db.Exec("update APOS_Transaction_Type set Ref_Auto='0',Prefix='SMM',Reference_No='0301' where " + Counter);
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                // A typed code that does not follow the prefix pattern.
                Ui.Set(form, "cmbSCode", "SMT77");
                Ui.Set(form, "txtSName", "SM TYPED");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");

                Assert.Equal("Supplier Created Successfully", Dialogs.Text);
                Assert.Equal("SM TYPED", Supplier("SMT77")["Supplier_Name"]);
                // The counter stays at 0301 because the typed code did not consume a number.
                Assert.Equal("0301", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            }
            finally
            {
                Start.Stop(login);
                Remove("SMT77");
                Db.Exec("update APOS_Transaction_Type set Ref_Auto=@a,Prefix=@p,Reference_No=@r where " + Counter, "@a", old["Ref_Auto"], "@p", old["Prefix"], "@r", old["Reference_No"]);
            }
        }

        [Fact]
        public void ANewSupplierNeedsANameAndAWellFormedEmail()
        {
            DataRow old = Db.Table("select Prefix,Reference_No from APOS_Transaction_Type where " + Counter).Rows[0];
            // Number '1' without padding, so the code this test would create is SMB1.
            Db.Exec("update APOS_Transaction_Type set Prefix='SMB',Reference_No='1' where " + Counter);
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                Dialogs.Seen.Clear();
                // With the name empty, the save stops at its first check: the tip text shown is
                // asserted, and focus lands on the name box.
                Ui.Click(form, "btnOk");
                Assert.Equal("Please Enter Supplier Code", Ui.Tip(form));
                Assert.True(Ui.Find<TextBox>(form, "txtSName").Focused);

                Ui.Set(form, "txtSName", "SM BAD MAIL");
                // The name is now filled, so the email check is reached, and "ab@x" is refused.
                Ui.Set(form, "txtEmailId", "ab@x");
                Ui.Click(form, "btnOk");
                Assert.Equal("Please Enter Correct Email Id", Ui.Tip(form));
                // A refused save writes no row, shows no message box and leaves the counter at
                // "1".
                Assert.Null(Supplier("SMB1"));
                Assert.Equal("", Dialogs.Text);
                Assert.Equal("1", Db.Scalar("select Reference_No from APOS_Transaction_Type where " + Counter));
            }
            finally
            {
                Start.Stop(login);
                Remove("SMB1");
                Db.Exec("update APOS_Transaction_Type set Prefix=@p,Reference_No=@r where " + Counter, "@p", old["Prefix"], "@r", old["Reference_No"]);
            }
        }

        [Fact]
        public void SavingAnExistingCodeUpdatesTheSupplierOnlyWhenTheUserAgrees()
        {
            // Seeding makes SMC1 an existing code, so saving it asks whether to update rather than
            // creating a new supplier.
            Seed("SMC1", "SM OLD NAME");
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                Pick(form, "SMC1");
                Assert.Equal("SM OLD NAME", Ui.Find<TextBox>(form, "txtSName").Text);
                Ui.Set(form, "txtSName", "SM NEW NAME");
                Ui.Set(form, "cmbDesignation", "OWNER");
                Ui.Set(form, "txtAddress1", "5 NEW ROAD");
                Ui.Set(form, "txtAddress2", "CAMP");
                Ui.Set(form, "cmbCityName", "NASIK");
                Ui.Set(form, "cmbStateName", "MAHARASHTRA");
                Ui.Set(form, "cmbCountryName", "INDIA");
                Ui.Set(form, "txtPinCode", "422001");
                Ui.Set(form, "txtPhoneNo", "2532222222");
                Ui.Set(form, "txtMobileNo", "9111111111");
                Ui.Set(form, "txtFax", "2533333333");
                Ui.Set(form, "txtEmailId", "buyer@newname.com");
                Ui.Set(form, "txtWebSite", "www.newname.com");
                Ui.Set(form, "txtSCODE", "27");
                Ui.Set(form, "cmbSTTYPE", "INTRA");
                Ui.Set(form, "cmbGRT", "REGULAR");
                Ui.Set(form, "cmbST", "TAX INVOICE");

                Dialogs.Seen.Clear();
                // Dialogs.Answer is static: this answers the confirmation question with Cancel,
                // and the row must stay unchanged.
                Dialogs.Answer = DialogResult.Cancel;
                Ui.Click(form, "btnOk");
                Assert.Equal("Supplier Code Already Exist. Do you want to update ?", Dialogs.Text);
                Assert.Equal("SM OLD NAME", Supplier("SMC1")["Supplier_Name"]);

                Dialogs.Seen.Clear();
                // With OK, both the question and the success message appear; Dialogs.Text joins
                // them with a newline.
                Dialogs.Answer = DialogResult.OK;
                Ui.Click(form, "btnOk");
                Assert.Equal("Supplier Code Already Exist. Do you want to update ?" + Environment.NewLine + "Supplier Record Updated Successfully", Dialogs.Text);
                DataRow s = Supplier("SMC1");
                // Column names in the same order as the values typed above; joining the values
                // with "|" checks every written field in one assertion.
                string[] written = { "Supplier_Name", "Designation", "Address", "CityName", "StateName", "CountryName", "PinCode", "PhoneNo", "MobileNo", "Fax", "EmailId", "WebSite", "StateCode", "StateType", "RegType", "SuppType" };
                Assert.Equal("SM NEW NAME|OWNER|5 NEW ROAD CAMP|NASIK|MAHARASHTRA|INDIA|422001|2532222222|9111111111|2533333333|buyer@newname.com|www.newname.com|27|INTRA|REGULAR|TAX INVOICE", string.Join("|", written.Select(c => s[c])));
                // The update also renames the supplier in its payment row.
                Assert.Equal("SM NEW NAME", Db.Scalar("select Supp_Name from APOS_Supplier_Payment where Supp_Code='SMC1'"));
                // A count of one shows the existing row was updated and no second row was
                // inserted.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Supplier_Master where Supplier_Code='SMC1'")));
            }
            finally
            {
                // Restores the default answer so later tests are not left answering with Cancel.
                Dialogs.Answer = DialogResult.OK;
                Start.Stop(login);
                Remove("SMC1");
            }
        }

        [Fact]
        public void TheRegNoTabUpdatesTheGstDetailsOfTheChosenSupplierAndRefusesABadGstin()
        {
            Seed("SMD1", "SM GST SUPPLIER");
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                Pick(form, "SMD1");
                // F2 switches to the Reg No. tab, which is index 1 of tabControl1.
                Ui.Key(form, Keys.F2);
                Assert.Equal(1, Ui.Find<TabControl>(form, "tabControl1").SelectedIndex);
                // A GSTIN has 15 characters; this 14-character value is refused before anything is
                // written.
                Ui.Set(form, "txtLSTNo", "27ABCDE1234F1Z");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Please Enter Correct GSTIN No.", Ui.Tip(form));
                // ToString makes the column compare as "" whether it is empty or null after the
                // seed.
                Assert.Equal("", Supplier("SMD1")["LST_No"].ToString());

                // The same value with a 15th character passes the check.
                Ui.Set(form, "txtLSTNo", "27ABCDE1234F1Z5");
                Ui.Set(form, "txtCSTNo", "CST77");
                Ui.Set(form, "txtDeliveryTerms", "DOOR DELIVERY");
                Ui.Set(form, "txtPaymentTerms", "THIRTY DAYS");
                Ui.Click(form, "btnOk");
                Assert.Equal("Supplier Record Updated Succesfully", Dialogs.Text);
                DataRow s = Supplier("SMD1");
                Assert.Equal("27ABCDE1234F1Z5", s["LST_No"]);
                Assert.Equal("CST77", s["CST_No"]);
                Assert.Equal("DOOR DELIVERY", s["Delivery_Terms"]);
                Assert.Equal("THIRTY DAYS", s["Payment_Terms"]);
                // The save stamps LST_Date with today's date as text: two-digit day, full month
                // name and four-digit year.
                Assert.Equal(DateTime.Today.ToString("dd MMMM yyyy"), s["LST_Date"]);
            }
            finally
            {
                Start.Stop(login);
                Remove("SMD1");
            }
        }

        [Fact]
        public void TheOthersTabUpdatesTheCommercialTermsButNeedsAChosenSupplier()
        {
            Seed("SME1", "SM TERMS SUPPLIER");
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                // Going to the Others tab without picking a supplier; the save must report that no
                // supplier code was found.
                Ui.Key(form, Keys.F4);
                Ui.Set(form, "txtLTDays", "7");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Supplier Code not found. Please Select Supplier Code", Dialogs.Text);

                // F1 returns to the General tab, where the code list is, before picking the
                // supplier.
                Ui.Key(form, Keys.F1);
                Pick(form, "SME1");
                Ui.Key(form, Keys.F4);
                Ui.Set(form, "txtLTDays", "7");
                Ui.Set(form, "txtDPDays", "3");
                Ui.Set(form, "txtCreditLimit", "50000");
                Ui.Set(form, "txtSPerson", "RAVI");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnOk");
                Assert.Equal("Supplier Record Updated Succesfully", Dialogs.Text);
                DataRow s = Supplier("SME1");
                // The terms are stored as text, exactly as typed.
                Assert.Equal("7", s["LT_Days"]);
                Assert.Equal("3", s["DP_Days"]);
                Assert.Equal("50000", s["Credit_Limit"]);
                Assert.Equal("RAVI", s["Sale_Person"]);
                // The Others update leaves the General fields, such as the name, unchanged.
                Assert.Equal("SM TERMS SUPPLIER", s["Supplier_Name"]);
            }
            finally
            {
                Start.Stop(login);
                Remove("SME1");
            }
        }

        [Fact]
        public void DeletingASupplierRemovesItsMasterAndPaymentRowsAndAnUnknownCodeIsReported()
        {
            Seed("SMF1", "SM GONE");
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                Pick(form, "SMF1");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnDelete");
                Assert.Equal("Supplier Record Deleted Successfully", Dialogs.Text);
                Assert.Null(Supplier("SMF1"));
                // Deleting removes the payment row as well as the master row.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Supplier_Payment where Supp_Code='SMF1'")));

                // The deleted code is typed back, so the second delete finds no supplier and
                // reports it.
                Ui.Set(form, "cmbSCode", "SMF1");
                Dialogs.Seen.Clear();
                Ui.Click(form, "btnDelete");
                Assert.Equal("Supplier Code not Found", Dialogs.Text);
            }
            finally
            {
                Start.Stop(login);
                Remove("SMF1");
            }
        }

        [Fact]
        public void PrintShowsTheSupplierListReport()
        {
            Seed("SMG1", "SM LISTED");
            Login login = Start.LogIn();
            try
            {
                Supplier_Master form = Start.Menu<Supplier_Master>(login, "createSupplierToolStripMenuItem");
                // toolStripButton3 is the toolbar's Print button, which opens the supplier list
                // viewer.
                Ui.Field<ToolStripButton>(form, "toolStripButton3").PerformClick();
                POS.Report.SupplierRForm viewer = Ui.Open<POS.Report.SupplierRForm>();
                Assert.NotNull(viewer);
                // The viewer's report source is cast to ReportDocument so its file, data and
                // parameters can be read.
                ReportDocument report = (ReportDocument)Ui.Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
                Assert.NotNull(report);
                Assert.Equal(@"C:\GMTSREPORTS\SupplierReport.rpt", report.FileName);
                // Single fails unless exactly one listed row has the seeded code.
                DataRow row = report.DataSource.Select("Supplier_Code='SMG1'").Single();
                Assert.Equal("SM LISTED", row["Supplier_Name"]);
                Assert.Equal("OLD ROAD", row["Address"]);
                Assert.Equal("9000000000", row["MobileNo"]);
                // Only the start of the SNO parameter is checked.
                Assert.StartsWith("Developed by ", (string)report.ParameterValues["SNO"]);
            }
            finally
            {
                Start.Stop(login);
                Remove("SMG1");
            }
        }
    }
}
