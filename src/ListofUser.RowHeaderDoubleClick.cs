/*
 * Handles a double-click on a row header of dataGridView1 in a lookup form that serves many
 * screens, which it tells apart only by its own caption in Text. It first copies cell1 and cell2
 * into id and nm when the caption is in one of several known lists. It then finds the branch for
 * that caption and hands id, and in most branches nm as well, to one of the ownerForm fields
 * through a PassValue-style method. That branch re-enables Owner, moves focus to a control on the
 * owner form and closes this form. The caption strings are a contract: a caller must set Text to
 * one of them exactly, or the double-click passes nothing.
 */
using System;
using System.Windows.Forms;

namespace POS
    
{
    
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs once per row header double-click. The sender and event arguments are never read;
        /// the result depends only on Text, pos and whatever cell1 and cell2 hold at that moment.
        /// The branches are separate if statements rather than else-if, so every caption test is
        /// still evaluated after Close. No two hand-off branches share a caption, so at most one
        /// hand-off happens per click.
        /// </summary>
        private void dataGridView1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every branch runs inside this try. If Owner or the ownerForm field a branch uses is
            // null, the NullReferenceException stops that branch at the failing step. The later
            // Enabled, Focus or Close calls in that branch are then skipped, so this form stays
            // open.
            try
            {
                // Stage one refreshes id and nm. Every assignment block below does the same thing:
                // id from cell1 and nm from cell2. The caption lists therefore decide only whether
                // the values are refreshed. Each caption tested by a hand-off branch further down
                // also appears in one of these lists, so the branch passes fresh values. A new
                // caption needs an entry here as well as its own branch; otherwise it would pass
                // whatever id and nm held from an earlier click. String == is exact and
                // case-sensitive, so "PARTY LEDGER HELP" and "Customer Ledger Help" are different
                // captions.
                if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                {
                    id = cell1;
                    nm = cell2;

                }
                // Second caption group, with the same copy as above. It covers the billing, party
                // ledger, bill modify and bill operation, reference number and sales-return
                // customer captions.
                if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text == "SR CUST")
                {
                    
                    id = cell1; 
                    nm = cell2;
                }
                // Order Booking has a one-caption block of its own. The item lookup for the same
                // owner field uses the bare caption "Item Code", which is in the next list.
                if (Text == "Order Booking")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                // Item-code captions, including the From/To range pickers of the report screens
                // and "SR Code". "Help on Settlement Mode" also sits here even though its branch
                // goes to the settlement-mode owner; being in this list only controls the refresh
                // of id and nm.
                if (Text == "Code" || Text == "Item Code" || Text=="Item Code Help" || Text=="Help on From Item Supplier Wise Code" || Text=="Help on To Item Supplier Wise Code" || Text=="Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text=="Help for To Item" || Text == "Help for Physical Stock"  || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text=="Help RI From Item Code" || Text=="Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "SR Code")
                {
                    id = (cell1);
                    nm = (cell2);

                }
                // Category, unit-of-measure and supplier captions. "Help on Category Code" and
                // "Help for Category Code" differ by one word and are both listed, because they
                // lead to different owner fields further down.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                // Employee and receiver captions. The receiver caption here belongs to the
                // internal transfer owner, not to an employee screen.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text== "Received Help for Transfer Internal")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                // From here to the return reference caption, each reference-number lookup has a
                // one-caption block with the same copy. These blocks behave the same as adding the
                // caption to one of the lists above.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Wastage")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                if (Text == "Reference No Help for Return")
                {
                    id = (cell1);
                    nm = (cell2);
                }
                // Stage two, the hand-off. This branch shows the sequence most branches follow:
                // pass the values, set Owner.Enabled to true, focus a control on the owner and
                // Close. When the ownerForm field and Owner are the same form, Enabled must be
                // true before Focus, because Windows Forms does not focus a control on a disabled
                // form.
                if (Text == "Customer Profile")
                {
                    new CustomerProfile();
                    // Only id is passed for this caption. nm was refreshed in stage one but is not
                    // handed on.
                    ownerForm.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    // Close comes last, so the value and focus are already set on the owner when
                    // this form goes away. The caption tests that follow still run, but none of
                    // them matches.
                    Close();
                }
                // The POS Billing caption sends id alone to ownerForm1 through the one-argument
                // PassValue.
                if (Text == "POS Billing")
                {
                    new POSBilling();
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "PARTY LEDGER HELP")
                {
                    new PARTYLEDGER();
                    ownerForm50.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Modify")
                {
                    new BillModify();
                    ownerForm9.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    Close();
                }
                if (Text == "Order Booking")
                {
                    new Order_Booking();
                    ownerForm2.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    Close();
                }
                // The bare caption "Code" reaches the same ownerForm1 as "POS Billing" but calls
                // PassValue1 with both id and nm. The owner can therefore tell the two picks apart
                // by which method is called. Both branches leave focus on numericUpDown1.
                if (Text == "Code")
                {
                    new POSBilling();
                    ownerForm1.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    Close();
                }
                // Change-item-code lookup: ownerForm12 receives both values, and focus goes to its
                // cmbICode combo.
                if (Text == "Help for Change Item Code")
                {
                    new ChangeItemCode();
                    ownerForm12.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    Close();
                }
                // Item pick for Order Booking. Unlike the one-argument PassValue used by the Order
                // Booking caption above, PassValue1 carries both values. Focus then goes to
                // numericUpDown3 instead of txtCode.
                if (Text == "Item Code")
                {
                    new Order_Booking();
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    Close();
                }
                // Item pick for Bill Modify. It mirrors the Order Booking pair: the customer
                // caption above used PassValue with txtCode, and this caption uses PassValue1 with
                // numericUpDown3 on the same ownerForm9.
                if (Text == "Item Code for Bill Modify")
                {
                    new BillModify();
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    Close();
                }
                // ownerForm3 is reached by two captions. "Item Code Help" calls PassValue2 and
                // focuses txtICode, while "Category" further down calls PassValue1 and focuses
                // cmbICategory.
                if (Text == "Item Code Help")
                {
                    new ItemMaster();
                    ownerForm3.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    Close();
                }
                // First of four captions that feed ownerForm42. Their arguments are the same; only
                // the called method and the focused control differ from branch to branch.
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                // Combo-item lookup: ownerForm4 receives both values, and focus goes to cmbCCode.
                if (Text == "Item Code Help Combo")
                {
                    new ComboItem();
                    ownerForm4.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Category")
                {
                    new ItemMaster();
                    ownerForm3.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    Close();
                }
                // The settlement-mode caption goes to ownerForm5, even though stage one refreshed
                // its values through the item-code list.
                if (Text == "Help on Settlement Mode")
                {
                    new SettlementCode_Master();
                    ownerForm5.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    Close();
                }
                // Category-code lookup, with focus on txtCode. It is separate from the "Help for
                // Category Code" branch further down, which reaches a different owner field.
                if (Text == "Help on Category Code")
                {
                    new ItemCategory_Master();
                    ownerForm6.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    Close();
                }
                // Unit-of-measure lookup: ownerForm7 receives both values, and focus goes to
                // cmbUOMCode.
                if (Text == "Help on UOM Code")
                {
                    new UnitofMeasurement();
                    ownerForm7.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    Close();
                }
                // ownerForm8 has two captions. "Help for Category Code" calls PassValue and
                // focuses txtItemCategory, and "Help on Supplier Code" calls PassValue1 and
                // focuses cmbSCode.
                if (Text == "Help for Category Code")
                {
                    new Supplier_Master();
                    ownerForm8.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    new Supplier_Master();
                    ownerForm8.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    Close();
                }
                // ownerForm10 has three captions, each calling a different method. "Customer Code
                // for Bill Operation" uses PassValue, "Customer Code for Bill Cancellation" uses
                // PassValue1 and "Customer Code help for Undo Bill" uses PassCustCode.
                if (Text == "Customer Code for Bill Operation")
                {
                    new BillOperation();
                    ownerForm10.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    new BillOperation();
                    ownerForm10.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    Close();
                }
                // This branch calls no Focus, so no control on the owner is focused by this
                // handler before Close.
                if (Text == "Customer Code help for Undo Bill")
                {
                    new BillOperation();
                    ownerForm10.PassCustCode(id,nm);
                    Owner.Enabled = true;
                    Close();
                }
                // Bill refund item lookup: ownerForm11 receives both values, and focus goes to
                // txtCode.
                if (Text == "Item Code for Bill Refund")
                {
                    new Bill_Refund();
                    ownerForm11.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    Close();
                }
                // Reference-number lookup for ownerForm13, with focus on txtRefNo.
                if (Text == "Help for Reference No")
                {
                    new DayBookMngt();
                    ownerForm13.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    Close();
                }
                // ownerForm14 takes a supplier code through PassValue into txtSCode and, in the
                // next branch, a customer code through PassValue1 into txtCCode.
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    new AR_Settlement();
                    ownerForm14.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {
                    new AR_Settlement();
                    ownerForm14.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    Close();
                }
                // The From and To item captions for ownerForm20 differ in method and focus:
                // PassValue with cmbFICode, and PassValue1 with cmbTICode.
                if (Text == "Help for From Item Code")
                {
                    new ItemSale();
                    ownerForm20.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help for To Item Code")
                {
                    new ItemSale();
                    ownerForm20.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    Close();
                }
                // Physical stock lookup: ownerForm15 receives both values, and focus goes to
                // txtCode.
                if (Text == "Help for Physical Stock")
                {
                    new Physical_Stock();
                    ownerForm15.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    Close();
                }
                // The MRN and gate entry branches pass both values and re-enable Owner but call no
                // Focus before Close.
                if (Text == "Help for MRN")
                {
                    new MRN();
                    ownerForm16.PassValue(id,nm);
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    new GateEntry();
                    ownerForm17.PassValue(id,nm);
                    Owner.Enabled = true;
                    Close();
                }
                // ownerForm18 is fed by three captions. "Help for Wastage" calls PassValue, the
                // wastage reference caption calls PassValue2, and the bare "Help for Employee"
                // caption calls PassValue1.
                if (Text == "Help for Wastage")
                {
                    new Wastage();
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    new Wastage();
                    ownerForm18.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    Close();
                }
                // ownerForm19 also has three captions. The return item goes through PassValue,
                // "Help for Supplier" through PassValue1 into cmbSCode, and the return reference
                // number through PassValue2 into txtRefNo.
                if (Text == "Help for Return")
                {
                    new ReturnForm();
                    ownerForm19.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm19.numericUpDown1.Focus();
                    Close();
                }
                // Even though its caption names no screen, "Help for Employee" hands off to the
                // wastage owner, ownerForm18.
                if (Text == "Help for Employee")
                {
                    new Wastage();
                    ownerForm18.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    Close();
                }
                if (Text == "Help for Supplier")
                {
                    new ReturnForm();
                    ownerForm19.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    new ReturnForm();
                    ownerForm19.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    Close();
                }
                // Bar printing lookup: ownerForm21 receives both values, and focus goes to
                // textBox1.
                if (Text == "Help for Bar Printing")
                {
                    new BarCodePrinting();
                    ownerForm21.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    Close();
                }
                // ownerForm22 uses PassValue for the item, PassValue1 for the receiver and
                // PassValue2 for the reference number. Each branch focuses the matching text box.
                if (Text == "Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    ownerForm22.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    ownerForm22.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    ownerForm22.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    Close();
                }
                // ownerForm23 takes the item through PassValue into txtICode and the reference
                // number through PassValue1 into txtRefNo.
                if (Text == "Help for Transfer Receipt")
                {
                    new Transfer_Receipt();
                    ownerForm23.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    new Transfer_Receipt();
                    ownerForm23.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    Close();
                }
                // For example, with Text set to "Help for Transfer Issue", stage one copies cell1
                // to id and cell2 to nm through the item-code list. This branch then calls
                // ownerForm24.PassValue(id, nm), enables Owner, focuses numericUpDown1 and closes
                // this form.
                if (Text == "Help for Transfer Issue")
                {
                    new Transfer_Issue();
                    ownerForm24.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    Close();
                }
                // The reference caption for the same owner uses PassValue1, and focus goes to
                // txtRefNo.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    new Transfer_Issue();
                    ownerForm24.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    Close();
                }
                // ownerForm25 gets a customer range: "From Customer Help" calls PassValue and
                // focuses txtFCust, and "To Customer Help" calls PassValue1 and focuses txtTCust.
                if (Text == "From Customer Help")
                {
                    new CustomerWiseSale();
                    ownerForm25.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    Close();
                }
                if (Text == "To Customer Help")
                {
                    new CustomerWiseSale();
                    ownerForm25.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    Close();
                }
                // Customer ledger lookup: ownerForm26 receives both values, and focus goes to
                // txtCustCode.
                if (Text == "Customer Ledger Help")
                {
                    new CustomerLedger();
                    ownerForm26.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    Close();
                }
                // ownerForm27 has four captions numbered in order: supplier PassValue, employee
                // PassValue1, item PassValue2 and reference PassValue3.
                if (Text == "Supplier Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    Close();
                }
                // After an item pick, focus goes to txtRate rather than an item field.
                if (Text == "Item Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue3(id,nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    Close();
                }
                // The purchase entry branches on ownerForm28 and the purchase non-entry branches
                // on ownerForm44 are interleaved here. Both number their methods the same way:
                // PassValue1 for employee, PassValue2 for item and PassValue3 for reference.
                if (Text == "Supplier Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    ownerForm28.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    ownerForm44.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtEmpCode.Focus();
                    Close();
                }
                // As on the purchase order owner, both item captions move focus to txtRate after
                // the hand-off.
                if (Text == "Item Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    ownerForm28.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    ownerForm44.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    ownerForm28.PassValue3(id,nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    Close();
                }
                // The purchase entry report caption goes to ownerForm46 through PassValue3, and
                // focus goes to cmbRefNo.
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    new PurchaseEntryReport();
                    ownerForm46.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    Close();
                }
                // The same caption serves two owner fields, so pos selects between them. "Stock
                // Status" goes to ownerForm29 and "Stock Status On Sale Rate" to ownerForm43, both
                // through PassValue1 with focus on cmbFrmCode. If pos holds neither string,
                // neither inner block runs, nothing is passed and this form stays open.
                if (Text == "From Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        new StockStatus();
                        ownerForm29.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        Close();
                    }
                    
                    // The two pos tests are separate ifs, but pos cannot equal both strings, so at
                    // most one inner block runs.
                    if (pos == "Stock Status On Sale Rate")
                    {
                        new StockStatusSaleRate();
                         ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        Close();
                    
                    }
                }
                // The To side follows the same pos selection, calling PassValue2 and focusing
                // cmbtoCode on whichever owner pos selects.
                if (Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        new StockStatus();
                        ownerForm29.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        Close();
                    }

