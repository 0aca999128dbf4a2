/*
 * Handles the Enter key in a lookup grid that many forms open as a help window, and sends the
 * chosen row's values back to the form that asked for them. The window's title text decides
 * everything. A first run of checks copies cell1 into id and cell2 into nm. A second run matches
 * the same title to one owner-form field and one of its PassValue methods. Each hand-off then
 * re-enables the owner window, moves focus to a field on it and closes this window. Exceptions
 * raised on the way are caught inside the handler and go no further.
 */
namespace POS
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class ListofUser : Form
    {
        /// <summary>
        /// Called with the grid as sender on every key press, but only Enter does anything here.
        /// The handler never reads a grid cell itself. It relies on cell1 and cell2 already holding
        /// the current row's values when Enter arrives, so whatever those fields hold at that
        /// moment is what gets passed on.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The whole body sits in one try. A failure at any step stops the rest of that block.
            // For example, if a PassValue call throws, Owner.Enabled is not restored, focus is not
            // moved and this window is not closed.
            try
            {
                // Keys.Return and Keys.Enter are the same enumeration value, so this test catches
                // the Enter key whichever name is used. Every other key leaves the event
                // untouched, and the grid handles it in its usual way.
                if (e.KeyCode == Keys.Return)
                {
                    // Marking the event handled asks the grid to skip its own Enter processing,
                    // which would otherwise move the current cell to the next row while this
                    // window is being dismissed.
                    e.Handled = true;
                    // Customer and party lookups. Every comparison is exact and case-sensitive. A
                    // title of "customer profile" in lower case would match nothing here or in any
                    // hand-off block, and Enter would then only be marked handled.
                    if ((this.Text == "Customer Profile") || (this.Text == "Supplier Code Help for AR Settlement") || (this.Text == "Customer Code Help for AR Settlement") || (this.Text == "Customer Code for Bill Cancellation") || (this.Text == "Customer Code help for Undo Bill") || (this.Text == "From Customer Help") || (this.Text == "To Customer Help") || (this.Text == "Customer Ledger Help") || (this.Text == "Cust Code Help For GC") || (this.Text == "Cust Code Help For ToGC") || (this.Text == "Cust Code Help For FCUSTAMT") || (this.Text == "Cust Code Help For TCUSTAMT"))
                    {
                        // id and nm must be set before the hand-off blocks below read them. Every
                        // copy block in this stretch does the same thing, cell1 into id and cell2
                        // into nm. The blocks differ only in which titles they list.
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Billing, party-ledger, bill-modify and bill-operation titles, plus the
                    // reference-number and sale-return customer titles, get the same copy. The
                    // nested parentheses only group the or-tests and do not change which titles
                    // match.
                    if (((this.Text == "POS Billing") || (this.Text == "PARTY LEDGER HELP")) || (((this.Text == "Customer Code for Bill Modify") || (this.Text == "Customer Code for Bill Operation")) || ((this.Text == "Help for Reference No") || (this.Text == "SR CUST"))))
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Order Booking is tested on its own but copies the pair exactly as the groups
                    // above do.
                    if (this.Text == "Order Booking")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Item lookups, the longest list. Most report range pickers come in From/To
                    // pairs, such as "From Code Help for Stock Register" and "To Code Help for
                    // Stock Register". Both halves of a pair copy the row the same way, and they
                    // only diverge at their hand-off blocks.
                    if ((this.Text == "Code") || (this.Text == "Item Code") || (this.Text == "Item Code Help") || (this.Text == "Item Code Help Combo") || (this.Text == "Help on Settlement Mode") || (this.Text == "Item Code for Bill Modify") || (this.Text == "Item Code for Bill Refund") || (this.Text == "Help for Change Item Code") || (this.Text == "Help for From Item") || (this.Text == "Help for To Item") || (this.Text == "Help for Physical Stock") || (this.Text == "Help for MRN") || (this.Text == "Help for Gate Entry") || (this.Text == "Help for Wastage") || (this.Text == "Help for Return") || (this.Text == "Help for From Item Code") || (this.Text == "Help for To Item Code") || (this.Text == "Help Purchase From Item Code") || (this.Text == "Help Purchase To Item Code") || (this.Text == "Help RI From Item Code") || (this.Text == "Help RI To Item Code") || (this.Text == "Help for Bar Printing") || (this.Text == "Help for Transfer Internal") || (this.Text == "Help for Transfer Receipt") || (this.Text == "Help for Transfer Issue") || (this.Text == "Item Help for Purchase Order") || (this.Text == "Item Help for Purchase Entry") || (this.Text == "Item Help for Purchase Non Entry") || (this.Text == "From Item Help for Stock Status") || (this.Text == "To Item Help for Stock Status") || (this.Text == "From Code Help for Quantity on Hand") || (this.Text == "To Code Help for Quantity on Hand") || (this.Text == "From Code Help for Stock Status") || (this.Text == "To Code Help for Stock Status") || (this.Text == "From Code Help for Stock Register") || (this.Text == "To Code Help for Stock Register") || (this.Text == "From Item Code Help For Sale/Purchase") || (this.Text == "To Item Code Help For Sale/Purchase") || (this.Text == "From Item Code Help For CheckList") || (this.Text == "To Item Code Help For CheckList") || (this.Text == "From Code Help for Item Wise Ledger") || (this.Text == "To Code Help for Item Wise Ledger") || (this.Text == "From Code Help for Stock Status on Date") || (this.Text == "To Code Help for Stock Status on Date") || (this.Text == "From Item Help for Item Quantity") || (this.Text == "To Item Help for Item Quantity") || (this.Text == "Help on From Item Supplier Wise Code") || (this.Text == "Help on To Item Supplier Wise Code") || (this.Text == "SR Code"))
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Category, unit-of-measure and supplier lookups, including the From/To
                    // supplier ranges used by the checklist and supplier-wise screens.
                    if ((this.Text == "Category") || (this.Text == "Help on Category Code") || (this.Text == "Help on UOM Code") || (this.Text == "Help for Category Code") || (this.Text == "Help on Supplier Code") || (this.Text == "Help for Supplier") || (this.Text == "Supplier Help for Purchase Order") || (this.Text == "Supplier Help for Purchase Entry") || (this.Text == "From Supplier Code Help For CheckList") || (this.Text == "To Supplier Code Help For CheckList") || (this.Text == "Help on From Supplier Code") || (this.Text == "Help on To Supplier Code") || (this.Text == "Help on From Supplier Wise Code") || (this.Text == "Help on To Supplier Wise Code"))
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Employee and receiver lookups for the wastage, purchase and
                    // internal-transfer screens.
                    if ((((this.Text == "Help for Employee") || (this.Text == "Employee Help for Purchase Order")) || ((this.Text == "Employee Help for Purchase Entry") || (this.Text == "Employee Help for Purchase Non Entry") || (this.Text == "Received Help for Transfer Internal"))))
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // From here each reference-number title has a copy block of its own. A new
                    // title whose values must reach a caller needs an entry in a copy block as
                    // well as a hand-off block below. Without the copy entry, id and nm keep
                    // whatever an earlier copy left in them.
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Purchase Entry and Purchase Entry Report have separate titles and separate
                    // blocks. Because == compares whole strings, "Reference No Help for Purchase
                    // Entry" never matches the longer report title, even though one starts with
                    // the other.
                    if (this.Text == "Reference No Help for Purchase Entry")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    if (this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Last copy block. After it, id and nm hold either the selected row's values
                    // or, for a title listed nowhere above, the values left over from an earlier
                    // copy.
                    if (this.Text == "Reference No Help for Return")
                    {
                        this.id = this.cell1;
                        this.nm = this.cell2;
                    }
                    // Hand-off blocks start here. The tests are separate ifs rather than an
                    // else-if chain, but each title below appears in exactly one block, so at most
                    // one hand-off runs per Enter press. Every block follows one order: pass
                    // values to the owner form, re-enable the owner, focus a field on it, close
                    // this window.
                    if (this.Text == "Customer Profile")
                    {
                        new CustomerProfile();
                        // Customer Profile receives id alone; nm was copied above but is not
                        // passed here. ownerForm must already refer to the open customer form. If
                        // it does not, the call throws, the catch below ends the handler, and this
                        // window stays open.
                        this.ownerForm.PassValue(this.id);
                        // The owner is enabled again before Close. When this window goes away,
                        // Windows can then hand activation back to the owner instead of to some
                        // other top-level window.
                        base.Owner.Enabled = true;
                        // Focus goes to the caller's customer code box so the user carries on
                        // typing there once the lookup window has gone.
                        this.ownerForm.cmbCustCode.Focus();
                        // Close comes last because the steps above still go through this form's
                        // Owner and owner-form fields.
                        base.Close();
                    }
                    if (this.Text == "POS Billing")
                    {
                        new POSBilling();
                        // POS Billing takes id alone and focuses txtCode. The same ownerForm1
                        // field also serves the "Code" title further down, which calls PassValue1
                        // with both values instead.
                        this.ownerForm1.PassValue(this.id);
                        base.Owner.Enabled = true;
                        this.ownerForm1.txtCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "PARTY LEDGER HELP")
                    {
                        new PARTYLEDGER();
                        // The party ledger form receives both id and nm, as most callers from here
                        // on do.
                        this.ownerForm50.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm50.txtPARTY.Focus();
                        base.Close();
                    }
                    if (this.Text == "Customer Code for Bill Modify")
                    {
                        new BillModify();
                        // Bill Modify is reached by two titles. This customer title uses PassValue
                        // and focuses txtCode. "Item Code for Bill Modify" uses PassValue1 and
                        // focuses numericUpDown3 on the same ownerForm9.
                        this.ownerForm9.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm9.txtCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Order Booking")
                    {
                        new Order_Booking();
                        // Order Booking, like Customer Profile and POS Billing, takes only id
                        // through its single-argument PassValue.
                        this.ownerForm2.PassValue(this.id);
                        base.Owner.Enabled = true;
                        this.ownerForm2.txtCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Code")
                    {
                        new POSBilling();
                        // The title "Code" hands an item pick to POS Billing through PassValue1.
                        // Focus then goes to numericUpDown1 rather than back to a code box, so the
                        // user moves straight on to that numeric field.
                        this.ownerForm1.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm1.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Change Item Code")
                    {
                        new ChangeItemCode();
                        // Change Item Code receives both values and focuses its cmbICode box.
                        this.ownerForm12.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm12.cmbICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Code")
                    {
                        new Order_Booking();
                        // "Item Code" is the item pick for Order Booking. PassValue1 carries both
                        // values, and focus moves to numericUpDown3 on ownerForm2.
                        this.ownerForm2.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm2.numericUpDown3.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Code for Bill Modify")
                    {
                        new BillModify();
                        this.ownerForm9.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm9.numericUpDown3.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Code Help")
                    {
                        new ItemMaster();
                        // Item Master is reached by two titles on ownerForm3. "Item Code Help"
                        // goes through PassValue2 into txtICode, and "Category" goes through
                        // PassValue1 into cmbICategory.
                        this.ownerForm3.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm3.txtICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on From Item Supplier Wise Code")
                    {
                        new SupplierWiseItems();
                        // Supplier-wise items use three titles on ownerForm42, each going through
                        // its own PassValue variant.
                        this.ownerForm42.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm42.txtFItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on To Item Supplier Wise Code")
                    {
                        new SupplierWiseItems();
                        this.ownerForm42.PassValue4(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm42.txtFItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Code Help Combo")
                    {
                        new ComboItem();
                        // The combo item screen takes the pick into its cmbCCode box.
                        this.ownerForm4.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm4.cmbCCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Category")
                    {
                        new ItemMaster();
                        // Worked case: with the title "Category", the category group near the top
                        // copies cell1 and cell2. This block then calls ownerForm3.PassValue1 with
                        // them, re-enables the owner, focuses cmbICategory and closes.
                        this.ownerForm3.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm3.cmbICategory.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on Settlement Mode")
                    {
                        new SettlementCode_Master();
                        // Settlement mode master takes the pick and focuses txtSCode.
                        this.ownerForm5.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm5.txtSCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on Category Code")
                    {
                        new ItemCategory_Master();
                        // Item category master takes the pick and focuses txtCode.
                        this.ownerForm6.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm6.txtCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on UOM Code")
                    {
                        new UnitofMeasurement();
                        // Unit of measurement takes the pick and focuses cmbUOMCode.
                        this.ownerForm7.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm7.cmbUOMCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Category Code")
                    {
                        new Supplier_Master();
                        // Supplier master serves two titles on ownerForm8. The category title uses
                        // PassValue into txtItemCategory, and the next block uses PassValue1 into
                        // cmbSCode.
                        this.ownerForm8.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm8.txtItemCategory.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on Supplier Code")
                    {
                        new Supplier_Master();
                        this.ownerForm8.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm8.cmbSCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Customer Code for Bill Operation")
                    {
                        new BillOperation();
                        // Bill Operation serves three titles on ownerForm10, each with its own
                        // method: PassValue for operation, PassValue1 for cancellation and
                        // PassCustCode for undo.
                        this.ownerForm10.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm10.cmbCCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Customer Code for Bill Cancellation")
                    {
                        new BillOperation();
                        this.ownerForm10.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm10.txtBCId.Focus();
                        base.Close();
                    }
                    if (this.Text == "Customer Code help for Undo Bill")
                    {
                        new BillOperation();
                        // The Undo Bill hand-off sets no focus. After PassCustCode the owner is
                        // re-enabled and this window closes, so the owner's own handling decides
                        // where focus lands.
                        this.ownerForm10.PassCustCode(this.id, this.nm);
                        base.Owner.Enabled = true;
                        base.Close();
                    }
                    if (this.Text == "Item Code for Bill Refund")
                    {
                        new Bill_Refund();
                        // Bill refund takes the item pick into txtCode.
                        this.ownerForm11.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm11.txtCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Reference No")
                    {
                        new DayBookMngt();
                        // Day book management takes a reference number into txtRefNo.
                        this.ownerForm13.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm13.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Supplier Code Help for AR Settlement")
                    {
                        new AR_Settlement();
                        // AR settlement serves two titles on ownerForm14. The supplier title uses
                        // PassValue into txtSCode, and the customer title uses PassValue1 into
                        // txtCCode.
                        this.ownerForm14.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm14.txtSCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Customer Code Help for AR Settlement")
                    {
                        new AR_Settlement();
                        this.ownerForm14.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm14.txtCCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for From Item Code")
                    {
                        new ItemSale();
                        // Item sale range pair: From goes through PassValue into cmbFICode, and To
                        // goes through PassValue1 into cmbTICode. Most From/To pairs below follow
                        // this same PassValue / PassValue1 split.
                        this.ownerForm20.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm20.cmbFICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for To Item Code")
                    {
                        new ItemSale();
                        this.ownerForm20.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm20.cmbTICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Physical Stock")
                    {
                        new Physical_Stock();
                        // Physical stock takes the item pick and focuses txtCode.
                        this.ownerForm15.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm15.txtCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for MRN")
                    {
                        new MRN();
                        // MRN and Gate Entry set no focus after passing values. The owner is
                        // re-enabled and this window closes straight away.
                        this.ownerForm16.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        base.Close();
                    }
                    if (this.Text == "Help for Gate Entry")
                    {
                        new GateEntry();
                        this.ownerForm17.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        base.Close();
                    }
                    if (this.Text == "Help for Wastage")
                    {
                        new Wastage();
                        // Wastage serves three titles on ownerForm18: item via PassValue into
                        // numericUpDown1, reference number via PassValue2 into txtRefNo, and
                        // employee via PassValue1 into cmbECode.
                        this.ownerForm18.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm18.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        new Wastage();
                        this.ownerForm18.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm18.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Return")
                    {
                        new ReturnForm();
                        // Return form serves three titles on ownerForm19: item via PassValue,
                        // supplier via PassValue1 and reference number via PassValue2.
                        this.ownerForm19.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm19.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Employee")
                    {
                        new Wastage();
                        this.ownerForm18.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm18.cmbECode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Supplier")
                    {
                        new ReturnForm();
                        this.ownerForm19.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm19.cmbSCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Return")
                    {
                        new ReturnForm();
                        this.ownerForm19.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm19.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Bar Printing")
                    {
                        new BarCodePrinting();
                        // Bar code printing takes the item pick and focuses textBox1.
                        this.ownerForm21.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm21.textBox1.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Transfer Internal")
                    {
                        new Transfer_Internal();
                        // Worked case for internal transfer: with "Help for Transfer Internal",
                        // the item group copies the row, and this block passes it through
                        // PassValue and focuses txtICode. The receiver and reference titles that
                        // follow use PassValue1 and PassValue2 on the same ownerForm22.
                        this.ownerForm22.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm22.txtICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Received Help for Transfer Internal")
                    {
                        new Transfer_Internal();
                        this.ownerForm22.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm22.txtReceived.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        new Transfer_Internal();
                        this.ownerForm22.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm22.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Transfer Receipt")
                    {
                        new Transfer_Receipt();
                        // Transfer receipt: the item pick goes through PassValue into txtICode,
                        // and the reference number goes through PassValue1 into txtRefNo.
                        this.ownerForm23.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm23.txtICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        new Transfer_Receipt();
                        this.ownerForm23.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm23.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help for Transfer Issue")
                    {
                        new Transfer_Issue();
                        // Transfer issue: the item pick goes through PassValue into
                        // numericUpDown1, and the reference number goes through PassValue1 into
                        // txtRefNo.
                        this.ownerForm24.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm24.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        new Transfer_Issue();
                        this.ownerForm24.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm24.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Customer Help")
                    {
                        new CustomerWiseSale();
                        // Customer-wise sale range: From goes into txtFCust and To into txtTCust.
                        this.ownerForm25.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm25.txtFCust.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Customer Help")
                    {
                        new CustomerWiseSale();
                        this.ownerForm25.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm25.txtTCust.Focus();
                        base.Close();
                    }
                    if (this.Text == "Customer Ledger Help")
                    {
                        new CustomerLedger();
                        // Customer ledger takes the customer pick into txtCustCode.
                        this.ownerForm26.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm26.txtCustCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Supplier Help for Purchase Order")
                    {
                        new PurchaseOrder();
                        // Purchase Order serves four titles on ownerForm27: supplier through
                        // PassValue, employee through PassValue1, item through PassValue2 and
                        // reference number through PassValue3.
                        this.ownerForm27.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm27.txtSupplier.Focus();
                        base.Close();
                    }
                    if (this.Text == "Employee Help for Purchase Order")
                    {
                        new PurchaseOrder();
                        this.ownerForm27.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm27.txtEmpCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Help for Purchase Order")
                    {
                        new PurchaseOrder();
                        this.ownerForm27.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        // After an item is chosen for a purchase order, focus moves to txtRate
                        // rather than an item field, so the next entry is typed there.
                        this.ownerForm27.txtRate.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        new PurchaseOrder();
                        this.ownerForm27.PassValue3(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm27.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Supplier Help for Purchase Entry")
                    {
                        new PurchaseEntry();
                        // Purchase Entry uses the same method numbering on ownerForm28: PassValue
                        // for supplier, PassValue2 for item (focusing txtRate) and PassValue3 for
                        // reference.
                        this.ownerForm28.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm28.txtSupCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Employee Help for Purchase Non Entry")
                    {
                        new PurchaseNonEntry();
                        // Purchase Non Entry lives on ownerForm44 and uses PassValue1, PassValue2
                        // and PassValue3 for employee, item and reference respectively.
                        this.ownerForm44.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm44.txtEmpCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Help for Purchase Entry")
                    {
                        new PurchaseEntry();
                        this.ownerForm28.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm28.txtRate.Focus();
                        base.Close();
                    }
                    if (this.Text == "Item Help for Purchase Non Entry")
                    {
                        new PurchaseNonEntry();
                        this.ownerForm44.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm44.txtRate.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Entry")
                    {
                        new PurchaseEntry();
                        this.ownerForm28.PassValue3(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm28.txtRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        new PurchaseEntryReport();
                        // The purchase entry report has its own ownerForm46 and takes the
                        // reference number through PassValue3 into cmbRefNo.
                        this.ownerForm46.PassValue3(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm46.cmbRefNo.Focus();
                        base.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        new PurchaseNonEntry();
                        this.ownerForm44.PassValue3(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm44.txtRefNo.Focus();
                        base.Close();
                    }
                    // Two stock status screens share these titles, so pos picks the target.
                    // Example: with "From Item Help for Stock Status" and pos equal to "Stock
                    // Status On Sale Rate", the first inner test fails and the second calls
                    // ownerForm43.PassValue1. If pos matches neither string, nothing runs and this
                    // window stays open.
                    if (this.Text == "From Item Help for Stock Status")
                    {
                        if (this.pos == "Stock Status")
                        {
                            new StockStatus();
                            this.ownerForm29.PassValue1(this.id, this.nm);
                            base.Owner.Enabled = true;
                            this.ownerForm29.cmbFrmCode.Focus();
                            base.Close();
                        }
                        if (this.pos == "Stock Status On Sale Rate")
                        {
                            new StockStatusSaleRate();
                            this.ownerForm43.PassValue1(this.id, this.nm);
                            base.Owner.Enabled = true;
                            this.ownerForm43.cmbFrmCode.Focus();
                            base.Close();
                        }
                    }
                    // Same pos split for the To end of the range, using PassValue2 and cmbtoCode
                    // on whichever of the two stock status forms pos selects.
                    if (this.Text == "To Item Help for Stock Status")
                    {
                        if (this.pos == "Stock Status")
                        {
                            new StockStatus();
                            this.ownerForm29.PassValue2(this.id, this.nm);
                            base.Owner.Enabled = true;
                            this.ownerForm29.cmbtoCode.Focus();
                            base.Close();
                        }
                        if (this.pos == "Stock Status On Sale Rate")
                        {
                            new StockStatusSaleRate();
                            this.ownerForm43.PassValue2(this.id, this.nm);
                            base.Owner.Enabled = true;
                            this.ownerForm43.cmbtoCode.Focus();
                            base.Close();
                        }
                    }
                    if (this.Text == "From Code Help for Quantity on Hand")
                    {
                        new QuantityonHand();
                        // Quantity on hand range: From goes through PassValue into cmbfrmcode, and
                        // To through PassValue1 into cmbtocode.
                        this.ownerForm30.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm30.cmbfrmcode.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Code Help for Quantity on Hand")
                    {
                        new QuantityonHand();
                        this.ownerForm30.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm30.cmbtocode.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Code Help for Stock Item")
                    {
                        new StockItemCheckList();
                        this.ownerForm31.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm31.cmbfrmCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Code Help for Stock Item")
                    {
                        new StockItemCheckList();
                        this.ownerForm31.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm31.cmbtoCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Code Help for Stock Register")
                    {
                        new StockRegister();
                        // Stock register range: From into cmbfrmCode, To into cmbtoCode.
                        this.ownerForm32.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm32.cmbfrmCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Code Help for Stock Register")
                    {
                        new StockRegister();
                        this.ownerForm32.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm32.cmbtoCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Item Code Help For Sale/Purchase")
                    {
                        new SalePurchaseConsolidate();
                        // Consolidated sale/purchase range: From into cmbfrmitem, To into
                        // cmbtoitem.
                        this.ownerForm33.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm33.cmbfrmitem.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Item Code Help For Sale/Purchase")
                    {
                        new SalePurchaseConsolidate();
                        this.ownerForm33.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm33.cmbtoitem.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Supplier Code Help For CheckList")
                    {
                        new TransactionChecklist();
                        // The transaction checklist takes four titles on ownerForm34: supplier
                        // From/To through PassValue and PassValue1, and item From/To through
                        // PassValue2 and PassValue3.
                        this.ownerForm34.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm34.txtfrmsupplier.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Supplier Code Help For CheckList")
                    {
                        new TransactionChecklist();
                        this.ownerForm34.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm34.txttoSupplier.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Item Code Help For CheckList")
                    {
                        new TransactionChecklist();
                        this.ownerForm34.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm34.txtfrmItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Item Code Help For CheckList")
                    {
                        new TransactionChecklist();
                        this.ownerForm34.PassValue3(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm34.txttoItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on From Supplier Code")
                    {
                        new PurchaseSupplier();
                        // Purchase supplier uses PassValue1 for the From code and PassValue2 for
                        // the To code, not the PassValue / PassValue1 pairing seen elsewhere.
                        this.ownerForm35.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm35.txtFSCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on From Supplier Wise Code")
                    {
                        new SupplierWiseItems();
                        this.ownerForm42.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm42.cmbFSupp.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on To Supplier Wise Code")
                    {
                        new SupplierWiseItems();
                        this.ownerForm42.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm42.cmbFSupp.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help on To Supplier Code")
                    {
                        new PurchaseSupplier();
                        this.ownerForm35.PassValue2(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm35.txtTSCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Code Help for Item Wise Ledger")
                    {
                        new ItemWiseLedger();
                        // Item-wise ledger range: From into cmbFrmCode, To into cmbtoCode.
                        this.ownerForm36.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm36.cmbFrmCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Code Help for Item Wise Ledger")
                    {
                        new ItemWiseLedger();
                        this.ownerForm36.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm36.cmbtoCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Code Help for Stock Status on Date")
                    {
                        new StockStatusOnDate();
                        this.ownerForm37.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm37.cmbFrmCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Code Help for Stock Status on Date")
                    {
                        new StockStatusOnDate();
                        this.ownerForm37.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm37.cmbtoCode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Cust Code Help For GC")
                    {
                        new CustomerGC();
                        // Customer GC pair on ownerForm38: From goes into cmbCustomer, To into
                        // cmbToCust.
                        this.ownerForm38.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm38.cmbCustomer.Focus();
                        base.Close();
                    }
                    if (this.Text == "Cust Code Help For ToGC")
                    {
                        new CustomerGC();
                        this.ownerForm38.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm38.cmbToCust.Focus();
                        base.Close();
                    }
                    if (this.Text == "From Item Help for Item Quantity")
                    {
                        new ItemQuantity();
                        this.ownerForm39.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm39.cmbToItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "To Item Help for Item Quantity")
                    {
                        new ItemQuantity();
                        this.ownerForm39.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm39.cmbToItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "Cust Code Help For FCUSTAMT")
                    {
                        new CustomerAmount();
                        // Customer amount range on ownerForm40: From into cmbFrmCust, To into
                        // cmbToCust.
                        this.ownerForm40.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm40.cmbFrmCust.Focus();
                        base.Close();
                    }
                    if (this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        new CustomerAmount();
                        this.ownerForm40.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm40.cmbToCust.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help Purchase From Item Code")
                    {
                        new ITEMPURCHASE();
                        // Item purchase range on ownerForm47: From into cmbFICode, To into
                        // cmbTICode.
                        this.ownerForm47.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm47.cmbFICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help Purchase To Item Code")
                    {
                        new ITEMPURCHASE();
                        this.ownerForm47.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm47.cmbTICode.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help RI From Item Code")
                    {
                        new ReceiptIssueSummary();
                        // Receipt/issue summary range on ownerForm48: From into cmbfrmItem, To
                        // into cmbtoItem.
                        this.ownerForm48.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm48.cmbfrmItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "Help RI To Item Code")
                    {
                        new ReceiptIssueSummary();
                        this.ownerForm48.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm48.cmbtoItem.Focus();
                        base.Close();
                    }
                    if (this.Text == "SR CUST")
                    {
                        new SALERETURN();
                        // Sale return serves two titles on ownerForm49: the customer through
                        // PassValue into txtCustomer, and the item through PassValue1 into
                        // txtCode.
                        this.ownerForm49.PassValue(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm49.txtCustomer.Focus();
                        base.Close();
                    }
                    if (this.Text == "SR Code")
                    {
                        new SALERETURN();
                        this.ownerForm49.PassValue1(this.id, this.nm);
                        base.Owner.Enabled = true;
                        this.ownerForm49.txtCode.Focus();
                        base.Close();
                    }
                }
            }
            catch (SqlException exception1)
            {
                // SqlException is caught ahead of the general handler. Both handlers end the
                // method without rethrowing, so the steps after the failing call in the matched
                // block do not run, and this window is left as it was at that point.
                exception1.ToString();
            }
            catch (Exception exception)
            {
                // Any other exception type ends here in the same way. That includes a
                // NullReferenceException from an owner-form field that was never set, or from a
                // null Owner.
                exception.ToString();
            }
        }
    }
}
