/*
 * Each test goes through WithCustomers, which saves the customer-code numbering row, sets it to
 * CPN and 7001, seeds customers, bills, a discount and a credit limit, signs in, and runs the test
 * body. Its finally block stops the window, restores the numbering and deletes every seeded or
 * reserved row by its code or bill-number prefix. The bodies open the screen from its menu item,
 * load customers through the F1 lookup (Choose) or the card and mobile search boxes, and read grid
 * columns as strings through Column.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The customer profile screen (menu Create Customer): finding and viewing a customer, the bill
    /// history tabs, deleting a customer and the customer code it reserves for a new one. Its Save
    /// handler is not in the source, so customers are seeded: CPC1 with two bills of POS1 (CPB1
    /// paid 300 cash and 100 card, CPB2 on 250 customer credit), a group discount and a group credit
    /// limit, and CPC2. The code numbering is given the prefix CPN and the number 7001 while a test
    /// runs, and put back afterwards with the code the screen reserved.
    /// </summary>
    public class CustomerProfileTests
    {
        /// <summary>
        /// Firm and session written on every seeded bill, bill-print and customer-bill row.
        /// </summary>
        const string Firm = "DEMO STORE";
        const string Session = "2026-2027";

        /// <summary>
        /// Writes a customer of POS1 at MAIN with a credit of 5000, value 50.00 and 5 points; the
        /// card goes to Cust_Identifier, and an empty mobile and card give a customer that neither
        /// search box should find.
        /// </summary>
        static void Customer(string code, string name, string mobile, string card)
        {
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Title,Cust_Address,Cust_City,Cust_PhoneNo,Cust_MobileNo,Cust_EmailId,Cust_Identifier,Cust_Gender,Cust_Credit,Cust_Image,Cust_DOB,Cust_SpouseDOB,Cust_MarriageDate,Cust_InfoDate,Cust_LoyalityEffDate,Value,Point,POS_Code,Location) " +
                "values(@Code,@Name,'Mr.','1 MARKET ROAD','PUNE','020111',@Mobile,'cp@example.com',@Card,'M','5000','','01/05/1990','01/05/1990','01/05/1990','01/05/1990','01/05/1990','50.00','5','POS1','MAIN')",
                "@Code", code, "@Name", name, "@Mobile", mobile, "@Card", card);
        }

        /// <summary>
        /// Writes one bill of CPC1 on 5 November 2026 in three tables: a billing line of 2 × CPI1
        /// at 100, a bill-print row carrying the payment split, and the customer-bill link.
        /// </summary>
        static void Bill(string bill, string cash, string card, string credit)
        {
            DateTime date = new DateTime(2026, 11, 5);
            Db.Exec("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,MRP,NetAmount,POS_Code,Cust_Code,Date,Bill_Status,Location,Session,Firm) " +
                "values('1',@Bill,'CPI1','CP ITEM','2','100','100','200','POS1','CPC1',@Date,'Paid','MAIN',@Session,@Firm)",
                "@Bill", bill, "@Date", date, "@Session", Session, "@Firm", Firm);
            Db.Exec("insert into APOS_BillPrint(Bill_No,Amount,POS_Code,Date,Bill_Status,Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt,Remark,Cust_Code,Location,Session,Firm) " +
                "values(@Bill,@Amount,'POS1',@Date,'Paid',@Cash,@Card,'',@Credit,'','','CPC1','MAIN',@Session,@Firm)",
                "@Bill", bill, "@Amount", (double.Parse(cash) + double.Parse(card) + double.Parse(credit)).ToString(), "@Date", date,
                "@Cash", cash, "@Card", card, "@Credit", credit, "@Session", Session, "@Firm", Firm);
            Db.Exec("insert into APOS_CustBill(Bill_No,Cust_Code,Cust_Name,POS_Code,Location,Session,Firm) values(@Bill,'CPC1','CP CUSTOMER','POS1','MAIN',@Session,@Firm)",
                "@Bill", bill, "@Session", Session, "@Firm", Firm);
        }

        /// <summary>Seeds the customers, runs a test with the main window signed in, and puts the numbering and rows back.</summary>
        static void WithCustomers(Action<Login> test)
        {
            // Read before the try so the finally block can put the prefix and number back; with no
            // 'Customer Code' row, Rows[0] throws and nothing is seeded.
            DataRow numbering = Db.Table("select Prefix,Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'").Rows[0];
            // Stays null when seeding or sign-in fails, so the finally block stops only a window
            // that was started.
            Login login = null;
            try
            {
                // A fixed prefix and number make the code the screen reserves predictable:
                // CPN7001.
                Db.Exec("update APOS_Transaction_Type set Prefix=@Prefix,Reference_No=@No where Transaction_Description='Customer Code'", "@Prefix", "CPN", "@No", "7001");
                Customer("CPC1", "CP CUSTOMER", "9800000001", "CPCARD1");
                Customer("CPC2", "CP OTHER", "9800000002", "CPCARD2");
                // CPB1 is paid 300 cash plus 100 card and CPB2 is 250 on customer credit, which
                // gives the 400.00 and 250.00 totals the tests expect.
                Bill("CPB1", "300", "100", "0");
                Bill("CPB2", "0", "0", "250");
                Db.Exec("insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,POS_Code,Firm) values('CPC1','GENERAL','5','POS1',@Firm)", "@Firm", Firm);
                Db.Exec("insert into APOS_Customer_Credit(Customer_Code,Type,Description,Credit_Limit,POS_Code,Status) values('CPC1','Group','GENERAL','1000','POS1','True')");
                // Sign-in comes after seeding, so the screen reads the seeded rows when it opens.
                login = Start.LogIn();
                test(login);
            }
            finally
            {
                if (login != null)
                {
                    Start.Stop(login);
                }
                // Restoring Reference_No also undoes the increment made when the screen reserved
                // CPN7001.
                Db.Exec("update APOS_Transaction_Type set Prefix=@Prefix,Reference_No=@No where Transaction_Description='Customer Code'", "@Prefix", numbering["Prefix"], "@No", numbering["Reference_No"]);
                // Removes the codes the screen reserved under the test prefix.
                Db.Exec("delete from APOS_TempCustomer where Customer_Code like @P", "@P", "CPN%");
                foreach (string table in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill" })
                {
                    // The table name comes from the fixed array, and CPB% also catches CPB3, which
                    // one test inserts into APOS_CustBill only.
                    Db.Exec("delete from " + table + " where Bill_No like @P", "@P", "CPB%");
                }
                // CP% also covers the CPC2 credit row and the CPC3 customer that single tests add.
                Db.Exec("delete from APOS_Customer_Disc where Customer_Code like @P", "@P", "CP%");
                Db.Exec("delete from APOS_Customer_Credit where Customer_Code like @P", "@P", "CP%");
                Db.Exec("delete from APOS_Customer where Cust_Code like @P", "@P", "CP%");
            }
        }

        static CustomerProfile Open(Login login)
        {
            return Start.Menu<CustomerProfile>(login, "createCustomerToolStripMenuItem1");
        }

        /// <summary>Picks a customer in the lookup list that F1 opens, as a user selects its row and presses Select.</summary>
        static void Choose(CustomerProfile cp, string code)
        {
            // After F1 the lookup must be open, and after Select it must be closed.
            Ui.Key(cp, Keys.F1);
            ListofUser list = Ui.Open<ListofUser>();
            Assert.NotNull(list);
            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // First throws if the lookup does not list the code, which fails the test at this
            // step.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == code);
            grid.CurrentCell = row.Cells["Code"];
            Ui.Click(list, "btnSelect");
            Assert.Null(Ui.Open<ListofUser>());
        }

        static string[] Column(DataGridView grid, int column)
        {
            // Convert.ToString turns a null cell into "", so an empty grid row reads as a single
            // blank value.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        [Fact]
        public void CustomerIsFoundByCodeCardOrMobileAndShownWithTotalsDiscountAndCreditLimit()
        {
            WithCustomers(login =>
            {
                CustomerProfile cp = Open(login);
                Choose(cp, "CPC1");
                Assert.Equal("CPC1", cp.cmbCustCode.Text);
                Assert.Equal("CP CUSTOMER", Ui.Find<TextBox>(cp, "txtCName").Text);
                Assert.Equal("1 MARKET ROAD", Ui.Find<TextBox>(cp, "txtAddress").Text);
                Assert.Equal("9800000001", Ui.Find<TextBox>(cp, "txtMobileNo").Text);
                Assert.Equal("CPCARD1", Ui.Find<TextBox>(cp, "txtIdentifier").Text);
                Assert.Equal("5000", Ui.Find<TextBox>(cp, "txtCCredit").Text);
                Assert.True(Ui.Find<RadioButton>(cp, "radioButton1").Checked);
                // Sorted so the check does not depend on the grid's row order.
                Assert.Equal(new[] { "CPB1", "CPB2" }, Column(Ui.Find<DataGridView>(cp, "dataGridView4"), 1).OrderBy(b => b));
                // 400.00 is CPB1's 300 cash plus 100 card; 250.00 is CPB2's customer credit.
                Assert.Equal("400.00", Ui.Find<Label>(cp, "label6").Text);
                Assert.Equal("250.00", Ui.Find<Label>(cp, "label44").Text);
                // Discount 5 and credit limit 1000 are the CPC1 rows seeded in WithCustomers.
                Assert.Equal(new[] { "5" }, Column(Ui.Find<DataGridView>(cp, "dataGridView2"), 1));
                Assert.Equal(new[] { "1000" }, Column(Ui.Find<DataGridView>(cp, "dataGridView5"), 1));

                // Typing a card number loads the customer whose identifier matches, here CPC2.
                Ui.Set(cp, "txtSCard", "CPCARD2");
                Assert.Equal("CPC2", cp.cmbCustCode.Text);
                Assert.Equal("CP OTHER", Ui.Find<TextBox>(cp, "txtCName").Text);
                // CPC2 has no discount row, so the discount grid shows one blank value.
                Assert.Equal(new[] { "" }, Column(Ui.Find<DataGridView>(cp, "dataGridView2"), 1));
                Ui.Set(cp, "txtSMob", "9800000001");
                Assert.Equal("CPC1", cp.cmbCustCode.Text);
                Assert.Equal("CP CUSTOMER", Ui.Find<TextBox>(cp, "txtCName").Text);
                // Cleared search boxes load no customer without a card or a mobile number.
                Customer("CPC3", "CP NO CARD", "", "");
                // CPC3 has an empty card and mobile, so a blank search box must not load it, and
                // CPC1 stays on screen.
                Ui.Set(cp, "txtSCard", "");
                Ui.Set(cp, "txtSMob", "");
                Assert.Equal("CPC1", cp.cmbCustCode.Text);
                // No dialog raised during these steps may contain a runtime error.
                Assert.DoesNotContain("RunTime Error", Dialogs.Text);
            });
        }

        [Fact]
        public void EachCustomerShowsItsOwnTillsAndACodeOfNoCustomerClearsTheLastOne()
        {
            WithCustomers(login =>
            {
                // Same POS and group as CPC1's limit but with Status 'False', so whether POS1 is
                // ticked must follow the chosen customer's own row.
                Db.Exec("insert into APOS_Customer_Credit(Customer_Code,Type,Description,Credit_Limit,POS_Code,Status) values('CPC2','Group','GENERAL','800','POS1','False')");
                CustomerProfile cp = Open(login);
                // Index 8 is the tab that holds the till list; the third test uses the same index.
                Ui.Find<TabControl>(cp, "tabControl1").SelectedIndex = 8;
                CheckedListBox tills = Ui.Find<CheckedListBox>(cp, "checkedListBox1");
                // IndexOf gives -1 when POS1 is not listed, and GetItemChecked then throws.
                int pos1 = tills.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("POS1");
                Choose(cp, "CPC1");
                Assert.True(tills.GetItemChecked(pos1));
                Choose(cp, "CPC2");
                Assert.False(tills.GetItemChecked(pos1));

                Choose(cp, "CPC1");
                // A code that matches no customer must clear the name, bills, totals, discounts,
                // credit choice, points and value.
                cp.cmbCustCode.Text = "CPNONE";
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtCName").Text);
                Assert.Empty(Ui.Find<ListBox>(cp, "listBill").Items);
                Assert.Equal("0.00", Ui.Find<Label>(cp, "label6").Text);
                Assert.Equal("0.00", Ui.Find<Label>(cp, "label44").Text);
                Assert.Equal(new[] { "" }, Column(Ui.Find<DataGridView>(cp, "dataGridView2"), 1));
                Assert.False(Ui.Find<RadioButton>(cp, "radioButton1").Checked);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtPoint").Text);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtValue").Text);
                Assert.DoesNotContain("RunTime Error", Dialogs.Text);
            });
        }
            [Fact]
        public void TabsShowTheCustomersBillsTheLinesAndSplitOfABillDiscountsAndLimits()
        {
            WithCustomers(login =>
            {
                CustomerProfile cp = Open(login);
                Choose(cp, "CPC1");
                // The tabs read the customer's data again when chosen, so changes since it was found show.
                Db.Exec("update APOS_BillPrint set Cust_Credit='300' where Bill_No='CPB2'");
                Db.Exec("update APOS_Customer_Disc set Discount='7' where Customer_Code='CPC1'");
                Db.Exec("update APOS_Customer_Credit set Credit_Limit='1200' where Customer_Code='CPC1'");
                // A bill of the customer's without a bill-print row adds nothing to the totals.
                Db.Exec("insert into APOS_CustBill(Bill_No,Cust_Code,Cust_Name,POS_Code,Location,Session,Firm) values('CPB3','CPC1','CP CUSTOMER','POS1','MAIN',@Session,@Firm)",
                    "@Session", Session, "@Firm", Firm);
                TabControl tabs = Ui.Find<TabControl>(cp, "tabControl1");

                // CPB3 has no billing or bill-print row, so it is missing from this grid, while
                // the bill list on tab 6 includes it.
                tabs.SelectedIndex = 5;
                Assert.Equal(new[] { "CPB1", "CPB2" }, Column(Ui.Find<DataGridView>(cp, "dataGridView4"), 1).OrderBy(b => b));

                tabs.SelectedIndex = 6;
                ListBox bills = Ui.Find<ListBox>(cp, "listBill");
                // The list items are bound DataRowViews, so bill numbers are read from their
                // Bill_No field.
                Assert.Equal(new[] { "CPB1", "CPB2", "CPB3" }, bills.Items.Cast<DataRowView>().Select(r => r["Bill_No"].ToString()).OrderBy(b => b));
                Assert.Equal("400.00", Ui.Find<Label>(cp, "label6").Text);
                Assert.Equal("300.00", Ui.Find<Label>(cp, "label44").Text);
                bills.SelectedValue = "CPB1";
                DataGridView lines = Ui.Find<DataGridView>(cp, "dataGridView1");
                Assert.Equal(new[] { "CPI1" }, Column(lines, 0));
                Assert.Equal(new[] { "2" }, Column(lines, 3));
                // For CPB1, 400.00 is its cash and card and 0.00 its credit; CPB2 below shows the
                // reverse, with the updated credit of 300.
                Assert.Equal("400.00", Ui.Find<Label>(cp, "label45").Text);
                Assert.Equal("0.00", Ui.Find<Label>(cp, "label48").Text);
                bills.SelectedValue = "CPB2";
                Assert.Equal("0.00", Ui.Find<Label>(cp, "label45").Text);
                Assert.Equal("300.00", Ui.Find<Label>(cp, "label48").Text);

                tabs.SelectedIndex = 2;
                Assert.Equal(new[] { "7" }, Column(Ui.Find<DataGridView>(cp, "dataGridView2"), 1));

                tabs.SelectedIndex = 8;
                Assert.Contains("POS1", Ui.Find<CheckedListBox>(cp, "checkedListBox1").Items.Cast<object>().Select(i => i.ToString()));
                // The CPC1 limit row has Type 'Group', so the group option is selected.
                Assert.True(Ui.Find<RadioButton>(cp, "rbtnGrp").Checked);
                Assert.Equal(new[] { "1200" }, Column(Ui.Find<DataGridView>(cp, "dataGridView5"), 1));
                Assert.DoesNotContain("RunTime Error", Dialogs.Text);
            });
        }

        [Fact]
        public void CustomerIsDeletedOnlyAfterConfirmation()
        {
            WithCustomers(login =>
            {
                CustomerProfile cp = Open(login);
                Choose(cp, "CPC2");
                // Cancel refuses the confirmation, so the customer row and the loaded name must
                // both stay.
                Dialogs.Answer = DialogResult.Cancel;
                Ui.Click(cp, "btnDelete");
                Assert.Contains("Do you want to Delete ?", Dialogs.Text);
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Customer where Cust_Code='CPC2'")));
                Assert.Equal("CP OTHER", Ui.Find<TextBox>(cp, "txtCName").Text);

                Dialogs.Answer = DialogResult.OK;
                Ui.Click(cp, "btnDelete");
                // Only the chosen customer is deleted, and the screen then shows the reserved new
                // code with empty fields.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Customer where Cust_Code='CPC2'")));
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from APOS_Customer where Cust_Code='CPC1'")));
                Assert.Equal("CPN7001", cp.cmbCustCode.Text);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtCName").Text);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtMobileNo").Text);
            });
        }

        [Fact]
        public void OpeningTheScreenReservesTheNextCodeOnceAndNewShowsItAgain()
        {
            WithCustomers(login =>
            {
                CustomerProfile cp = Open(login);
                Assert.Equal("CPN7001", cp.cmbCustCode.Text);
                // Reserving CPN7001 advanced the stored number to 7002.
                Assert.Equal("7002", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'"));
                DataTable reserved = Db.Table("select Customer_Code,POS_Code,Machine_Name from APOS_TempCustomer where Customer_Code like @P", "@P", "CPN%");
                Assert.Equal(1, reserved.Rows.Count);
                Assert.Equal("CPN7001", reserved.Rows[0]["Customer_Code"]);
                Assert.Equal("POS1", reserved.Rows[0]["POS_Code"]);
                // The reservation records the POS and this machine's name.
                Assert.Equal(Environment.MachineName, reserved.Rows[0]["Machine_Name"]);

                Choose(cp, "CPC1");
                Ui.Click(cp, "btnNew");
                Assert.Equal("CPN7001", cp.cmbCustCode.Text);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtCName").Text);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtIdentifier").Text);

                Choose(cp, "CPC1");
                // The tool-strip button is reached through Ui.Field and clicked directly; DoEvents
                // then lets the queued messages run before the fields are read.
                Ui.Field<ToolStripButton>(cp, "toolStripButton3").PerformClick();
                Application.DoEvents();
                Assert.Equal("CPN7001", cp.cmbCustCode.Text);
                Assert.Equal("", Ui.Find<TextBox>(cp, "txtCName").Text);

                // Opened again on this machine, the screen shows the code it holds and takes no other.
                cp.Close();
                // Lets the close finish before the screen is opened again.
                Application.DoEvents();
                cp = Open(login);
                Assert.Equal("CPN7001", cp.cmbCustCode.Text);
                // Reopening keeps the number at 7002 and adds no second reservation row.
                Assert.Equal("7002", Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'"));
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from APOS_TempCustomer where Customer_Code like @P", "@P", "CPN%")));
            });
        }
    }
}
