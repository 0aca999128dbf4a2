/*
 * Hands the clicked row of this lookup form back to the form that opened it, and the form's own
 * Text title decides where it goes. A first run of title checks copies cell1 into id and cell2
 * into nm. A second run then picks, for the same title, a typed ownerForm field, the
 * PassValue-style method that receives the values, and the control to focus there. Each handoff
 * block passes the values, sets Owner.Enabled, focuses a control and closes this form; for two
 * stock status titles the pos field also chooses between two receiving forms. Any exception ends
 * the handler without a message.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs when the user clicks the content of a cell in dataGridView1. The row values are
        /// read from the cell1 and cell2 fields, not from e, so those fields must already hold the
        /// row the user means by the time this handler runs.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every step sits inside this try. An exception from a PassValue call, a Focus or
            // Close is caught below and dropped. If it is thrown before Close, this lookup form
            // stays open and the user gets no message.
            try
            {

                // Every title test uses C# string equality, which is ordinal and case-sensitive,
                // so a title must match character for character. "PARTY LEDGER HELP" in capitals
                // would not match a mixed-case spelling. This list covers customer and supplier
                // lookups, and each of them gets the plain copy of cell1 into id and cell2 into
                // nm.
                if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                {
                    id = cell1;
                    nm = cell2;
                }

                // Every block in this first run makes the same two assignments. Which list holds a
                // title only decides whether the copy happens for it at all, not how it happens.
                if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text == "SR CUST")
                {
                    id = cell1;
                    nm = cell2;
                }

                // Order Booking gets its own test, but it makes the same copy as the lists around
                // it.
                if (Text == "Order Booking")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Item lookups. Example: for Text "Help for To Item Code" this list matches, so id
                // takes cell1 and nm takes cell2. Further down, the block for that title sends
                // both values to ownerForm20.PassValue1 and focuses cmbTICode. A title listed here
                // with no handoff block below, such as "Help for From Item", only changes id and
                // nm and leaves this form open.
                if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "SR Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Category, UOM and supplier lookups make the same copy. These titles are later
                // routed to ownerForm3, ownerForm6, ownerForm7, ownerForm8, ownerForm19,
                // ownerForm27 and ownerForm28.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Employee lookups. Their handoffs go to ownerForm18, ownerForm27 and ownerForm44,
                // and "Received Help for Transfer Internal" goes to ownerForm22.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    id = cell1;
                    nm = cell2;
                }
                // One transfer reference lookup shares this test with the From and To supplier
                // lookups that later go to ownerForm35.
                if (Text == "Reference No Help for Transfer Internal" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The reference number lookups below each have a single-title test of their own.
                // All of them assign exactly as the lists above do.
                if (Text == "Reference No Help for Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Wastage")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Return")
                {
                    id = cell1;
                    nm = cell2;
                }


                // Handoff run. No title appears in more than one block below. These tests are
                // separate ifs rather than else-if chains, so all of them are still evaluated
                // after a match, but at most one block acts. Inside a block the order is: pass the
                // values, set Owner.Enabled to true, call Focus, then Close. Enabling comes before
                // Focus because WinForms only moves focus to a control whose parent chain is
                // enabled. In any other order the Focus call would do nothing while the owner is
                // disabled.
                if (Text == "Customer Profile")
                {
                    new CustomerProfile();
                    // This title passes only id, through a one-argument PassValue. nm is set in
                    // the first run but is not used here.
                    ownerForm.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    this.Close();
                }

                if (Text == "POS Billing")
                {
                    new POSBilling();
                    // POS Billing also passes id alone, then focuses txtCode on ownerForm1.
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                if (Text == "PARTY LEDGER HELP")
                {
                    new PARTYLEDGER();
                    // This is a two-argument handoff: id and nm both go to ownerForm50, and
                    // txtPARTY takes focus.
                    ownerForm50.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }

                if (Text == "Customer Code for Bill Modify")
                {
                    new BillModify();
                    // ownerForm9 serves two lookups, this customer one through PassValue and the
                    // item one through PassValue1. Each focuses a different control.
                    ownerForm9.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }


                if (Text == "Order Booking")
                {
                    new Order_Booking();
                    // Order Booking is the third and last single-value handoff in the method. It
                    // passes only id to ownerForm2 and focuses txtCode.
                    ownerForm2.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                // The short title "Code" sends to the same ownerForm1 as "POS Billing", but
                // through PassValue1 with both values, and it focuses numericUpDown1 instead of
                // txtCode. The title alone tells these two lookups on that form apart.
                if (Text == "Code")
                {
                    new POSBilling();
                    ownerForm1.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Help for Change Item Code")
                {
                    new ChangeItemCode();
                    // The new item code pair goes to ownerForm12, and cmbICode takes focus.
                    ownerForm12.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }

                // "Item Code" is to ownerForm2 what "Code" is to ownerForm1. It passes both values
                // through PassValue1 and focuses numericUpDown3.
                if (Text == "Item Code")
                {
                    new Order_Booking();
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }

                if (Text == "Item Code for Bill Modify")
                {
                    new BillModify();
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text == "Item Code Help")
                {
                    new ItemMaster();
                    // ownerForm3 takes item code help through PassValue2, while the "Category"
                    // title further down uses PassValue1 on the same form. Each lookup on a shared
                    // form has its own method name.
                    ownerForm3.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    // For ownerForm42, the From item lookup calls PassValue2 and the To item
                    // lookup calls PassValue4. The supplier lookups further down use PassValue1 on
                    // the same form.
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (Text == "Item Code Help Combo")
                {
                    new ComboItem();
                    // The combo item lookup hands both values to ownerForm4 and focuses cmbCCode.
                    ownerForm4.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if (Text == "Category")
                {
                    new ItemMaster();
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if (Text == "Help on Settlement Mode")
                {
                    new SettlementCode_Master();
                    // The settlement mode, category code and UOM code lookups each target their
                    // own master form, ownerForm5, ownerForm6 and ownerForm7, through plain
                    // PassValue.
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                if (Text == "Help on Category Code")
                {
                    new ItemCategory_Master();
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help on UOM Code")
                {
                    new UnitofMeasurement();
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Category Code")
                {
                    new Supplier_Master();
                    // ownerForm8 takes category code help through PassValue and supplier code help
                    // through PassValue1.
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    new Supplier_Master();
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }

                if (Text == "Customer Code for Bill Operation")
                {
                    new BillOperation();
                    // ownerForm10 has three lookups with three receiving methods: PassValue for
                    // bill operation, PassValue1 for cancellation and PassCustCode for undo.
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }

                if (Text == "Customer Code for Bill Cancellation")
                {
                    new BillOperation();
                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }

                // No control is focused here. After the values are passed and Owner is enabled,
                // this form simply closes. The MRN and Gate Entry blocks below behave the same
                // way.
                if (Text == "Customer Code help for Undo Bill")
                {
                    new BillOperation();
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (Text == "Item Code for Bill Refund")
                {
                    new Bill_Refund();
                    // Refund item lookup: both values go to ownerForm11, and txtCode takes focus.
                    ownerForm11.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Reference No")
                {
                    new DayBookMngt();
                    // The reference number pair goes to ownerForm13, and txtRefNo takes focus.
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    new AR_Settlement();
                    // ownerForm14 takes supplier code help through PassValue with txtSCode
                    // focused, and customer code help through PassValue1 with txtCCode focused.
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {
                    new AR_Settlement();
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                if (Text == "Help for From Item Code")
                {
                    new ItemSale();
                    // The From and To item range for ownerForm20 uses PassValue for From and
                    // PassValue1 for To. ownerForm30, ownerForm31, ownerForm32, ownerForm33,
                    // ownerForm36, ownerForm38, ownerForm40, ownerForm47 and ownerForm48 below
                    // follow the same pairing.
                    ownerForm20.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help for To Item Code")
                {
                    new ItemSale();
                    ownerForm20.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                if (Text == "Help for Physical Stock")
                {
                    new Physical_Stock();
                    // Physical stock lookup: both values go to ownerForm15, and txtCode takes
                    // focus.
                    ownerForm15.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for MRN")
                {
                    new MRN();
                    ownerForm16.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    new GateEntry();
                    ownerForm17.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                // ownerForm18 takes three lookups: items through PassValue, employees through
                // PassValue1 and reference numbers through PassValue2. The focused control is
                // numericUpDown1, cmbECode and txtRefNo respectively.
                if (Text == "Help for Wastage")
                {
                    new Wastage();
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    new Wastage();
                    ownerForm18.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }



                if (Text == "Help for Return")
                {
                    new ReturnForm();
                    // ownerForm19 follows the same three-way split: PassValue for the item code,
                    // PassValue1 for the supplier and PassValue2 for the reference number.
                    ownerForm19.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Employee")
                {
                    new Wastage();
                    ownerForm18.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (Text == "Help for Supplier")
                {
                    new ReturnForm();
                    ownerForm19.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    new ReturnForm();
                    ownerForm19.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Bar Printing")
                {
                    new BarCodePrinting();
                    // The bar printing lookup focuses textBox1 on ownerForm21 after the pair is
                    // passed.
                    ownerForm21.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                if (Text == "Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    // ownerForm22 splits its lookups the same way: item through PassValue,
                    // received through PassValue1 and reference number through PassValue2.
                    ownerForm22.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    ownerForm22.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    ownerForm22.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Transfer Receipt")
                {
                    new Transfer_Receipt();
                    // ownerForm23 takes the item through PassValue and the reference number
                    // through PassValue1.
                    ownerForm23.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    new Transfer_Receipt();
                    ownerForm23.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Transfer Issue")
                {
                    new Transfer_Issue();
                    // ownerForm24 takes the item through PassValue and focuses numericUpDown1; its
                    // reference number lookup below uses PassValue1 and focuses txtRefNo.
                    ownerForm24.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    new Transfer_Issue();
                    ownerForm24.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "From Customer Help")
                {
                    new CustomerWiseSale();
                    // The From and To customer lookups both go to ownerForm25, focusing txtFCust
                    // and txtTCust.
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (Text == "To Customer Help")
                {
                    new CustomerWiseSale();
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if (Text == "Customer Ledger Help")
                {
                    new CustomerLedger();
                    // Customer ledger lookup: both values go to ownerForm26, and txtCustCode takes
                    // focus.
                    ownerForm26.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                if (Text == "Supplier Help for Purchase Order")
                {
                    new PurchaseOrder();
                    // ownerForm27 has four lookups, mapped to PassValue through PassValue3 in the
                    // order supplier, employee, item, reference number. The item lookup focuses
                    // txtRate rather than an item field.
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if (Text == "Item Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Supplier Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    // ownerForm28 takes the supplier through PassValue, the item through
                    // PassValue2 and the reference number through PassValue3. No lookup here calls
                    // its PassValue1.
                    ownerForm28.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if (Text == "Employee Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    // ownerForm44 takes the employee through PassValue1, the item through
                    // PassValue2 and the reference number through PassValue3.
                    ownerForm44.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtEmpCode.Focus();
                    this.Close();
                }
                if (Text == "Item Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    ownerForm28.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Item Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    ownerForm44.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    ownerForm28.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    new PurchaseEntryReport();
                    // The report form ownerForm46 takes the reference number through PassValue3
                    // and focuses cmbRefNo.
                    ownerForm46.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "From Item Help for Stock Status")
                {
                    // Here the title alone does not fix the receiver: pos picks ownerForm29 or
                    // ownerForm43. Example: Text "From Item Help for Stock Status" with pos "Stock
                    // Status On Sale Rate" sends the pair to ownerForm43.PassValue1 and focuses
                    // its cmbFrmCode. A pos value that matches neither string passes nothing and
                    // leaves this form open.
                    if (pos == "Stock Status")
                    {
                        new StockStatus();
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        new StockStatusSaleRate();
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                if (Text == "To Item Help for Stock Status")
                {
                    // The To variant uses PassValue2 and cmbtoCode on whichever form pos names.
                    if (pos == "Stock Status")
                    {
                        new StockStatus();
                        ownerForm29.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        new StockStatusSaleRate();
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                }
                if (Text == "From Code Help for Quantity on Hand")
                {
                    new QuantityonHand();
                    // For this From/To pair on ownerForm30, the fields focused are cmbfrmcode and
                    // cmbtocode, in lower case.
                    ownerForm30.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    new QuantityonHand();
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                if (Text == "From Code Help for Stock Item")
                {
                    new StockItemCheckList();
                    ownerForm31.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    new StockItemCheckList();
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (Text == "From Code Help for Stock Register")
                {
                    new StockRegister();
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    new StockRegister();
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                // The Sale/Purchase titles appear in none of the copy lists above, so the id and
                // nm passed here are whatever the fields held before this click. The same holds
                // for the supplier CheckList titles, the Supplier Wise Code titles, the Item Wise
                // Ledger titles and the Stock Status on Date titles.
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    new SalePurchaseConsolidate();
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    new SalePurchaseConsolidate();
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                if (Text == "From Supplier Code Help For CheckList")
                {
                    new TransactionChecklist();
                    // ownerForm34 has four lookups, mapped to PassValue through PassValue3 in the
                    // order From supplier, To supplier, From item, To item.
                    ownerForm34.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                if (Text == "Help on From Supplier Code")
                {
                    new PurchaseSupplier();
                    // For ownerForm35, the From supplier uses PassValue1 and the To supplier uses
                    // PassValue2. Both titles are copied into id and nm by the first run.
                    ownerForm35.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }

                if (Text == "Help on From Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    // The supplier lookup on ownerForm42 calls PassValue1 and focuses cmbFSupp.
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }

                if (Text == "Help on To Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }

                if (Text == "Help on To Supplier Code")
                {
                    new PurchaseSupplier();
                    ownerForm35.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    new ItemWiseLedger();
                    // ownerForm36 takes the ledger range through PassValue for From and PassValue1
                    // for To.
                    ownerForm36.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    new ItemWiseLedger();
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }

                if (Text == "From Code Help for Stock Status on Date")
                {
                    new StockStatusOnDate();
                    // The From code on ownerForm37 goes through PassValue1 and focuses cmbFrmCode.
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                    new StockStatusOnDate();
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                if (Text == "Cust Code Help For GC")
                {
                    new CustomerGC();
                    // ownerForm38 receives "GC" through PassValue with cmbCustomer focused, and
                    // "ToGC" through PassValue1 with cmbToCust focused.
                    ownerForm38.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (Text == "Cust Code Help For ToGC")
                {
                    new CustomerGC();
                    ownerForm38.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                if (Text == "From Item Help for Item Quantity")
                {
                    new ItemQuantity();
                    // ownerForm39 receives the From item through PassValue and the To item through
                    // PassValue1.
                    ownerForm39.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (Text == "To Item Help for Item Quantity")
                {
                    new ItemQuantity();
                    ownerForm39.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                    new CustomerAmount();
                    // ownerForm40 receives FCUSTAMT through PassValue and TCUSTAMT through
                    // PassValue1, focusing cmbFrmCust and cmbToCust.
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                    new CustomerAmount();
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }

                if (Text == "Help Purchase From Item Code")
                {
                    new ITEMPURCHASE();
                    // The purchase item range for ownerForm47 focuses cmbFICode and cmbTICode, the
                    // same control names as the sale range on ownerForm20.
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                    new ITEMPURCHASE();
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    this.Close();
                }

                if (Text == "Help RI From Item Code")
                {
                    new ReceiptIssueSummary();
                    // The RI item range for ownerForm48 focuses cmbfrmItem and cmbtoItem.
                    ownerForm48.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if (Text == "Help RI To Item Code")
                {
                    new ReceiptIssueSummary();
                    ownerForm48.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }

                if (Text == "SR CUST")
                {
                    new SALERETURN();
                    // ownerForm49 takes the customer through PassValue with txtCustomer focused,
                    // and the item code through PassValue1 with txtCode focused. "SR CUST" and "SR
                    // Code" sit in different copy lists, but both get the same id and nm
                    // assignment.
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }

                if (Text == "SR Code")
                {
                    new SALERETURN();
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }

            }
            catch (Exception)
            {
            }
        }
    }
}
