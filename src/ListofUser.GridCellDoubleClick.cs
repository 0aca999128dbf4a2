/*
 * Acts as the pick handler of a lookup grid: a double-click takes the values held in the cell1 and
 * cell2 fields and hands them to one of the many ownerForm fields. The window title (Text) drives
 * everything. First it decides whether cell1 and cell2 are copied into the id and nm fields. Then
 * it chooses which ownerForm receives them, which PassValue overload is called and which control
 * gets focus. Every matched branch keeps the same order: pass the values, set Owner.Enabled to
 * true, focus a control on the owner form, then close this form. Exceptions raised anywhere in the
 * handler are caught at the end and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using MATS;

namespace POS 
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// The grid position in e is never read. The chosen values come only from cell1 and cell2,
        /// so those fields must already hold the wanted row's values when the double-click arrives.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The whole handler sits in one try. A failure in any PassValue call, Focus call or
            // Close is therefore caught below and does not leave the event handler.
            try
            {
                // This first part only loads id and nm. Every group below does the same copy,
                // cell1 into id and cell2 into nm; the groups differ only in which titles they
                // list. A title handled further down must appear in one of these groups. Otherwise
                // id and nm keep whatever they held before this double-click, and those values are
                // what the owner receives. Titles are compared with ==, which is ordinal and
                // case-sensitive, so a title must match exactly, spaces and capitals included.
                if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                {
                    // For "Customer Profile" only id is used later; nm is still set here, but that
                    // branch never passes it.
                    id = cell1;
                    nm = cell2;
                }
                
                // Below, "POS Billing" sends id alone to ownerForm1. "PARTY LEDGER HELP",
                // "Customer Code for Bill Modify", "Customer Code for Bill Operation", "Help for
                // Reference No" and "SR CUST" send both id and nm. The upper-case titles must be
                // set in exactly that case to match.
                if (Text == "POS Billing" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text == "SR CUST")
                {
                    id = cell1;
                    nm = cell2;
                }

                // "Order Booking" has a block of its own, though the copy is identical. Its branch
                // below passes only id to ownerForm2.
                if(Text =="Order Booking")
                {
                    id = cell1;
                    nm = cell2;
                }

                // This is the largest title group. Besides the item-code style titles it also
                // covers "Help on Settlement Mode" and "SR Code", so those lookups get the same id
                // and nm copy.
                if(Text =="Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" ||Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code"|| Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry"|| Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal"
            || Text == "Help for Transfer Receipt" || Text =="Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry"  || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand"
                    || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" 
                    || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date"
                    || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "SR Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // These are the category, unit and supplier titles. "Help for Category Code" and
                // "Help on Supplier Code" both end up on ownerForm8 below, told apart by PassValue
                // versus PassValue1.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier"
                    || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList"
                    || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // "Received Help for Transfer Internal" is loaded here with the employee titles
                // and is later routed to ownerForm22.PassValue1.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                
                // Each reference-number title from here to "Reference No Help for Return" has its
                // own block, but every block does the identical copy. Merging them would not
                // change behaviour as long as every title stays covered.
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
                if (Text == "Reference No Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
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
                
                // Dispatch part: each title appears in one branch only; the two stock-status
                // titles are split further on pos. So at most one branch does its work per
                // double-click. A title matching no branch leaves this window open and Owner
                // untouched.
                if (Text == "Customer Profile")
                {
                    new CustomerProfile();
                    // Only id reaches ownerForm.PassValue here; nm is not passed for this title.
                    ownerForm.PassValue(this.id);
                    // Owner.Enabled is set before the Focus call because a control on a disabled
                    // form cannot take focus; swapping the two would make Focus fail. If Owner is
                    // null, the exception is caught below and Close is never reached.
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    // Close comes last, so the owner has already received the values and regained
                    // input before this window closes.
                    this.Close();
                }
               
                if (Text == "POS Billing")
                {
                    new POSBilling();
                    // "POS Billing" passes id alone to ownerForm1 and then focuses numericUpDown1.
                    ownerForm1.PassValue(this.id);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "PARTY LEDGER HELP")
                {
                    new PARTYLEDGER();
                    // PARTYLEDGER's lookup passes both id and nm through ownerForm50.PassValue,
                    // with focus returned to txtPARTY.
                    ownerForm50.PassValue(this.id, this.nm);
                    Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                if (Text == "Customer Code for Bill Modify")
                {
                    new BillModify();
                    // The customer lookup on ownerForm9 uses PassValue and txtCode. The item
                    // lookup further down uses PassValue1 and numericUpDown3 on the same form.
                    ownerForm9.PassValue(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Order Booking")
                {
                    new Order_Booking();
                    // Like "POS Billing", this passes id alone; ownerForm2 then focuses txtCode.
                    ownerForm2.PassValue(this.id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                // "Code" uses the same ownerForm1 as "POS Billing" but calls PassValue1 with id
                // and nm. The window title is the only thing that tells the two calls apart.
                if (Text == "Code")
                {
                    new POSBilling();
                    ownerForm1.PassValue1(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Help for Change Item Code")
                {
                    new ChangeItemCode();
                    // ownerForm12 receives id and nm, and focus goes to cmbICode.
                    ownerForm12.PassValue(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                // "Item Code" mirrors "Order Booking" on ownerForm2, but calls PassValue1 with
                // both values and focuses numericUpDown3 instead of txtCode.
                if(Text == "Item Code")
                {
                    new Order_Booking();
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    Close();
                }
               
                if (Text == "Item Code for Bill Modify")
                {
                    new BillModify();
                    // This is the second route into ownerForm9, with PassValue1 instead of
                    // PassValue.
                    ownerForm9.PassValue1(this.id, this.nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text == "Item Code Help")
                {
                    new ItemMaster();
                    // ownerForm3 is reached by two titles: "Item Code Help" through PassValue2
                    // here and "Category" through PassValue1 below.
                    ownerForm3.PassValue2(this.id , nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                
                // ownerForm42 is reached by four titles, each with its own overload. The "From"
                // item title uses PassValue2.
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    ownerForm42.PassValue2(this.id, this.nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    // The "To" item title uses PassValue4 on the same ownerForm42.
                    ownerForm42.PassValue4(this.id, this.nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }

                if (Text == "Item Code Help Combo")
                {
                    new ComboItem();
                    // The combo item lookup passes id and nm to ownerForm4 and focuses cmbCCode.
                    ownerForm4.PassValue(this.id, this.nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if (Text == "Category")
                {
                    new ItemMaster();
                    // "Category" uses PassValue1 on ownerForm3 and focuses cmbICategory, unlike
                    // the PassValue2 route above.
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    Close();
                }
               
                if (Text == "Help on Settlement Mode")
                {
                    new SettlementCode_Master();
                    // The settlement-mode lookup goes to ownerForm5, with focus on txtSCode.
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    Close();
                }               
                if (Text == "Help on Category Code")
                {
                    new ItemCategory_Master();
                    // The category-code lookup goes to ownerForm6 and focuses txtCode.
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    Close();
                }
                if (Text == "Help on UOM Code")
                {
                    new UnitofMeasurement();
                    // The UOM lookup goes to ownerForm7 and focuses cmbUOMCode.
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    Close();
               
                }
                if (Text == "Help for Category Code")
                {
                    new Supplier_Master();
                    // ownerForm8 takes the category code through PassValue and focuses
                    // txtItemCategory.
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    Close();

                }
                if (Text == "Help on Supplier Code")
                {
                    new Supplier_Master();
                    // The same ownerForm8 takes the supplier code through PassValue1 and focuses
                    // cmbSCode.
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Operation")
                {
                    new BillOperation();
                    // ownerForm10 serves three titles. PassValue with cmbCCode is used for bill
                    // operation, and PassValue1 with txtBCId for cancellation.
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    new BillOperation();
                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    Close();
                }
                if (Text == "Customer Code help for Undo Bill")
                {
                    new BillOperation();
                    // The undo-bill title calls PassCustCode and focuses no control, so focus on
                    // ownerForm10 is left to whatever the form does next.
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Item Code for Bill Refund")
                {
                    new Bill_Refund();
                    // ownerForm11 gets id and nm for the refund item, and focus moves to txtCode.
                    ownerForm11.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Reference No")
                {
                    new DayBookMngt();
                    // The reference-number lookup goes to ownerForm13, with focus on txtRefNo.
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    new AR_Settlement();
                    // ownerForm14 serves two titles. The supplier code goes through PassValue into
                    // txtSCode's flow, and the customer code through PassValue1.
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    Close();
                }   
                if (Text == "Customer Code Help for AR Settlement")
                {
                    new AR_Settlement();
                    // The customer-code route on ownerForm14 focuses txtCCode.
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    Close();
                }
                if (Text == "Help for From Item Code")
                {
                    new ItemSale();
                    // ownerForm20 takes the "from" item via PassValue and the "to" item via
                    // PassValue1, each focusing its own combo box.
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
                if (Text == "Help for Physical Stock")
                {
                    new Physical_Stock();
                    // The physical-stock lookup sends id and nm to ownerForm15 and focuses
                    // txtCode.
                    ownerForm15.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    Close();
                }
                
                if (Text == "Help for MRN")
                {
                    new MRN();
                    // The MRN and gate-entry branches call no Focus, so only the values,
                    // Owner.Enabled and Close apply.
                    ownerForm16.PassValue(id, nm);
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    new GateEntry();
                    // ownerForm17 receives id and nm with no control focused afterwards.
                    ownerForm17.PassValue(id, nm);
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Wastage")
                {
                    new Wastage();
                    // ownerForm18 is reached by three titles. PassValue is used for the item,
                    // PassValue2 for the reference number and PassValue1 for the employee, each
                    // with a different focus target.
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    new Wastage();
                    // The reference-number route on ownerForm18 focuses txtRefNo.
                    ownerForm18.PassValue2(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Return")
                {
                    new ReturnForm();
                    // ownerForm19 likewise serves three titles. PassValue is used for the item,
                    // PassValue1 for the supplier and PassValue2 for the reference number.
                    ownerForm19.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Help for Employee")
                {
                    new Wastage();
                    // "Help for Employee" goes to ownerForm18 (the wastage owner), not to a
                    // separate employee form, through PassValue1.
                    ownerForm18.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    Close();
                }
                if (Text == "Help for Supplier")
                {
                    new ReturnForm();
                    // The supplier route on ownerForm19 focuses cmbSCode.
                    ownerForm19.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    new ReturnForm();
                    // The reference-number route on ownerForm19 focuses txtRefNo.
                    ownerForm19.PassValue2(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Bar Printing")
                {
                    new BarCodePrinting();
                    // The bar-printing lookup passes id and nm to ownerForm21 and focuses
                    // textBox1.
                    ownerForm21.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    // ownerForm22 takes the item through PassValue, the receiver through
                    // PassValue1 and the reference number through PassValue2.
                    ownerForm22.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    // The receiver route on ownerForm22 focuses txtReceived.
                    ownerForm22.PassValue1(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    new Transfer_Internal();
                    // The reference-number route on ownerForm22 focuses txtRefNo.
                    ownerForm22.PassValue2(this.id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Transfer Receipt")
                {
                    new Transfer_Receipt();
                    // ownerForm23 uses PassValue for the item code and PassValue1 for the
                    // reference number.
                    ownerForm23.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    new Transfer_Receipt();
                    // The reference-number route on ownerForm23 focuses txtRefNo.
                    ownerForm23.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Issue")
                {
                    new Transfer_Issue();
                    // ownerForm24 follows the same pairing: PassValue for the item with focus on
                    // numericUpDown1, PassValue1 for the reference number.
                    ownerForm24.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    new Transfer_Issue();
                    // The reference-number route on ownerForm24 focuses txtRefNo.
                    ownerForm24.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    Close();
                }
                if (Text == "From Customer Help")
                {
                    new CustomerWiseSale();
                    // ownerForm25 takes the lower bound of a customer range through PassValue and
                    // the upper bound through PassValue1.
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    Close();
                }
                if (Text == "To Customer Help")
                 {
                    new CustomerWiseSale();
                    // The upper-bound route on ownerForm25 focuses txtTCust.
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    Close();
                }
                if (Text == "Customer Ledger Help")
                {
                    new CustomerLedger();
                    // The customer-ledger lookup passes id and nm to ownerForm26 and focuses
                    // txtCustCode.
                    ownerForm26.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    Close();
                }
                if (Text == "Supplier Help for Purchase Order")
                {
                    new PurchaseOrder();
                    // ownerForm27 has four overloads in use. PassValue takes the supplier,
                    // PassValue1 the employee, PassValue2 the item and PassValue3 the reference
                    // number.
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    new PurchaseOrder();
                    // The employee route on ownerForm27 focuses txtEmpCode.
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    Close();
                }
                if (Text ==  "Item Help for Purchase Order")
                {
                    new PurchaseOrder();
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    // After an item is chosen, focus goes to txtRate rather than to a code field.
                    ownerForm27.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    new PurchaseOrder();
                    // The reference-number route on ownerForm27 focuses txtRefNo.
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Supplier Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    // ownerForm28 uses PassValue for the supplier, PassValue2 for the item and
                    // PassValue3 for the reference number. PassValue1 is not called from here.
                    ownerForm28.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    // ownerForm44 uses PassValue1 for the employee, PassValue2 for the item and
                    // PassValue3 for the reference number.
                    ownerForm44.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtEmpCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    // The item route on ownerForm28 focuses txtRate.
                    ownerForm28.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    // The item route on ownerForm44 also focuses txtRate.
                    ownerForm44.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    new PurchaseEntry();
                    // The reference-number route on ownerForm28 focuses txtRefNo.
                    ownerForm28.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    new PurchaseEntryReport();
                    // The report owner, ownerForm46, is reached only through PassValue3, with
                    // focus on cmbRefNo.
                    ownerForm46.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    new PurchaseNonEntry();
                    // The reference-number route on ownerForm44 focuses txtRefNo.
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    Close();
                }
                if (Text == "From Item Help for Stock Status")
                {
                    // One title serves two owners, and pos decides which. "Stock Status" routes to
                    // ownerForm29 and "Stock Status On Sale Rate" to ownerForm43. If pos matches
                    // neither string, nothing is passed and this window stays open. Like Text, pos
                    // is compared case-sensitively.
                    if (pos == "Stock Status")
                    {
                        new StockStatus();
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        Close();
                    }
                    // The sale-rate variant uses the same overload numbers, PassValue1 for "from",
                    // as the plain variant.
                    if (pos == "Stock Status On Sale Rate")
                    {
                        new StockStatusSaleRate();
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        Close();
                    }
                }
                if (Text == "To Item Help for Stock Status")
                {
                    // The "to" title repeats the pos split with PassValue2, focusing cmbtoCode on
                    // whichever owner is chosen.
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
                if (Text == "From Code Help for Quantity on Hand")
                {
                    new QuantityonHand();
                    // ownerForm30 takes the range start through PassValue and the range end
                    // through PassValue1.
                    ownerForm30.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    new QuantityonHand();
                    // The range-end route on ownerForm30 focuses cmbtocode.
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Item")
                {
                    new StockItemCheckList();
                    // ownerForm31 uses the same from/to pairing, PassValue and then PassValue1.
                    ownerForm31.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    new StockItemCheckList();
                    // The "to" route on ownerForm31 focuses cmbtoCode.
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Register")
                {
                    new StockRegister();
                    // ownerForm32 uses PassValue for "from" and PassValue1 for "to".
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    new StockRegister();
                    // The "to" route on ownerForm32 focuses cmbtoCode.
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    new SalePurchaseConsolidate();
                    // ownerForm33 uses PassValue for the first item and PassValue1 for the last.
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    new SalePurchaseConsolidate();
                    // The last-item route on ownerForm33 focuses cmbtoitem.
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    Close();
                }
                if (Text == "From Supplier Code Help For CheckList")
                {
                    new TransactionChecklist();
                    // ownerForm34 serves four titles. PassValue and PassValue1 are the supplier
                    // range, and PassValue2 and PassValue3 the item range.
                    ownerForm34.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                     new TransactionChecklist();
                    // The supplier upper bound on ownerForm34 goes through PassValue1 and focuses
                    // txttoSupplier.
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                     new TransactionChecklist();
                    // The item lower bound on ownerForm34 goes through PassValue2.
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                     new TransactionChecklist();
                    // The item upper bound on ownerForm34 goes through PassValue3 and focuses
                    // txttoItem.
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    Close();
                }
                if (Text == "Help on From Supplier Code")
                {
                     new PurchaseSupplier();
                    // ownerForm35 takes the supplier range through PassValue1 here and PassValue2
                    // under "Help on To Supplier Code".
                    ownerForm35.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    Close();
                }
                if (Text == "Help on From Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    // The supplier-wise item owner, ownerForm42, takes suppliers through
                    // PassValue1 and PassValue5, next to the item overloads PassValue2 and
                    // PassValue4 above.
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Wise Code")
                {
                    new SupplierWiseItems();
                    // The "to" supplier route on ownerForm42 uses PassValue5.
                    ownerForm42.PassValue5(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                     new PurchaseSupplier();
                    // The "to" supplier route on ownerForm35 uses PassValue2 and focuses
                    // txtTSCode.
                    ownerForm35.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Item Wise Ledger")
                {
                     new ItemWiseLedger();
                    // ownerForm36 uses PassValue for "from" and PassValue1 for "to".
                    ownerForm36.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                     new ItemWiseLedger();
                    // The "to" route on ownerForm36 focuses cmbtoCode.
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Status on Date")
                {
                     new StockStatusOnDate();
                    // The stock-status-on-date lookup sends id and nm to ownerForm37 through
                    // PassValue1.
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                     new StockStatusOnDate();
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For GC")
                {
                     new CustomerGC();
                    // ownerForm38 takes the first customer through PassValue and the second
                    // through PassValue1.
                    ownerForm38.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For ToGC")
                {
                     new CustomerGC();
                    // The second-customer route on ownerForm38 focuses cmbToCust.
                    ownerForm38.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    Close();
                }
                if (Text == "From Item Help for Item Quantity")
                {
                     new ItemQuantity();
                    // ownerForm39 uses PassValue for "from" and PassValue1 for "to".
                    ownerForm39.PassValue(id, nm);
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
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                     new CustomerAmount();
                    // ownerForm40 takes the customer range start through PassValue and the end
                    // through PassValue1.
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                     new CustomerAmount();
                    // The range-end route on ownerForm40 focuses cmbToCust.
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    Close();
                }
                if (Text == "Help Purchase From Item Code")
                {
                     new ITEMPURCHASE();
                    // ownerForm47 uses PassValue for the first item and PassValue1 for the last.
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                     new ITEMPURCHASE();
                    // The last-item route on ownerForm47 focuses cmbTICode.
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    Close();
                }
                if (Text == "Help RI From Item Code")
                {
                     new ReceiptIssueSummary();
                    // ownerForm48 uses PassValue for the first item and PassValue1 for the last.
                    ownerForm48.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    Close();
                }
                if (Text == "Help RI To Item Code")
                {
                     new ReceiptIssueSummary();
                    // The last-item route on ownerForm48 focuses cmbtoItem.
                    ownerForm48.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    Close();

                }
                if (Text == "SR CUST")
                {
                    new SALERETURN();
                    // ownerForm49 serves two titles: "SR CUST" through PassValue, focusing
                    // txtCustomer, and "SR Code" through PassValue1, focusing txtCode.
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    Close();
                }
                if (Text == "SR Code")
                {
                    new SALERETURN();
                    // The "SR Code" route on ownerForm49 passes id and nm through PassValue1.
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    Close();

                }

            }
            catch (SqlException collationErr)
            {
                // SqlException derives from Exception, so it has to be caught before the general
                // clause or the code will not compile. The ToString result is neither stored nor
                // shown.
                collationErr.ToString();
            }
            catch (Exception exp)
            {
                // Any other exception also ends here. If it was raised before Close, this window
                // stays open and Owner keeps whatever Enabled state it had at that point.
                exp.ToString();
            }
            
        }
       
    }
}
