/*
 * Handles window messages and keys for the ListofUser lookup form, which is opened as a help list
 * by many other forms. WndProc swallows the keyboard window-menu command. FormClosed turns the
 * owner back on. KeyDown does four things: Enter moves focus like Tab, and F1 or F2 pick a radio
 * button and return to textBox1. Escape compares the form's Text caption against a fixed list to
 * choose which caller is waiting, then re-enables Owner, focuses a field on the matching ownerForm
 * reference and closes. Escape therefore depends on Text, pos, Owner and the ownerForm fields
 * being set before it is pressed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic.PowerPacks;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Filters messages before normal processing. Only one system command is dropped, and every
        /// other message reaches the base form unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x0112 is the Win32 WM_SYSCOMMAND message, which carries window-menu commands
                // such as move, close or the keyboard menu request in WParam.
                case 0x0112:
                    // Trap ALT + screen menu key 
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF100) return;
                    // Any other system command, such as close, move or minimize, leaves the switch
                    // and is handled normally below.
                    break;
            }

            // Passes every message not returned above to the default Form handling. Without this
            // call the window would not paint, size or respond at all.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Runs on every close path: the Escape branches below, the title-bar close button, or any
        /// other Close call.
        /// </summary>
        private void ListofUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Assumes Owner is set; a null Owner would throw here. On the Escape path
            // Owner.Enabled is already true, so setting it again changes nothing.
            Owner.Enabled = true;
        }
        /// <summary>
        /// Receives the keys pressed on the form. The key checks are separate ifs rather than a
        /// chain, but KeyCode holds one value, so at most one block runs per key press.
        /// </summary>
        private void ListofUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the focused control as a
                // character, so a text box gets no newline and no beep.
                e.SuppressKeyPress = true;
                // The arguments are forward, tab-stop controls only, nested containers included,
                // and wrap. From the last tab stop, Enter therefore goes back to the first one
                // instead of leaving focus where it was.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            // Escape leaves the list without choosing anything. The caption tells which calling
            // form and which field should get focus back.
            if (e.KeyCode == Keys.Escape)
            {
                // All branches share one try, so an exception in any of them ends the Escape
                // handling at that point.
                try
                {
                    // Each caption test is an exact, case-sensitive string comparison. A caption
                    // with no matching branch makes Escape do nothing, and the form stays open.
                    if (Text == "Customer Profile")
                    {
                        // Owner is enabled before Focus is called because a control on a disabled
                        // form cannot take focus, so the order matters.
                        Owner.Enabled = true;
                        ownerForm.cmbCustCode.Focus();
                        // Close raises FormClosed, which sets Owner.Enabled once more. Code after
                        // Close in this method still runs.
                        this.Close();
                    }
                    // The branches are not linked with else. Every later caption is still compared
                    // after a match, but the captions are distinct, so after Close no further
                    // branch matches.
                    if (this.Text == "POS Billing")
                    {
                        Owner.Enabled = true;
                        ownerForm1.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "PARTY LEDGER HELP")
                    {
                        Owner.Enabled = true;
                        ownerForm50.txtPARTY.Focus();
                        this.Close();
                    }
                    if (this.Text == "Customer Code for Bill Modify")
                    {
                        Owner.Enabled = true;
                        ownerForm9.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Order Booking")
                    {
                        Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        this.Close();
                    }
                    // Two captions, "POS Billing" and "Code", send focus to the same field,
                    // ownerForm1.txtCode.
                    if (Text == "Code")
                    {
                        Owner.Enabled = true;
                        ownerForm1.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Change Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm12.cmbICode.Focus();
                        this.Close();
                    }
                    // "Order Booking" and "Item Code" both return to ownerForm2.txtCode. The
                    // caption alone decides which branch runs, not which form opened the list.
                    if (this.Text == "Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        this.Close();
                    }
                    // Pairs like this one and "Customer Code for Bill Modify" use the same
                    // ownerForm9 field. Different captions can therefore share one return target.
                    if (this.Text == "Item Code for Bill Modify")
                    {
                        Owner.Enabled = true;
                        ownerForm9.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Item Code Help")
                    {
                        Owner.Enabled = true;
                        ownerForm3.txtICode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on From Item Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on To Item Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (this.Text == "Item Code Help Combo")
                    {
                        Owner.Enabled = true;
                        ownerForm4.cmbCCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Category")
                    {
                        Owner.Enabled = true;
                        ownerForm3.cmbICategory.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on Settlement Mode")
                    {
                        Owner.Enabled = true;
                        ownerForm5.txtSCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on Category Code")
                    {
                        Owner.Enabled = true;
                        ownerForm6.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on UOM Code")
                    {
                        Owner.Enabled = true;
                        ownerForm7.cmbUOMCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Category Code")
                    {
                        Owner.Enabled = true;
                        ownerForm8.txtItemCategory.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on Supplier Code")
                    {
                        Owner.Enabled = true;
                        ownerForm8.cmbSCode.Focus();
                        this.Close();
                    }
                    // The two ownerForm10 captions return to different fields, cmbCCode and
                    // txtBCId. So one owner form can open this list for several inputs and get
                    // focus back on the right one.
                    if (this.Text == "Customer Code for Bill Operation")
                    {
                        Owner.Enabled = true;
                        ownerForm10.cmbCCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Customer Code for Bill Cancellation")
                    {
                        Owner.Enabled = true;
                        ownerForm10.txtBCId.Focus();
                        this.Close();
                    }
                    // This branch re-enables the owner and closes without focusing any field, so
                    // focus goes wherever the owner form puts it when it becomes active.
                    if (this.Text == "Customer Code help for Undo Bill")
                    {
                        Owner.Enabled = true;
                        this.Close();
                    }
                    if (this.Text == "Item Code for Bill Refund")
                    {
                        Owner.Enabled = true;
                        ownerForm11.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Reference No")
                    {
                        Owner.Enabled = true;
                        ownerForm13.txtRefNo.Focus();
                        this.Close();
                    }
                    if (this.Text == "Supplier Code Help for AR Settlement")
                    {
                        Owner.Enabled = true;
                        ownerForm14.txtSCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Customer Code Help for AR Settlement")
                    {
                        Owner.Enabled = true;
                        ownerForm14.txtCCode.Focus();
                        this.Close();
                    }
                    // From/To pairs such as this one open the list for the two ends of a code
                    // range on the same owner form. Each caption sends focus back to its own end,
                    // here cmbFICode or cmbTICode.
                    if (this.Text == "Help for From Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm20.cmbFICode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for To Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm20.cmbTICode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Physical Stock")
                    {
                        Owner.Enabled = true;
                        ownerForm15.txtCode.Focus();
                        this.Close();
                    }
                    // Like the Undo Bill case, the MRN and Gate Entry captions only re-enable
                    // Owner and close.
                    if (this.Text == "Help for MRN")
                    {
                        Owner.Enabled = true;
                        this.Close();
                    }
                    if (this.Text == "Help for Gate Entry")
                    {
                        Owner.Enabled = true;
                        this.Close();
                    }
                    if (this.Text == "Help for Wastage")
                    {
                        Owner.Enabled = true;
                        ownerForm18.txtCode.Focus();
                        this.Close();
                    }
                    // On ownerForm18, three captions reach three fields: item code, reference
                    // number and, further down, employee code.
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        Owner.Enabled = true;
                        ownerForm18.txtRefNo.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Return")
                    {
                        Owner.Enabled = true;
                        ownerForm19.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Employee")
                    {
                        Owner.Enabled = true;
                        ownerForm18.cmbECode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Supplier")
                    {
                        Owner.Enabled = true;
                        ownerForm19.cmbSCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Reference No Help for Return")
                    {
                        Owner.Enabled = true;
                        ownerForm19.txtRefNo.Focus();
                        this.Close();
                    }
                    // The caption leads to a control named textBox1 on ownerForm21, which is
                    // separate from this form's own textBox1 used by F1 and F2.
                    if (this.Text == "Help for Bar Printing")
                    {
                        Owner.Enabled = true;
                        ownerForm21.textBox1.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Transfer Internal")
                    {
                        Owner.Enabled = true;
                        ownerForm22.txtICode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Received Help for Transfer Internal")
                    {
                        Owner.Enabled = true;
                        ownerForm22.txtReceived.Focus();
                        this.Close();
                    }
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        Owner.Enabled = true;
                        ownerForm22.txtRefNo.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help for Transfer Receipt")
                    {
                        Owner.Enabled = true;
                        ownerForm23.txtICode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        Owner.Enabled = true;
                        ownerForm23.txtRefNo.Focus();
                        this.Close();
                    }

                    // The Transfer Internal, Receipt and Issue groups each pair an item-code
                    // caption with a reference-number caption on their own owner form (22, 23,
                    // 24).
                    if (this.Text == "Help for Transfer Issue")
                    {
                        Owner.Enabled = true;
                        ownerForm24.txtICode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        Owner.Enabled = true;
                        ownerForm24.txtRefNo.Focus();
                        this.Close();
                    }
                    if (this.Text == "From Customer Help")
                    {
                        Owner.Enabled = true;
                        ownerForm25.txtFCust.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Customer Help")
                    {
                        Owner.Enabled = true;
                        ownerForm25.txtTCust.Focus();
                        this.Close();
                    }
                    if (this.Text == "Customer Ledger Help")
                    {
                        Owner.Enabled = true;
                        ownerForm26.txtCustCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Supplier Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtSupplier.Focus();
                        this.Close();
                    }
                    if (this.Text == "Employee Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtEmpCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Item Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtRefNo.Focus();
                        this.Close();
                    }
                    if (this.Text == "Supplier Help for Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtSupCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Item Help for Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Item Help for Purchase Non Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm44.txtCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtRefNo.Focus();
                        this.Close();
                    }
                    // The report caption returns to a combo box, cmbRefNo on ownerForm46, not a
                    // text box like the entry form above.
                    if (this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        Owner.Enabled = true;
                        ownerForm46.cmbRefNo.Focus();
                        this.Close();
                    }
                    if (this.Text == "Reference No Help for Purchase Non Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm44.txtRefNo.Focus();
                        this.Close();
                    }
                    // The stock-status captions are shared by two owner forms. The pos field picks
                    // between ownerForm29 and ownerForm43 for the same caption.
                    if (this.Text == "From Item Help for Stock Status")
                    {
                        // If pos holds neither "Stock Status" nor "Stock Status On Sale Rate",
                        // neither inner branch runs. Escape then closes nothing and the list stays
                        // open with Owner still in its previous state.
                        if (pos == "Stock Status")
                        {
                            Owner.Enabled = true;

                            ownerForm29.cmbFrmCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            Owner.Enabled = true;
                            ownerForm43.cmbFrmCode.Focus();
                            this.Close();
                        }
                    }
                    // Same pos rule as the From branch above, but focus goes to the cmbtoCode
                    // combo on the chosen form.
                    if (this.Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            Owner.Enabled = true;

                            ownerForm29.cmbtoCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            Owner.Enabled = true;
                            ownerForm43.cmbtoCode.Focus();
                            this.Close();
                        }
                    }
                    // From here on most captions come in From/To pairs for one report form each
                    // (30 to 37, 39, 40, 47, 48), returning to the start or end field of a range.
                    if (this.Text == "From Code Help for Quantity on Hand")
                    {
                        Owner.Enabled = true;

                        ownerForm30.cmbfrmcode.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Code Help for Quantity on Hand")
                    {
                        Owner.Enabled = true;
                        ownerForm30.cmbtocode.Focus();

                        this.Close();
                    }
                    if (this.Text == "From Code Help for Stock Item")
                    {
                        Owner.Enabled = true;
                        ownerForm31.cmbfrmCode.Focus();

                        this.Close();
                    }
                    if (this.Text == "To Code Help for Stock Item")
                    {
                        Owner.Enabled = true;
                        ownerForm31.cmbtoCode.Focus();

                        this.Close();
                    }
                    if (this.Text == "From Code Help for Stock Register")
                    {
                        Owner.Enabled = true;
                        ownerForm32.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Code Help for Stock Register")
                    {
                        Owner.Enabled = true;
                        ownerForm32.cmbtoCode.Focus();

                        this.Close();
                    }
                    if (this.Text == "From Item Code Help For Sale/Purchase")
                    {
                        Owner.Enabled = true;
                        ownerForm33.cmbfrmitem.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Item Code Help For Sale/Purchase")
                    {
                        Owner.Enabled = true;
                        ownerForm33.cmbtoitem.Focus();
                        this.Close();
                    }
                    if (this.Text == "From Supplier Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txtfrmsupplier.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Supplier Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txttoSupplier.Focus();
                        this.Close();
                    }
                    if (this.Text == "From Item Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txtfrmItem.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Item Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txttoItem.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on From Supplier Code")
                    {
                        Owner.Enabled = true;
                        ownerForm35.txtFSCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on From Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on To Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (this.Text == "Help on To Supplier Code")
                    {
                        Owner.Enabled = true;
                        ownerForm35.txtTSCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "From Code Help for Item Wise Ledger")
                    {
                        Owner.Enabled = true;
                        ownerForm36.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Code Help for Item Wise Ledger")
                    {
                        Owner.Enabled = true;
                        ownerForm36.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (this.Text == "From Code Help for Stock Status on Date")
                    {
                        Owner.Enabled = true;
                        ownerForm37.cmbFrmCode.Focus();

                        this.Close();
                    }
                    if (this.Text == "To Code Help for Stock Status on Date")
                    {
                        Owner.Enabled = true;
                        ownerForm37.cmbtoCode.Focus();

                        this.Close();
                    }
                    // Two captions share this branch, so both return focus to
                    // ownerForm38.cmbCustomer.
                    if (this.Text == "Cust Code Help For GC" || this.Text== "Cust Code Help For ToGC")
                    {
                        Owner.Enabled = true;
                        ownerForm38.cmbCustomer.Focus();

                        this.Close();
                    }
                    if (this.Text == "From Item Help for Item Quantity")
                    {
                        Owner.Enabled = true;
                        ownerForm39.cmbFrmItem.Focus();
                        this.Close();
                    }
                    if (this.Text == "To Item Help for Item Quantity")
                    {
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }
                    // FCUSTAMT and TCUSTAMT select the from and to customer combos on ownerForm40.
                    if (this.Text == "Cust Code Help For FCUSTAMT")
                    {
                        Owner.Enabled = true;
                        ownerForm40.cmbFrmCust.Focus();

                        this.Close();
                    }
                    if (this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        Owner.Enabled = true;
                        ownerForm40.cmbToCust.Focus();

                        this.Close();
                    }
                    if (this.Text == "Help Purchase From Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm47.cmbFICode.Focus();

                        this.Close();
                    }
                    if (this.Text == "Help Purchase To Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm47.cmbTICode.Focus();

                        this.Close();
                    }
                    if (this.Text == "Help RI From Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm48.cmbfrmItem.Focus();

                        this.Close();
                    }
                    if (this.Text == "Help RI To Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm48.cmbtoItem.Focus();

                        this.Close();
                    }
                    // The last pair, for ownerForm49, returns either to the customer field or to
                    // the code field.
                    if (this.Text == "SR CUST")
                    {
                        Owner.Enabled = true;
                        ownerForm49.txtCustomer.Focus();

                        this.Close();
                    }
                    if (this.Text == "SR Code")
                    {
                        Owner.Enabled = true;
                        ownerForm49.txtCode.Focus();

                        this.Close();
                    }
                }
                catch (SqlException sqlex)
                {
                    // A SqlException is caught separately, but it is handled the same way as any
                    // other exception. Its text is built and discarded, and no message is shown.
                    // Steps that already ran, such as enabling Owner, stay in effect.
                    sqlex.ToString();
                }
                catch (Exception ex)
                {
                    // Catches anything else, for example a NullReferenceException when the
                    // ownerForm reference for the matched caption is null. Escape then stops
                    // without closing the list if the throw came before Close.
                    ex.ToString();
                }
            }
            // F1 and F2 are handled even while focus sits in another control of this form,
            // switching the radio choice without using the mouse.
            if (e.KeyCode == Keys.F1)
            {
                // Checking rbtnCode unchecks rbtnDesc if both are in the same container, as radio
                // buttons do. Focus then goes back to textBox1 so typing continues there.
                rbtnCode.Checked = true;
                textBox1.Focus();
            }
            // Mirror of F1: F2 checks rbtnDesc and returns focus to textBox1.
            if (e.KeyCode == Keys.F2)
            {
                rbtnDesc.Checked = true;
                textBox1.Focus();
            }
        }
    }
}