                    if (pos == "Stock Status On Sale Rate")
                    {
                        new StockStatusSaleRate();
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        Close();
                    
                    }
                }
                // Quantity on Hand follows a From/To pattern that the stock item, stock register
                // and sale/purchase owners below also use. The From caption calls PassValue and
                // focuses the From combo, and the To caption calls PassValue1 and focuses the To
                // combo.
                if (Text == "From Code Help for Quantity on Hand")
                {
                    new QuantityonHand();
                    ownerForm30.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    new QuantityonHand();
                    ownerForm30.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    Close();
                }
                // Stock item range on ownerForm31, following the same PassValue and PassValue1
                // split.
                if (Text == "From Code Help for Stock Item")
                {
                    new StockItemCheckList();
                    ownerForm31.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    new StockItemCheckList();
                    ownerForm31.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    Close();
                }
                // Stock register range on ownerForm32, following the same PassValue and PassValue1
                // split.
                if (Text == "From Code Help for Stock Register")
                {
                    new StockRegister();
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    new StockRegister();
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    Close();
                }
                // Sale/purchase range on ownerForm33, with focus on cmbfrmitem or cmbtoitem.
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    new SalePurchaseConsolidate();
                    ownerForm33.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    new SalePurchaseConsolidate();
                    ownerForm33.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    Close();
                }
                // ownerForm34 takes two ranges through four methods: the supplier From and To
                // captions use PassValue and PassValue1, and the item From and To captions use
                // PassValue2 and PassValue3.
                if (Text == "From Supplier Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    new TransactionChecklist();
                    ownerForm34.PassValue3(id,nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    Close();
                }
                // ownerForm35 numbers its range methods from 1: the From caption calls PassValue1
                // and the To caption PassValue2. This differs from the owners above, which start
                // at PassValue.
                if (Text == "Help on From Supplier Code")
                {
                    new PurchaseSupplier();
                    ownerForm35.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    Close();
                }
                // Supplier pick for ownerForm42, the owner that also takes the item range earlier
                // in stage two. Focus goes to cmbFSupp.
                if (Text == "Help on From Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                    new PurchaseSupplier();
                    ownerForm35.PassValue2(id,nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    Close();
                }
                // Item-wise ledger range on ownerForm36: the From caption uses PassValue with
                // cmbFrmCode, and the To caption uses PassValue1 with cmbtoCode.
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    new ItemWiseLedger();
                    ownerForm36.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    new ItemWiseLedger();
                    ownerForm36.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    Close();
                }
                // Stock-status-on-date captions go to ownerForm37, focusing cmbFrmCode or
                // cmbtoCode.
                if (Text == "From Code Help for Stock Status on Date")
                {
                    new StockStatusOnDate();
                    ownerForm37.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                    new StockStatusOnDate();
                    ownerForm37.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    Close();
                }
                // ownerForm38 takes a customer range for the GC captions: PassValue into
                // cmbCustomer and PassValue1 into cmbToCust.
                if (Text == "Cust Code Help For GC")
                {
                    new CustomerGC();
                    ownerForm38.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For ToGC")
                {
                    new CustomerGC();
                    ownerForm38.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    Close();
                }
                // Item quantity captions go to ownerForm39 through PassValue and PassValue1.
                if (Text == "From Item Help for Item Quantity")
                {
                    new ItemQuantity();
                    ownerForm39.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                if (Text == "To Item Help for Item Quantity")
                {
                    new ItemQuantity();
                    ownerForm39.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                // ownerForm40 takes a customer range: FCUSTAMT through PassValue into cmbFrmCust,
                // and TCUSTAMT through PassValue1 into cmbToCust.
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                    new CustomerAmount();
                    ownerForm40.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                    new CustomerAmount();
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    Close();
                }
                // These captions reach ownerForm47 and focus controls named like those of the
                // ItemSale branches, cmbFICode and cmbTICode. Because the captions differ ("Help
                // Purchase From Item Code" versus "Help for From Item Code"), the two owners never
                // receive each other's picks.
                if (Text == "Help Purchase From Item Code")
                {
                    new ITEMPURCHASE();
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                    new ITEMPURCHASE();
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    Close();
                }
                // Receipt/issue summary range on ownerForm48, with PassValue for From and
                // PassValue1 for To.
                if (Text == "Help RI From Item Code")
                {
                    new ReceiptIssueSummary();
                    ownerForm48.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    Close();
                }
                if (Text == "Help RI To Item Code")
                {
                    new ReceiptIssueSummary();
                    ownerForm48.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    Close();
                }
                // The sales-return owner ownerForm49 takes a customer through "SR CUST" and
                // PassValue into txtCustomer, and an item through "SR Code" and PassValue1 into
                // txtCode. The two captions sit in different stage-one lists, but both lists copy
                // the same values.
                if (Text == "SR CUST")
                {
                    new SALERETURN();
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    Close();
                }
                if (Text == "SR Code")
                {
                    new SALERETURN();
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    Close();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


    }
}
