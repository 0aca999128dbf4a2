/*
 * Closes a lookup help window and returns keyboard focus to the field it serves on the calling
 * form. The window's caption (this.Text) picks which owner-form field gets focus. For the two
 * stock status captions, the pos field also picks between two owner forms. Each matching branch
 * does three steps in order: it re-enables Owner, focuses one control through an ownerForm field,
 * and closes this window. A caption that matches no branch leaves the window open and
 * Owner.Enabled unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Click handler for the close button. It reads the ownerForm, ownerForm1 … ownerForm50
        /// fields, which are assigned elsewhere in this partial class. Only the field named in the
        /// matching branch has to be non-null for that caption. A new help caption needs its own
        /// branch here with exactly the same text, or this button does nothing for it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            // Any exception in the block ends the method through the catches below. Examples are a
            // null Owner when the window was shown without an owner, or a null ownerForm field.
            // Close is the last call in every branch, so a failure earlier in a branch leaves this
            // window open, even if Owner was already re-enabled.
            try
            {
                // These are separate if statements, not else-if. Every caption string below is
                // distinct, so at most one branch body runs for a given caption. The comparison is
                // C#'s ordinal, case-sensitive string equality. For example, "customer profile" in
                // lower case matches nothing and the window stays open.
                if (this.Text == "Customer Profile")
                {
                    // The owner is re-enabled before the focus call because a control can take
                    // focus only when it and its parent form are enabled. If the two lines were
                    // swapped, Focus would fail while the owner is still disabled.
                    this.Owner.Enabled = true;
                    // Owner is the base Form property, while ownerForm is a separate typed field
                    // used to reach the named control. Both must be set for this branch to finish.
                    ownerForm.cmbCustCode.Focus();
                    this.Close();
                }
                // "POS Billing" and the later "Code" caption both return focus to
                // ownerForm1.txtCode.
                if (this.Text == "POS Billing")
                {
                    this.Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                // The party ledger lookup is the only branch that uses ownerForm50.
                if (this.Text == "PARTY LEDGER HELP")
                {
                    this.Owner.Enabled = true;
                    ownerForm50.txtPARTY.Focus();
                    this.Close();
                }
                // Both bill-modify captions, for customer code here and item code below, send
                // focus to the same ownerForm9.txtCode.
                if (this.Text == "Customer Code for Bill Modify")
                {
                    this.Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                // "Order Booking" and "Item Code" both target ownerForm2.txtCode.
                if (this.Text == "Order Booking")
                {
                    this.Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                // ownerForm12 appears only in this branch.
                if (this.Text == "Help for Change Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Modify")
                {
                    this.Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                // ownerForm3 serves two captions: "Item Code Help" focuses txtICode, and
                // "Category" focuses cmbICategory.
                if (this.Text == "Item Code Help")
                {
                    this.Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                // The From and To item supplier-wise captions both focus ownerForm42.txtFItem.
                // Editing one branch does not change the other.
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                // This branch focuses a combo box rather than a text box. Focus works the same for
                // either control type.
                if (this.Text == "Item Code Help Combo")
                {
                    this.Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Category")
                {
                    this.Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Settlement Mode")
                {
                    this.Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                // "Help on Category Code" and "Help for Category Code" are different strings. They
                // target different forms: ownerForm6 here and ownerForm8 below.
                if (this.Text == "Help on Category Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on UOM Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Category Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                // ownerForm8 serves two captions: category code to txtItemCategory and supplier
                // code to cmbSCode.
                if (this.Text == "Help on Supplier Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                // ownerForm10 serves both bill operation and bill cancellation, with different
                // target controls: cmbCCode and txtBCId.
                if (this.Text == "Customer Code for Bill Operation")
                {
                    this.Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    this.Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                // This caption has no field to focus. The branch only re-enables the owner and
                // closes, so focus goes wherever Windows Forms places it when the owner becomes
                // active.
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Refund")
                {
                    this.Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                // The reference number lookup is the only branch that uses ownerForm13.
                if (this.Text == "Help for Reference No")
                {
                    this.Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm14 serves two AR settlement captions: supplier code to txtSCode and
                // customer code to txtCCode.
                if (this.Text == "Supplier Code Help for AR Settlement")
                {
                    this.Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    this.Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                // The From/To item code pair on ownerForm20 maps to two separate combos, cmbFICode
                // and cmbTICode.
                if (this.Text == "Help for From Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Physical Stock")
                {
                    this.Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                // Like the undo bill branch, the MRN and gate entry captions only enable the owner
                // and close, with no focus call.
                if (this.Text == "Help for MRN")
                {
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "Help for Gate Entry")
                {
                    this.Owner.Enabled = true;
                    this.Close();
                }
                // ownerForm18 serves three captions: wastage item code, wastage reference number
                // and employee (further down). The caption alone decides which control gets focus.
                if (this.Text == "Help for Wastage")
                {
                    this.Owner.Enabled = true;
                    ownerForm18.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    this.Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm19 likewise serves three captions: return item code, supplier and
                // return reference number.
                if (this.Text == "Help for Return")
                {
                    this.Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Employee")
                {
                    this.Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    this.Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Return")
                {
                    this.Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                // The bar printing form's target control is named textBox1. It is used exactly as
                // named.
                if (this.Text == "Help for Bar Printing")
                {
                    this.Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                // ownerForm22 serves three transfer internal captions. They map to txtICode,
                // txtReceived and txtRefNo in that order.
                if (this.Text == "Help for Transfer Internal")
                {
                    this.Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Received Help for Transfer Internal")
                {
                    this.Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Transfer Internal")
                {
                    this.Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                // The transfer receipt (ownerForm23) and transfer issue (ownerForm24) pairs each
                // map an item caption to txtICode and a reference caption to txtRefNo.
                if (this.Text == "Help for Transfer Receipt")
                {
                    this.Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    this.Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Transfer Issue")
                {
                    this.Owner.Enabled = true;
                    ownerForm24.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    this.Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                // The From/To customer captions both use ownerForm25, with txtFCust and txtTCust
                // respectively.
                if (this.Text == "From Customer Help")
                {
                    this.Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (this.Text == "To Customer Help")
                {
                    this.Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Ledger Help")
                {
                    this.Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                // ownerForm27 serves four purchase order captions: supplier, employee, item and
                // reference number, each with its own text box.
                if (this.Text == "Supplier Help for Purchase Order")
                {
                    this.Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Order")
                {
                    this.Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Order")
                {
                    this.Owner.Enabled = true;
                    ownerForm27.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    this.Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                // Purchase entry (ownerForm28), purchase non entry (ownerForm44) and the purchase
                // entry report (ownerForm46) are kept apart only by the exact caption text.
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    this.Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Entry")
                {
                    this.Owner.Enabled = true;
                    ownerForm28.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Non Entry")
                {
                    this.Owner.Enabled = true;
                    ownerForm44.txtCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    this.Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    this.Owner.Enabled = true;
                    ownerForm46.cmbRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Non Entry")
                {
                    this.Owner.Enabled = true;
                    ownerForm44.txtRefNo.Focus();
                    this.Close();
                }
                // This caption is shared by two owner forms, so pos picks the target. For example,
                // if the caption matches and pos is "Stock Status On Sale Rate", the first inner
                // test fails and the second focuses ownerForm43.cmbFrmCode. If pos holds any other
                // value, including null, string == returns false without throwing, no inner branch
                // runs and the window stays open.
                if (this.Text == "From Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        this.Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();

                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        this.Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();

                    }
                }
                // Same pos-based choice as the From branch, but the target is the cmbtoCode combo
                // on ownerForm29 or ownerForm43.
                if (this.Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        this.Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        this.Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                }
                // The report range lookups from here on come in From/To pairs on one owner form.
                // The From caption focuses the lower-bound control and the To caption the
                // upper-bound one.
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    this.Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    this.Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }

                if (this.Text == "From Code Help for Stock Item")
                {
                    this.Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    this.Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    this.Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    this.Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    this.Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    this.Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                // ownerForm34 has four checklist captions. Supplier and item each have a From and
                // a To text box.
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }

                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }

                if (this.Text == "From Item Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                // "Help on From Supplier Code" targets ownerForm35, while "Help on From Supplier
                // Wise Code" just below targets ownerForm42. The two captions differ only by the
                // word "Wise".
                if (this.Text == "Help on From Supplier Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                // The From and To supplier-wise captions both focus ownerForm42.cmbFSupp.
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    this.Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    this.Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    this.Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    this.Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                // Two captions share one branch through ||. Either one focuses
                // ownerForm38.cmbCustomer.
                if (this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC")
                {
                    this.Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }

                if (this.Text == "From Item Help for Item Quantity")
                {
                    this.Owner.Enabled = true;
                    ownerForm39.cmbFrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }


                // These two captions differ only in the F/T prefix and pick the From or To
                // customer combo on ownerForm40.
                if (this.Text == "Cust Code Help For FCUSTAMT")
                {
                    this.Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For TCUSTAMT")
                {
                    this.Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }


                // The purchase item range on ownerForm47 and the RI item range on ownerForm48
                // follow the same From/To pattern.
                if (this.Text == "Help Purchase From Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm47.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase To Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm47.cmbTICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI From Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm48.cmbfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm48.cmbtoItem.Focus();
                    this.Close();
                }
                // ownerForm49 serves the last two captions: "SR CUST" to txtCustomer and "SR Code"
                // to txtCode.
                if (this.Text == "SR CUST")
                {
                    this.Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "SR Code")
                {
                    this.Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }
                
            }
            catch (SqlException SQEx)
            {
                // SqlException is caught first because the more specific type must come before
                // Exception. The string from ToString is not kept, so the method returns with no
                // message, and the window state is whatever the failed branch had reached.
                SQEx.ToString();
            }
            catch (Exception ex)
            {
                // Handles every other exception, such as a NullReferenceException from a missing
                // Owner or ownerForm field. As above, the text is built and dropped, and the click
                // ends without rethrowing.
                ex.ToString();
                
            }
        }
    }
}
