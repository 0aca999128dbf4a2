/*
 * Handles the Select button of a shared lookup form that serves many caller forms, using its own
 * title in Text to decide where the picked row goes. A first set of title checks copies cell1 and
 * cell2 into id and nm. A second set routes those values to one caller through a matching
 * ownerForm field and one of its PassValue methods. That branch then re-enables Owner, usually
 * moves focus to a field on the caller, and closes this form. The pos field is read only to choose
 * between two stock status callers, and any exception becomes a prompt to select a code.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {    
        /// <summary>
        /// Runs as a chain of separate if statements, not else-if, so every condition is tested on
        /// each click. Each routing title appears in only one routing block, so one click sends
        /// values to at most one caller. A title that matches no routing block passes nothing and
        /// leaves this form open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {        
            // The calls into the caller form also sit inside this try. A throw partway through a
            // branch skips the rest of that branch, including Close, so the lookup stays open
            // behind the message box.
            try
            {
                // These groups decide only whether id and nm are refreshed from cell1 and cell2. A
                // title listed in none of them leaves id and nm holding their earlier values.
                // Matching uses string ==, which is ordinal and case-sensitive, so the title must
                // be exactly as written: 'Customer Code help for Undo Bill' with a lower-case
                // 'help' is a different string from one with 'Help'. The extra braces around the
                // assignments form a plain nested block and change nothing.
                if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" ||
                    Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" ||
                    Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList"|| Text == "Cust Code Help For GC"||
                    Text=="Cust Code Help For ToGC" || Text== "Cust Code Help For FCUSTAMT" || Text=="Cust Code Help For TCUSTAMT")
                {
                    { id = cell1; nm = cell2; }
                }

                // The same copy for a second set of titles. 'PARTY LEDGER HELP' is in capitals and
                // must arrive in exactly that case, because no case folding is done anywhere in
                // this method.
                if (Text == "POS Billing" || Text=="PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text=="Help for Reference No" || Text=="SR CUST")
                {
                    { id = cell1; nm = cell2; }
                }

                // A single-title group that assigns the same pair as every other group. How titles
                // are split across groups therefore never changes which values are copied, only
                // whether they are copied.
                if (Text == "Order Booking")
                {
                    { id = cell1; nm = cell2; }
                }

                // The largest copy group, mostly item and stock code lookups. Worked case: Text
                // 'Help for To Item Code' makes this condition true, so id becomes cell1 and nm
                // becomes cell2. Further down, only the routing block for that exact title runs,
                // and it hands both values to ownerForm20.PassValue1.
                if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" ||
                    Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" ||
                    Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" ||
                    Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text=="Help for Bar Printing" || Text== "Help for Transfer Internal" || Text =="Help for Transfer Receipt" ||  Text=="Help for Transfer Issue" || Text== "Item Help for Purchase Order" || Text=="Item Help for Purchase Entry" || Text=="Item Help for Purchase Non Entry" || Text=="From Item Help for Stock Status"|| Text=="To Item Help for Stock Status" || Text=="From Code Help for Quantity on Hand"
                    || Text=="To Code Help for Quantity on Hand" || Text=="From Code Help for Stock Item" || Text=="To Code Help for Stock Item" || Text=="From Code Help for Stock Register" || Text=="To Code Help for Stock Register" || Text=="From Item Code Help For Sale/Purchase"
                    || Text=="To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text ==  "To Item Code Help For CheckList" || Text== "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text ==  "From Code Help for Stock Status on Date"
                    || Text=="To Code Help for Stock Status on Date" || Text=="From Item Help for Item Quantity" || Text=="To Item Help for Item Quantity" || Text=="Help on From Item Supplier Wise Code" || Text== "Help on To Item Supplier Wise Code" || Text=="SR Code")
                {
                    { id = cell1; nm = cell2; }
                }
                // Titles ending in 'Supplier Wise Code' are matched here. The two 'Item Supplier
                // Wise Code' titles are matched in the previous group instead. All four lead to
                // ownerForm42 in the routing part below.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text=="Supplier Help for Purchase Order" || Text=="Supplier Help for Purchase Entry" || Text == "Help on From Supplier Code" || Text== "Help on To Supplier Code" || Text== "Help on From Supplier Wise Code" || Text=="Help on To Supplier Wise Code")
                {
                    { id = cell1; nm = cell2; }
                }
                // These titles route below to ownerForm18, ownerForm22, ownerForm27 and
                // ownerForm44, which fill employee or received-by fields on those callers.
                if (Text == "Help for Employee" || Text=="Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal")
                {
                    { id = cell1; nm = cell2; }
                }
                // Reference-number lookups each get their own group from here on. 'Help Ref No for
                // Transfer Issue' and 'Help Ref No for Transfer Receipt' use a different word
                // order from the 'Reference No Help for ...' titles. Each spelling has to stay
                // exactly as the caller sets it.
                if (Text== "Help Ref No for Transfer Issue")
                {
                    { id = cell1; nm = cell2; }
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    { id = cell1; nm = cell2; }
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    { id = cell1; nm = cell2; }
                }
                // The purchase entry title and its report variant are copied together here. They
                // are told apart only in routing, where one goes to ownerForm28 and the other to
                // ownerForm46.
                if (Text == "Reference No Help for Purchase Entry" || Text=="Reference No Help for Purchase Entry Report")
                {
                    { id = cell1; nm = cell2; }
                }
                if (Text == "Reference No Help for Purchase Non Entry")
                {
                    { id = cell1; nm = cell2; }
                }
                if (Text == "Reference No Help for Wastage")
                {
                    { id = cell1; nm = cell2; }
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    { id = cell1; nm = cell2; }
                }
                if (Text == "Reference No Help for Return")
                {
                    { id = cell1; nm = cell2; }
                }
                // Routing starts here. Each branch follows the same order: PassValue hands over
                // the values, Owner is re-enabled, focus moves to a caller control, and this form
                // closes. Customer Profile passes only id, so the name copied into nm is not
                // handed over by this branch.
                if (Text == "Customer Profile")
                {
                    CustomerProfile objFrm = new CustomerProfile();
                    ownerForm.PassValue(id);
                    // Re-enabling has to come before the Focus call on the next line.
                    // Control.Focus only succeeds when the control can take focus, and that
                    // requires its form to be enabled.
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    // Close does not end the method. The checks that follow are still evaluated,
                    // but none of them uses this title, so the method simply runs to its end.
                    this.Close();
                }
                // POS Billing uses ownerForm1 and PassValue with the code alone. The later 'Code'
                // branch uses the same ownerForm1 but PassValue1 with both code and name. Which
                // title the caller gave this form therefore decides which input on ownerForm1
                // receives the pick.
                if (Text == "POS Billing")
                {
                    POSBilling objFrm = new POSBilling();
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                // A two-argument branch: PARTY LEDGER HELP hands both id and nm to ownerForm50.
                // The Customer Profile, POS Billing and Order Booking branches pass id only.
                if (Text == "PARTY LEDGER HELP")
                {
                    PARTYLEDGER objFrm = new PARTYLEDGER();
                    ownerForm50.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                // ownerForm9 serves two titles. This one calls PassValue and focuses txtCode,
                // while 'Item Code for Bill Modify' calls PassValue1 and focuses numericUpDown3.
                if (Text == "Customer Code for Bill Modify")
                {
                    BillModify objfrm = new BillModify();
                    ownerForm9.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                // Order Booking passes only the code to ownerForm2. The later 'Item Code' branch
                // reaches the same caller through PassValue1 with both values.
                if (Text == "Order Booking")
                {
                    Order_Booking objFrm = new Order_Booking();
                    ownerForm2.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                // Worked case: the title 'Code' was matched by the item group, so id = cell1 and
                // nm = cell2. ownerForm1.PassValue1 receives both values, and focus lands on
                // numericUpDown1 rather than on a code box.
                if (Text == "Code")
                {
                    POSBilling objFrm = new POSBilling();
                    ownerForm1.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                // ownerForm12 is reached only from this title in this method.
                if (Text == "Help for Change Item Code")
                {
                    ChangeItemCode objFrm = new ChangeItemCode();
                    ownerForm12.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                if (Text == "Item Code")
                {
                    Order_Booking objFrm = new Order_Booking();
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text == "Item Code for Bill Modify")
                {
                    BillModify objFrm = new BillModify();
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                // ownerForm3 serves both 'Item Code Help' and 'Category'. The first goes through
                // PassValue2 and txtICode, the second through PassValue1 and cmbICategory. The
                // overload and the focused control are what separate the two targets on the one
                // caller.
                if (Text == "Item Code Help")
                {
                    ItemMaster objFrm = new ItemMaster();
                    ownerForm3.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                // ownerForm42 is reached from four titles in this method. This one passes both
                // values through PassValue2.
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    SupplierWiseItems objFrm = new SupplierWiseItems();
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    SupplierWiseItems objFrm = new SupplierWiseItems();
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                // Combo item lookups go to ownerForm4. Its title was copied in the item group, so
                // the pair handed over is cell1 and cell2.
                if (Text=="Item Code Help Combo")
                {
                    ComboItem objFrm = new ComboItem();
                    ownerForm4.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if (Text == "Category")
                {
                    ItemMaster objFrm = new ItemMaster();
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                // The settlement mode title is listed in the item-code copy group, not a group of
                // its own, so it too takes cell1 and cell2 before reaching ownerForm5.
                if (Text == "Help on Settlement Mode")
                {
                    SettlementCode_Master objFrm = new SettlementCode_Master();
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                // 'Help on Category Code' and 'Help for Category Code' differ by one word but go
                // to different callers, ownerForm6 and ownerForm8. The exact preposition in the
                // title decides the target.
                if (Text == "Help on Category Code")
                {
                    ItemCategory_Master objFrm = new ItemCategory_Master();
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                // Unit of measure lookups go to ownerForm7, with focus returned to its cmbUOMCode
                // box.
                if (Text == "Help on UOM Code")
                {
                    UnitofMeasurement objFrm = new UnitofMeasurement();
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Category Code")
                {
                    Supplier_Master objFrm = new Supplier_Master();
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                // The same caller as the previous branch, ownerForm8, but through PassValue1 and
                // focusing cmbSCode instead of PassValue and txtItemCategory.
                if (Text== "Help on Supplier Code")
                {
                    Supplier_Master objFrm = new Supplier_Master();
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                // ownerForm10 is the target of three titles: bill operation, bill cancellation and
                // undo bill. They go through PassValue, PassValue1 and PassCustCode respectively.
                if (Text == "Customer Code for Bill Operation")
                {
                    BillOperation objFrm = new BillOperation();
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    BillOperation objFrm = new BillOperation();
                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                // This branch calls PassCustCode and sets no focus before closing. Owner is still
                // re-enabled, as in the other branches.
                if (Text == "Customer Code help for Undo Bill")
                {
                    BillOperation objFrm = new BillOperation();
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                // Bill refund item lookups go to ownerForm11 and return focus to txtCode.
                if (Text=="Item Code for Bill Refund")
                {
                    Bill_Refund objfrm = new Bill_Refund();
                    ownerForm11.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                // 'Help for Reference No' was copied in the second group together with the POS
                // titles, and routes to ownerForm13.
                if (Text == "Help for Reference No")
                {
                    DayBookMngt objFrm = new DayBookMngt();
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                // The AR settlement pair share ownerForm14. The supplier title uses PassValue and
                // txtSCode; the customer title uses PassValue1 and txtCCode. Both titles were in
                // the first copy group.
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    AR_Settlement objFrm = new AR_Settlement();
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {
                    AR_Settlement objFrm = new AR_Settlement();
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                // This From/To pair shares ownerForm20. The From title uses the base PassValue and
                // the To title uses PassValue1, each focusing its own combo box.
                if (Text == "Help for From Item Code")
                {
                    ItemSale objFrm = new ItemSale();
                    ownerForm20.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help for To Item Code")
                {
                    ItemSale objFrm = new ItemSale();
                    ownerForm20.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                // Physical stock lookups go to ownerForm15.
                if (Text == "Help for Physical Stock")
                {
                    Physical_Stock objFrm = new Physical_Stock();
                    ownerForm15.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                // The MRN branch and the Gate Entry branch after it pass both values and close
                // without moving focus to any caller control.
                if (Text=="Help for MRN")
                {
                    MRN objFrm = new MRN();
                    ownerForm16.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    GateEntry objFrm = new GateEntry();
                    ownerForm17.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                // ownerForm18 receives three titles: item through PassValue, reference number
                // through PassValue2, and employee through PassValue1. Each one focuses a
                // different control, and the branches are not in overload order.
                if (Text == "Help for Wastage")
                {
                    Wastage objFrm = new Wastage();
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text== "Reference No Help for Wastage")
                {
                    Wastage objFrm = new Wastage();
                    ownerForm18.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm19 likewise takes three titles: return item through PassValue, supplier
                // through PassValue1 and reference number through PassValue2.
                if (Text == "Help for Return")
                {
                    ReturnForm objFrm = new ReturnForm();
                    ownerForm19.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Employee")
                {
                    Wastage objFrm = new Wastage();
                    ownerForm18.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (Text== "Help for Supplier")
                {
                    ReturnForm objFrm = new ReturnForm();
                    ownerForm19.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (Text== "Reference No Help for Return")
                {
                    ReturnForm objFrm = new ReturnForm();
                    ownerForm19.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                // Bar printing lookups go to ownerForm21 with focus on textBox1.
                if (Text == "Help for Bar Printing")
                {
                    BarCodePrinting objFrm = new BarCodePrinting();
                    ownerForm21.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                // ownerForm22 takes the item, received-by and reference-number titles through
                // PassValue, PassValue1 and PassValue2.
                if (Text == "Help for Transfer Internal")
                {
                    Transfer_Internal objFrm = new Transfer_Internal();
                    ownerForm22.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    Transfer_Internal objFrm = new Transfer_Internal();
                    ownerForm22.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (Text== "Reference No Help for Transfer Internal")
                {
                    Transfer_Internal objFrm = new Transfer_Internal();
                    ownerForm22.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                // Transfer receipt item and reference lookups share ownerForm23, through PassValue
                // and PassValue1.
                if (Text == "Help for Transfer Receipt")
                {
                    Transfer_Receipt objFrm = new Transfer_Receipt();
                    ownerForm23.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    Transfer_Receipt objFrm = new Transfer_Receipt();
                    ownerForm23.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                // Transfer issue item and reference lookups share ownerForm24, through PassValue
                // and PassValue1.
                if (Text == "Help for Transfer Issue")
                {
                    Transfer_Issue objFrm = new Transfer_Issue();
                    ownerForm24.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    Transfer_Issue objFrm = new Transfer_Issue();
                    ownerForm24.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                // The From and To customer titles share ownerForm25 and differ only in overload
                // and focused text box.
                if (Text == "From Customer Help")
                {
                    CustomerWiseSale objFrm = new CustomerWiseSale();
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (Text== "To Customer Help")
                {
                    CustomerWiseSale objFrm = new CustomerWiseSale();
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                // Customer ledger lookups go to ownerForm26 with both code and name.
                if (Text == "Customer Ledger Help")
                {
                    CustomerLedger objFrm = new CustomerLedger();
                    ownerForm26.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close(); 
                }
                // ownerForm27 is reached by four titles using PassValue through PassValue3:
                // supplier, employee, item and reference number.
                if (Text=="Supplier Help for Purchase Order")
                {
                    PurchaseOrder objFrm = new PurchaseOrder();
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    PurchaseOrder objFrm = new PurchaseOrder();
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                // Item lookups for purchase order move focus to txtRate rather than to a code box.
                // The purchase entry and purchase non entry item branches do the same.
                if (Text == "Item Help for Purchase Order")
                {
                    PurchaseOrder objFrm = new PurchaseOrder();
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    PurchaseOrder objFrm = new PurchaseOrder();
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm28 takes supplier through PassValue, item through PassValue2 and
                // reference number through PassValue3.
                if (Text== "Supplier Help for Purchase Entry")
                {
                    PurchaseEntry objFrm = new PurchaseEntry();
                    ownerForm28.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                // ownerForm44 takes employee, item and reference number through PassValue1,
                // PassValue2 and PassValue3.
                if (Text == "Employee Help for Purchase Non Entry")
                {
                    PurchaseNonEntry objFrm = new PurchaseNonEntry();
                    ownerForm44.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtEmpCode.Focus();
                    this.Close();
                }
                if (Text== "Item Help for Purchase Entry")
                {
                    PurchaseEntry objFrm = new PurchaseEntry();
                    ownerForm28.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Item Help for Purchase Non Entry")
                {
                    PurchaseNonEntry objFrm = new PurchaseNonEntry();
                    ownerForm44.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    PurchaseEntry objFrm = new PurchaseEntry();
                    ownerForm28.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                // The report variant sends the reference number to ownerForm46.PassValue3 and
                // focuses cmbRefNo.
                if (Text=="Reference No Help for Purchase Entry Report")
                {
                    PurchaseEntryReport objFrm = new PurchaseEntryReport();
                    ownerForm46.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if (Text=="Reference No Help for Purchase Non Entry")
                {
                    PurchaseNonEntry objFrm = new PurchaseNonEntry();
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    this.Close();
                }
                // Two callers share the stock status titles, so the pos field picks one: 'Stock
                // Status' sends to ownerForm29 and 'Stock Status On Sale Rate' sends to
                // ownerForm43. Both comparisons are exact. A pos value matching neither runs no
                // branch, so nothing is passed and this form stays open.
                if (Text=="From Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        StockStatus objFrm = new StockStatus();
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    // Worked case: Text 'From Item Help for Stock Status' with pos 'Stock Status
                    // On Sale Rate' skips the first inner block. It then calls
                    // ownerForm43.PassValue1 with id and nm and focuses cmbFrmCode.
                    if (pos == "Stock Status On Sale Rate")
                    {
                        StockStatusSaleRate objFrm = new StockStatusSaleRate();
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // The To side mirrors the From side, using PassValue2 and cmbtoCode for both
                // possible callers.
                if (Text== "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        StockStatus objFrm = new StockStatus();
                        ownerForm29.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        StockStatusSaleRate objFrm = new StockStatusSaleRate();
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                }
                // Quantity on hand From/To titles share ownerForm30, through PassValue and
                // PassValue1.
                if (Text == "From Code Help for Quantity on Hand")
                {
                    QuantityonHand objFrm = new QuantityonHand();
                    ownerForm30.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (Text=="To Code Help for Quantity on Hand")
                {
                    QuantityonHand objFrm = new QuantityonHand();
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                // Stock item checklist From/To titles share ownerForm31.
                if (Text=="From Code Help for Stock Item")
                {
                    StockItemCheckList objFrm = new StockItemCheckList();
                    ownerForm31.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text== "To Code Help for Stock Item")
                {
                    StockItemCheckList objFrm = new StockItemCheckList();
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                // Stock register From/To titles share ownerForm32.
                if (Text == "From Code Help for Stock Register")
                {
                    StockRegister objFrm = new StockRegister();
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    StockRegister objFrm = new StockRegister();
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                // The slash in 'Sale/Purchase' is part of the title and must match literally. Both
                // titles route to ownerForm33.
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    SalePurchaseConsolidate objFrm = new SalePurchaseConsolidate();
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    SalePurchaseConsolidate objFrm = new SalePurchaseConsolidate();
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                // ownerForm34 takes four checklist titles through PassValue to PassValue3, in this
                // order: From supplier, To supplier, From item, To item. Each focuses its own text
                // box.
                if (Text == "From Supplier Code Help For CheckList")
                {
                    TransactionChecklist objFrm = new TransactionChecklist();
                    ownerForm34.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    TransactionChecklist objFrm = new TransactionChecklist();
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    TransactionChecklist objFrm = new TransactionChecklist();
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    TransactionChecklist objFrm = new TransactionChecklist();
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                // ownerForm35 is reached through PassValue1 and PassValue2. The base PassValue is
                // not called for it in this method.
                if (Text == "Help on From Supplier Code")
                {
                    PurchaseSupplier objFrm = new PurchaseSupplier();
                    ownerForm35.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                // The same caller as the item supplier-wise titles near the top, ownerForm42.
                if(Text== "Help on From Supplier Wise Code")
                {
                    SupplierWiseItems objFrm = new SupplierWiseItems();
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (Text == "Help on To Supplier Wise Code")
                {
                    SupplierWiseItems objFrm = new SupplierWiseItems();
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                    PurchaseSupplier objFrm = new PurchaseSupplier();
                    ownerForm35.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                // Item wise ledger From/To titles share ownerForm36, through PassValue and
                // PassValue1.
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    ItemWiseLedger objFrm = new ItemWiseLedger();
                    ownerForm36.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    ItemWiseLedger objFrm = new ItemWiseLedger();
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                // Stock status on date titles go to ownerForm37.
                if (Text == "From Code Help for Stock Status on Date")
                {
                    StockStatusOnDate objFrm = new StockStatusOnDate();
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text== "To Code Help for Stock Status on Date")
                {
                    StockStatusOnDate objFrm = new StockStatusOnDate();
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                // The two GC titles share ownerForm38, through PassValue and PassValue1.
                if (Text=="Cust Code Help For GC")
                {
                    CustomerGC objFrm = new CustomerGC();
                    ownerForm38.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (Text=="Cust Code Help For ToGC")
                {
                    CustomerGC objFrm = new CustomerGC();
                    ownerForm38.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                if (Text=="From Item Help for Item Quantity")
                {
                    ItemQuantity objFrm = new ItemQuantity();
                    ownerForm39.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (Text=="To Item Help for Item Quantity")
                {
                    ItemQuantity objFrm = new ItemQuantity();
                    ownerForm39.PassValue1(id,nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                // The FCUSTAMT and TCUSTAMT titles differ by one letter and go to ownerForm40,
                // through PassValue and PassValue1.
                if(Text== "Cust Code Help For FCUSTAMT")
                {
                    CustomerAmount objfrm = new CustomerAmount();
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (Text== "Cust Code Help For TCUSTAMT")
                {
                    CustomerAmount objfrm = new CustomerAmount();
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                // ITEMPURCHASE From/To titles share ownerForm47.
                if (Text=="Help Purchase From Item Code")
                {
                    ITEMPURCHASE objFrm = new ITEMPURCHASE();
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                    ITEMPURCHASE objFrm = new ITEMPURCHASE();
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    this.Close();
                }
                // Receipt/issue From/To titles share ownerForm48.
                if (Text== "Help RI From Item Code")
                {
                    ReceiptIssueSummary objFrm = new ReceiptIssueSummary();
                    ownerForm48.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if (Text == "Help RI To Item Code")
                {
                    ReceiptIssueSummary objFrm = new ReceiptIssueSummary();
                    ownerForm48.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }
                // SR CUST was copied in the second group and SR Code in the item group. Both go to
                // ownerForm49: the first through PassValue into txtCustomer, the second through
                // PassValue1 into txtCode.
                if (Text=="SR CUST")
                {
                    SALERETURN objFrm = new SALERETURN();
                    ownerForm49.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if (Text=="SR Code")
                {
                    SALERETURN objFrm = new SALERETURN();
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }

            }
            catch (Exception c)
            {
                // Any exception thrown in the try lands here. One example is an ownerForm field
                // that is null when its branch runs. The user sees only the prompt below, not the
                // exception text.
                c.ToString();
                // Close sits at the end of each branch, so an exception before it leaves this form
                // open and the user can pick again. An exception after PassValue, such as from
                // Owner or Focus, still leaves the caller holding the new values.
                MessageBox.Show("Please Select Code");
            }
        }
    }
}
