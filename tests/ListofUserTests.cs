/*
 * Tests the shared ListofUser lookup dialog as the owner screens open it. Press fires a trigger,
 * either an F key or a help picture box. Lookup then finds the ListofUser that was not open before
 * and checks which screen owns it. The first test walks the customer lookup through filtering and
 * picking by button, Enter and double-click, then leaving with Escape. The second checks which
 * item codes the item lookup lists. The third opens every lookup listed in its table and collects
 * every caption or column mismatch. KeepCustomerNumbering snapshots the customer-code reservation
 * state so tests that open CustomerProfile can restore it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The F1 lookup dialog: the owner's F1 key or help picture box opens it with the list that
    /// its caption names; typing in the find box filters the list, and the picked row's code goes
    /// back to the owner's field, which gets the focus.
    /// </summary>
    public class ListofUserTests
    {
        /// <summary>
        /// Triggers are told apart by their first letter only: "F1" sends F1 to the form, and
        /// "F1:txtPARTY" splits into F1 and the control txtPARTY. Any other string is taken as a
        /// picture box name, so such a name must not start with F.
        /// </summary>
        static void Press(Form screen, string trigger)
        {
            if (trigger.StartsWith("F"))
            {
                string[] key = trigger.Split(':');
                Ui.Key(key.Length == 1 ? screen : Ui.Find<Control>(screen, key[1]), (Keys)Enum.Parse(typeof(Keys), key[0]));
            }
            else
            {
                // OnClick is protected on Control, so reflection raises Click without a mouse.
                // DoEvents then lets the dialog open before Lookup looks for it.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<PictureBox>(screen, trigger), new object[] { EventArgs.Empty });
                Application.DoEvents();
            }
        }

        static ListofUser Lookup(Form screen, string trigger)
        {
            // Snapshots the open forms first, so an earlier lookup that is still open is not
            // mistaken for the one this trigger opens.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Press(screen, trigger);
            ListofUser list = Application.OpenForms.OfType<ListofUser>().FirstOrDefault(f => !before.Contains(f));
            // On failure the message includes any dialog text that appeared instead of the list.
            Assert.True(list != null, screen.Name + " " + trigger + " opened no ListofUser: " + Dialogs.Text);
            Assert.Same(screen, list.Owner);
            return list;
        }

        static List<string> Codes(DataGridView grid)
        {
            // Reads the bound DataTable's rows, not the grid's visible rows, so the filter
            // assertions expect filtering to change the table itself.
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Cust_Code"].ToString()).ToList();
        }

        /// <summary>
        /// Opening CustomerProfile reserves the next customer code for this machine (a row in
        /// APOS_TempCustomer, the 'Customer Code' counter moved on); a test that opens it takes
        /// the reservation back, so that other tests see the numbering as seeded.
        /// </summary>
        static Action KeepCustomerNumbering()
        {
            // Captures the counter and the reserved codes before anything runs. The returned
            // action deletes only codes absent from that snapshot, then writes the counter back.
            // It must therefore be called before the screen is opened.
            object counter = Db.Scalar("select Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'");
            var reserved = Db.Table("select Customer_Code from APOS_TempCustomer").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            return () =>
            {
                // ToList fixes the set of codes before the deletes change the table being queried.
                foreach (var code in Db.Table("select Customer_Code from APOS_TempCustomer").Rows.Cast<DataRow>().Select(r => r[0].ToString()).Except(reserved).ToList())
                {
                    Db.Exec("delete from APOS_TempCustomer where Customer_Code=@Code", "@Code", code);
                }
                Db.Exec("update APOS_Transaction_Type set Reference_No=@No where Transaction_Description='Customer Code'", "@No", counter);
            };
        }

        [Fact]
        public void F1ListsTheCustomersFiltersThemAndHandsThePickedCodeToTheOwner()
        {
            // The LUA and LUB prefixes let a three-letter filter isolate either customer.
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_PhoneNo,POS_Code) values('LUA01','LU ALPHA','0100000001','POS1')");
            Db.Exec("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_PhoneNo,POS_Code) values('LUB02','LU BETA','0100000002','POS1')");
            // Taken before login, so the snapshot comes before CustomerProfile reserves its code.
            Action restore = KeepCustomerNumbering();
            Login login = Start.LogIn();
            try
            {
                CustomerProfile screen = Start.Menu<CustomerProfile>(login, "createCustomerToolStripMenuItem1");
                ComboBox code = Ui.Find<ComboBox>(screen, "cmbCustCode");

                ListofUser list = Lookup(screen, "F1");
                DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
                Assert.Equal("Cust_Code", grid.Columns[0].DataPropertyName);
                Assert.Contains("LUA01", Codes(grid));
                Assert.Contains("LUB02", Codes(grid));
                Ui.Set(list, "textBox1", "LUB");
                // Comparing against an array makes any extra row or a missing LUB02 fail.
                Assert.Equal(new[] { "LUB02" }, Codes(grid));
                grid.Rows[0].Selected = true;
                Ui.Click(list, "btnSelect");
                Assert.True(list.IsDisposed);
                // The picked code fills the code combo, and the screen fills the name from that
                // customer. Focus returns to the code combo and the screen is enabled again.
                Assert.Equal("LUB02", code.Text);
                Assert.Equal("LU BETA", Ui.Find<TextBox>(screen, "txtCName").Text);
                Assert.Same(code, screen.ActiveControl);
                Assert.True(screen.Enabled);

                // The help picture box; Enter on the grid picks the row.
                list = Lookup(screen, "pictureBox5");
                grid = Ui.Find<DataGridView>(list, "dgvHELP");
                Ui.Set(list, "textBox1", "LUA");
                grid.Rows[0].Selected = true;
                // Enter sent to the grid picks the selected row, and the phone field confirms the
                // other customer was loaded.
                Ui.Key(grid, Keys.Enter);
                Assert.True(list.IsDisposed);
                Assert.Equal("LUA01", code.Text);
                Assert.Equal("0100000001", Ui.Find<TextBox>(screen, "txtPhoneNo").Text);

                // A double-click on a row picks it (OnCellDoubleClick raises what the mouse does).
                list = Lookup(screen, "F1");
                grid = Ui.Find<DataGridView>(list, "dgvHELP");
                Ui.Set(list, "textBox1", "LUB");
                grid.Rows[0].Selected = true;
                // Cell arguments (0, 0) name column 0 of row 0, the row selected above.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Application.DoEvents();
                Assert.True(list.IsDisposed);
                Assert.Equal("LUB02", code.Text);

                // Escape leaves without a value.
                list = Lookup(screen, "F1");
                Ui.Key(list, Keys.Escape);
                Assert.True(list.IsDisposed);
                // The code still holds LUB02 from the previous pick. No message box may have
                // appeared during the whole test.
                Assert.Equal("LUB02", code.Text);
                Assert.Empty(Dialogs.Seen);
            }
            finally
            {
                Start.Stop(login);
                // Runs after logging out, so nothing can reserve another code once the counter is
                // restored.
                restore();
                Db.Exec("delete from APOS_Customer where Cust_Code in ('LUA01','LUB02')");
            }
        }

        /// <summary>
        /// Every F1 lookup of the screens in the build, one row per owner and caption: the menu
        /// item that opens the owner, the lookup's caption, the first column of the list that
        /// caption must load, and the F keys (on the form, or key:control) and help picture boxes
        /// that open it.
        /// </summary>
        [Fact]
        public void TheItemLookupListsCodesWithoutADigitOrWithTextAfterTheDigits()
        {
            // LUX has no digit and LU7A has text after its digit. Both are active under the same
            // POS code and firm.
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm,Active) values('LUX','LU NO DIGIT','POS1','DEMO STORE','Y')");
            Db.Exec("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm,Active) values('LU7A','LU TEXT AFTER','POS1','DEMO STORE','Y')");
            Login login = Start.LogIn();
            try
            {
                // Opened as a plain Form, since only named controls are used.
                Form screen = Start.Menu<Form>(login, "itemSalesReportToolStripMenuItem");
                ListofUser list = Lookup(screen, "F1:cmbFICode");
                DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
                // Evaluated on each call because the dialog may replace the grid's DataSource.
                Func<List<string>> items = () => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Item_Code"].ToString()).ToList();
                Assert.Contains("LUX", items());
                Assert.Contains("LU7A", items());

                Ui.Set(list, "textBox1", "LUX");
                Assert.Equal(new[] { "LUX" }, items());

                // Switching to description search and back to code search reloads the list. After
                // the switch, the first column must be Item_Code and both codes must be listed
                // again.
                Ui.Find<RadioButton>(list, "rbtnDesc").Checked = true;
                Ui.Find<RadioButton>(list, "rbtnCode").Checked = true;
                Application.DoEvents();
                Assert.Equal("Item_Code", ((DataTable)grid.DataSource).Columns[0].ColumnName);
                Assert.Contains("LUX", items());
                Assert.Contains("LU7A", items());
            }
            finally
            {
                Start.Stop(login);
                Db.Exec("delete from APOS_Item_Master where Item_Code in ('LUX','LU7A')");
            }
        }

        [Fact]
        public void EveryF1LookupOpensItsList()
        {
            // An owner screen appears once per caption. The fourth value onward lists the
            // triggers, read with Skip(3).
            string[][] lookups =
            {
                new[] { "createCustomerToolStripMenuItem1", "Customer Profile", "Cust_Code", "F1", "pictureBox5" },
                new[] { "createItemToolStripMenuItem", "Item Code Help", "Item_Code", "F1", "pictureBox5" },
                new[] { "createSupplierToolStripMenuItem", "Help on Supplier Code", "Supplier_Code", "F5", "pictureBox1" },
                new[] { "createSupplierToolStripMenuItem", "Help for Category Code", "Item_Code", "pictureBox2" },
                new[] { "goodsOrderToolStripMenuItem", "Order Booking", "Cust_Code", "F2", "pictureBox1" },
                new[] { "goodsOrderToolStripMenuItem", "Item Code", "Item_Code", "F1" },
                new[] { "billOperationToolStripMenuItem4", "Customer Code for Bill Operation", "Cust_Code", "F5", "pictureBox1" },
                new[] { "billOperationToolStripMenuItem4", "Customer Code for Bill Cancellation", "Cust_Code", "pictureBox2" },
                new[] { "billOperationToolStripMenuItem4", "Customer Code help for Undo Bill", "Cust_Code", "pictureBox3" },
                new[] { "goodsReturnToolStripMenuItem1", "Help for Return", "Item_Code", "F1", "pictureBox3" },
                new[] { "goodsReturnToolStripMenuItem1", "Help for Supplier", "Supplier_Code", "F2", "pictureBox1" },
                new[] { "goodsReturnToolStripMenuItem1", "Reference No Help for Return", "Reference_No", "pictureBox2" },
                new[] { "goodsPhysicalStockToolStripMenuItem1", "Help for Physical Stock", "Item_Code", "pictureBox3" },
                new[] { "dbManagementToolStripMenuItem1", "Help for Reference No", "Reference_No", "pictureBox1" },
                new[] { "arReceiptToolStripMenuItem", "Customer Code Help for AR Settlement", "Cust_Code", "F1", "pictureBox1" },
                new[] { "arReceiptToolStripMenuItem", "Supplier Code Help for AR Settlement", "Supplier_Code", "pictureBox2" },
                new[] { "qOHWithDifferentPurchaseCostToolStripMenuItem", "From Item Help for Item Quantity", "Item_Code", "pictureBox1" },
                new[] { "qOHWithDifferentPurchaseCostToolStripMenuItem", "To Item Help for Item Quantity", "Item_Code", "pictureBox2" },
                new[] { "itemSalesReportToolStripMenuItem", "Help for From Item Code", "Item_Code", "F1:cmbFICode" },
                new[] { "itemSalesReportToolStripMenuItem", "Help for To Item Code", "Item_Code", "F1:cmbTICode" },
                new[] { "itemPurchaseReportToolStripMenuItem", "Help Purchase From Item Code", "Item_Code", "F1:cmbFICode" },
                new[] { "itemPurchaseReportToolStripMenuItem", "Help Purchase To Item Code", "Item_Code", "F1:cmbTICode" },
                new[] { "customerWiseSaleReportToolStripMenuItem1", "From Customer Help", "Cust_Code", "F1:txtFCust" },
                new[] { "customerWiseSaleReportToolStripMenuItem1", "To Customer Help", "Cust_Code", "F1:txtTCust" },
                new[] { "quantityOnHandToolStripMenuItem1", "From Code Help for Quantity on Hand", "Item_Code", "F1:cmbfrmcode" },
                new[] { "quantityOnHandToolStripMenuItem1", "To Code Help for Quantity on Hand", "Item_Code", "F1:cmbtocode" },
                new[] { "printBarCodeToolStripMenuItem", "Help for Bar Printing", "Item_Code", "F1:textBox1" },
                new[] { "partyLedgerToolStripMenuItem", "PARTY LEDGER HELP", "Cust_Code", "F1:txtPARTY" },
                new[] { "purchaseSupplierWiseToolStripMenuItem1", "Help on From Supplier Code", "Supplier_Code", "F1:txtFSCode" },
                new[] { "purchaseSupplierWiseToolStripMenuItem1", "Help on To Supplier Code", "Supplier_Code", "F1:txtTSCode" },
            };
            Action restore = KeepCustomerNumbering();
            Login login = Start.LogIn();
            try
            {
                List<string> faults = new List<string>();
                // Grouping by menu item opens each owner screen once, in the order its first row
                // appears.
                foreach (var owner in lookups.GroupBy(l => l[0]))
                {
                    Form screen = Start.Menu<Form>(login, owner.Key);
                    if (screen is DayBookMngt)
                    {
                        Ui.Find<ComboBox>(screen, "cmbDBType").SelectedIndex = 0; // its reference lookup needs the voucher type (Receipt)
                    }
                    foreach (string[] l in owner)
                    {
                        foreach (string trigger in l.Skip(3))
                        {
                            // Clears seen dialogs so Dialogs.Text holds only messages raised by
                            // this trigger.
                            Dialogs.Seen.Clear();
                            ListofUser list = Lookup(screen, trigger);
                            DataGridView grid = Ui.Find<DataGridView>(list, "dgvHELP");
                            // Builds the caption field, the first column's bound name, " unbound"
                            // if the source is not a DataTable, and the dialog text. A passing row
                            // reads like "Help on Supplier Code / Supplier_Code " with its
                            // trailing space, so any message also counts as a mismatch.
                            string seen = Ui.Field<string>(list, "set") + " / " + grid.Columns[0].DataPropertyName + (grid.DataSource is DataTable ? "" : " unbound") + " " + Dialogs.Text;
                            if (seen != l[1] + " / " + l[2] + " ")
                            {
                                // Collects mismatches instead of asserting at once, so one run
                                // reports every failing lookup.
                                faults.Add(screen.Name + " " + trigger + ": " + seen);
                            }
                            // Closing and pumping events removes the list from
                            // Application.OpenForms before the next Lookup takes its snapshot.
                            list.Close();
                            Application.DoEvents();
                        }
                    }
                    // Each owner is closed before the next one opens from the menu.
                    screen.Close();
                    Application.DoEvents();
                }
                Assert.Empty(faults);
            }
            finally
            {
                Start.Stop(login);
                // Returns any customer code that CustomerProfile reserved while its lookups were
                // open.
                restore();
            }
        }
    }
}
