/*
 * Handles the keyboard, input filters and receipt recall for the settlement form's two tabs, tab 0
 * and tab 1, which mirror each other field for field. Form-wide keys move focus, open a help list,
 * switch tabs or close the form. Per-control KeyPress and KeyDown handlers either block typing
 * outright, allow only digits with one decimal point, or allow only letters and digits. Choosing a
 * POS code resolves a location into the shared field defloc and then rebuilds that tab's lists, so
 * a POS change must come before any receipt lookup, because every lookup filters on defloc,
 * session and firm. All queries reuse the instance fields con, da and ds, and most handlers
 * swallow exceptions without telling the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace POS
{
    public partial class AR_Settlement : Form
    {
        /// <summary>
        /// Form-level key handler; each key is tested in its own if, and since the key codes
        /// differ, one press matches at most one branch.
        /// </summary>
        void AR_Settlement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the focused control as a
                // character, so it acts only as a move-to-next-field key. SelectNextControl walks
                // forward in tab order, stops only at tab stops, descends into containers and
                // wraps past the last control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.F1)
            {
                // The F1 help heading depends on the tab. Tab 0 hands its heading and cmbSMode to
                // the list form through its TXTData delegate before the form is shown, and tab 1
                // hands over its own heading and cmbSSMode the same way.
                if (tabControl1.SelectedIndex == 0)
                {
                    str = "Customer Code Help for AR Settlement";
                    ListofUser f2 = new ListofUser(this);
                    delPassData del = f2.TXTData;
                    del(str, cmbSMode);
                    // With Owner set, the list stays above this form. Show is non-modal, so this
                    // handler returns at once while the list stays open.
                    f2.Owner = this;
                    f2.Show();
                }
                if (tabControl1.SelectedIndex == 1)
                {
                    str = "Supplier Code Help for AR Settlement";
                    ListofUser f4 = new ListofUser(this);
                    delPassData1 del1 = f4.TXTData;
                    del1(str, cmbSSMode);
                    f4.Owner = this;
                    f4.Show();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for confirmation; only OK closes the form, and Cancel returns before
                // the tab-switch checks below.
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                else if (result == DialogResult.Cancel) { return; }
            }
            // F2 and F3 jump straight to tab 0 and tab 1 by setting SelectedIndex.
            if (e.KeyCode == Keys.F2)
            {
                tabControl1.SelectedIndex = 0;
            }
            if (e.KeyCode == Keys.F3)
            {
                tabControl1.SelectedIndex = 1;
            }
        }
        
       
        /// <summary>
        /// Code boxes accept no typed characters at all, Backspace included, so only code can fill
        /// them. Each keystroke also hides the tooltip shown on this box.
        /// </summary>
        void txtCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCCode);
            e.Handled = true;
        }

        void txtSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtSCode);
            e.Handled = true;
        }
        /// <summary>
        /// Blocking every KeyPress makes the field read-only to typing while leaving it enabled and
        /// focusable. Delete is not a character key, so it is blocked separately in the matching
        /// KeyDown handler.
        /// </summary>
        void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Amount filter used by the numeric boxes: digits and control keys such as Backspace pass,
        /// a first '.' passes, and a second '.' is dropped because the existing text already holds
        /// one. For example, with "12.5" in the box, both '.' and 'a' are rejected while '7' gives
        /// "12.57". Contains checks the whole text, including any selected part the keystroke would
        /// replace.
        /// </summary>
        void txtCRAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCRAmt.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void txtCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCash.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtCCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCheque.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Here the two checks run one after the other rather than as if/else. A '.' fails the
        /// first check only when a dot already exists and always passes the second, so the result
        /// matches the other amount filters.
        /// </summary>
        void txtTAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtTAmount.Text.Contains("."))
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A cheque number accepts only letters, digits and control keys; spaces, hyphens and
        /// slashes are rejected, so "AB-12" can only be entered as "AB12".
        /// </summary>
        void txtChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsLetter(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Bank and mode combos take no typed characters, so their values come only from list
        /// selection or code.
        /// </summary>
        void cmbBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void cmbTBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void txtSName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same rule as the other amount boxes; the else branch never sees '.', so only digits and
        /// control keys get through there.
        /// </summary>
        void txtPAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPAmount.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        void cmbSSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void txtCCCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsLetter(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        void cmbSCBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void cmbSTBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete raises KeyDown but no KeyPress, so it is stopped here instead.
        /// </summary>
        void txtCName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        void txtSName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        void txtSCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        void txtCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The POS combo takes no typed text, so its value changes only through selection or code,
        /// and each change fires cmbPOS_TextChanged.
        /// </summary>
        void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The receipt combo accepts no typed characters, so cmbReceipt_TextChanged runs only on
        /// list choice or code-driven changes.
        /// </summary>
        void cmbReceipt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        void cmbReceipt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Recalls a saved settlement into tab 0 on every receipt text change, including changes
        /// made by code, at the cost of one query per change. The lookup matches receipt, session,
        /// tab 0 POS, defloc and firm, and any null shared value is sent as an empty string.
        /// </summary>
        void cmbReceipt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string st = "select Cust_Code,Cust_Name,PInvoiceNo,CR,DR,Settlement_Mode,Received_Date,Narration,Cheque_No,CBank_Name,TBank_Name,SPReturn,CSABANK from APOS_AR_CustSettlement where AR_ReceiptNo=@receipt and Session=@session and POS_Code=@pos and Location=@loc and Firm=@firm";
                da = new SqlDataAdapter(st, con);
                da.SelectCommand.Parameters.AddWithValue("@receipt", cmbReceipt.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@loc", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                // The connection is opened for this Fill and closed straight after; if Fill
                // throws, the finally block closes it, and closing an already closed connection
                // does no harm.
                con.Open();
                da.Fill(ds, "APOS_AR_CustSettlement");
                con.Close();
                // Only the first matching row is shown, even when several rows share the receipt
                // number.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_AR_CustSettlement"].Rows[0];
                    txtCCode.Text = dr["Cust_Code"].ToString();
                    txtCName.Text = dr["Cust_Name"].ToString();
                    txtCRAmt.Text = (Convert.ToDouble(dr["CR"]) + Convert.ToDouble(dr["DR"])).ToString("0.00");
                    txtSRA.Text = dr["SPReturn"].ToString();
                    cmbSMode.Text = dr["Settlement_Mode"].ToString();
                    dateTimePicker1.Text = dr["Received_Date"].ToString();
                    txtCNarration.Text = dr["Narration"].ToString();
                    cmbCRBANK.Text = dr["CSABANK"].ToString();
                    txtChequeNo.Text = dr["Cheque_No"].ToString();
                    cmbBName.Text = dr["CBank_Name"].ToString();
                    cmbTBName.Text = dr["TBank_Name"].ToString();
                    cmbINVOICE.Text = dr["PInvoiceNo"].ToString();
                }
                else
                {
                    // When nothing matches, the recalled fields are cleared and the date is reset
                    // to today, but cmbSMode keeps its value.
                    txtCCode.Text = "";
                    txtCName.Text = "";
                    txtCRAmt.Text = "";
                    txtSRA.Text = "";
                    dateTimePicker1.Text = DateTime.Now.ToShortDateString();
                    txtCNarration.Text = "";
                    txtChequeNo.Text = "";
                    cmbCRBANK.Text = "";
                    cmbBName.Text = "";
                    cmbTBName.Text = "";
                    cmbINVOICE.Text = "";
                }
            }
            catch (SqlException x)
            {
                // The exception text is built and discarded, so a failed lookup leaves the fields
                // as they were and shows no message.
                x.ToString();
            }
            catch (Exception x)
            {
                x.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Like the other POS combo, this one takes no typed characters; changes come only through
        /// selection or code and fire cmbPOS1_TextChanged.
        /// </summary>
        void cmbPOS1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Resolves the location for the tab 0 POS before reloading that tab. First the row flagged
        /// Default_Set becomes assignloc; then a location assigned to this POS, if one exists,
        /// overrides it in defloc. For example, a default of "MAIN" with no row for the POS gives
        /// defloc "MAIN", while a row holding "NORTH" gives "NORTH". If no default row exists,
        /// assignloc keeps whatever an earlier call left in it.
        /// </summary>
        void cmbPOS1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string st1 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(st1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr["Location"].ToString();
                }
                string st = "select Location from APOS_LocationAssign where POS_Code=@pos";
                da = new SqlDataAdapter(st, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS1.Text.Trim());
                ds = new DataSet();
                // This Fill runs on a closed connection, so the adapter opens and closes the
                // connection itself.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                // GETCRECEIPT is called only after defloc has been set for the new POS.
                GETCRECEIPT();
            }
            catch (SqlException x)
            {
                x.ToString();
            }
            catch (Exception x)
            {
                x.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same location resolution for the tab 1 POS. Because defloc is one field shared by both
        /// tabs, it holds the location of whichever POS changed last, and a recall on the other tab
        /// then filters by that value.
        /// </summary>
        void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string st1 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(st1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr["Location"].ToString();
                }
                string st = "select Location from APOS_LocationAssign where POS_Code=@pos";
                da = new SqlDataAdapter(st, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                // GETSRECEIPT then rebuilds tab 1's lists and receipt number using the new defloc.
                GETSRECEIPT();
            }
            catch (SqlException x)
            {
                x.ToString();
            }
            catch (Exception x)
            {
                x.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Toolbar close with the same confirmation as Escape; any answer other than OK leaves the
        /// form open.
        /// </summary>
        void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Tab 0's split-payment boxes are enabled only while the box is checked; the two ifs are
        /// exclusive, so exactly one runs per change.
        /// </summary>
        void chkMSMODE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMSMODE.Checked)
                {
                    txtCash.Enabled = true;
                    txtCCard.Enabled = true;
                    txtCheque.Enabled = true;
                    txtCLLCard.Enabled = true;
                    txtCMemCredit.Enabled = true;
                    txtTAmount.Enabled = true;
                }
                if (!chkMSMODE.Checked)
                {
                    txtCash.Enabled = false;
                    txtCCard.Enabled = false;
                    txtCheque.Enabled = false;
                    txtCLLCard.Enabled = false;
                    txtCMemCredit.Enabled = false;
                    txtTAmount.Enabled = false;
                }
            }
            catch (Exception x)
            {
                x.ToString();
            }
        }
        /// <summary>
        /// Same enable toggle for tab 1's split-payment boxes.
        /// </summary>
        void chkSMSMODE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSMSMODE.Checked)
                {
                    txtSCash.Enabled = true;
                    txtSCCard.Enabled = true;
                    txtSCheque.Enabled = true;
                    txtSLLCard.Enabled = true;
                    txtSMemCredit.Enabled = true;
                    txtSTAmt.Enabled = true;
                }
                if (!chkSMSMODE.Checked)
                {
                    txtSCash.Enabled = false;
                    txtSCCard.Enabled = false;
                    txtSCheque.Enabled = false;
                    txtSLLCard.Enabled = false;
                    txtSMemCredit.Enabled = false;
                    txtSTAmt.Enabled = false;
                }
            }
            catch (Exception x)
            {
                x.ToString();
            }
        }
        /// <summary>
        /// Same one-dot amount filter, applied to the split-payment boxes on both tabs.
        /// </summary>
        void txtCLLCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCLLCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtCMemCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCMemCredit.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtSMemCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSMemCredit.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtSLLCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSLLCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtSCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSCash.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtSCCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSCCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        void txtSCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSCheque.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A '.' never reaches the else branch here, so that branch needs no dot test.
        /// </summary>
        void txtSTAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSTAmt.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Tab 1 counterpart of the receipt recall: it fills tab 1 from the first row matching the
        /// receipt, session, tab 1 POS, defloc and firm. It also runs on code-driven text changes,
        /// so GETSRECEIPT's binding and auto-numbering each trigger a lookup.
        /// </summary>
        void cmbSRECEIPT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string st = "select PInvoiceNo,Cust_Code,Cust_Name,CR,DR,Settlement_Mode,Received_Date,Narration,Cheque_No,CBank_Name,TBank_Name,CSABANK from APOS_AR_CustSettlement where AR_ReceiptNo=@receipt and Session=@session and POS_Code=@pos and Location=@loc and Firm=@firm";
                da = new SqlDataAdapter(st, con);
                da.SelectCommand.Parameters.AddWithValue("@receipt", cmbSRECEIPT.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@loc", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_AR_CustSettlement");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_AR_CustSettlement"].Rows[0];
                    txtSCode.Text = dr["Cust_Code"].ToString();
                    txtSName.Text = dr["Cust_Name"].ToString();
                    // Same CR plus DR rule as on tab 0; for example, CR 0 and DR 80.5 show
                    // "80.50".
                    txtPAmount.Text = (Convert.ToDouble(dr["CR"]) + Convert.ToDouble(dr["DR"])).ToString("0.00");
                    cmbSSMode.Text = dr["Settlement_Mode"].ToString();
                    dateTimePicker2.Text = dr["Received_Date"].ToString();
                    txtSNarration.Text = dr["Narration"].ToString();
                    txtCCCheque.Text = dr["Cheque_No"].ToString();
                    cmbSPBANK.Text = dr["CSABANK"].ToString();
                    cmbSCBName.Text = dr["CBank_Name"].ToString();
                    cmbSTBName.Text = dr["TBank_Name"].ToString();
                    cmbSINVOICE.Text = dr["PInvoiceNo"].ToString();
                }
                else
                {
                    // When nothing matches, tab 1's recalled fields are cleared and dated today,
                    // while cmbSSMode keeps its value.
                    txtSCode.Text = "";
                    txtSName.Text = "";
                    txtPAmount.Text = "";
                    dateTimePicker2.Text = DateTime.Now.ToShortDateString();
                    txtSNarration.Text = "";
                    txtCCCheque.Text = "";
                    cmbSPBANK.Text = "";
                    cmbSCBName.Text = "";
                    cmbSTBName.Text = "";
                    cmbSINVOICE.Text = "";
                }
            }
            catch (SqlException x)
            {
                x.ToString();
            }
            catch (Exception x)
            {
                x.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the entry fields of the current tab only, sets its bank combo back to "NONE" and
        /// its numeric labels to "0.00". The receipt number, POS and split-payment check box are
        /// left untouched.
        /// </summary>
        void toolStripNew_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                txtCCode.Text = "";
                txtCName.Text = "";
                cmbINVOICE.Text = "";
                txtCRAmt.Text = "";
                txtSRA.Text = "";
                cmbSMode.Text = "";
                txtChequeNo.Text = "";
                cmbBName.Text = "";
                txtTAmount.Text = "";
                cmbTBName.Text = "";
                cmbCRBANK.Text = "NONE";
                txtCash.Text = "";
                txtCCard.Text = "";
                txtCheque.Text = "";
                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                label49.Text = "0.00";
                label51.Text = "0.00";
                label58.Text = "0.00";
            }
            if (tabControl1.SelectedIndex == 1)
            {
                txtSCode.Text = "";
                txtSName.Text = "";
                cmbSINVOICE.Text = "";
                txtPAmount.Text = "";
                cmbSSMode.Text = "";
                txtCCCheque.Text = "";
                cmbSCBName.Text = "";
                txtSTAmt.Text = "";
                cmbSTBName.Text = "";
                cmbSPBANK.Text = "NONE";
                label43.Text = "0.00";
                label42.Text = "0.00";
                label41.Text = "0.00";
                label54.Text = "0.00";
                label52.Text = "0.00";
            }
        }
        /// <summary>
        /// The picture box refreshes tab 1 by rerunning GETSRECEIPT with the current POS.
        /// </summary>
        void pictureBox4_Click(object sender, EventArgs e)
        {
            GETSRECEIPT();
        }
        /// <summary>
        /// Resets tab 1, then reloads its lists in a fixed order: settlement modes, two bank lists,
        /// saved receipts for this POS, session, location and firm, and finally the next reference
        /// number when auto-numbering is on. Because it reads defloc, session and firm, defloc must
        /// be set first, as cmbPOS_TextChanged does. Any error shows one fixed error box.
        /// </summary>
        void GETSRECEIPT()
        {
            txtSCode.Focus();
            txtSCode.Text = "";
            txtSName.Text = "";
            cmbSINVOICE.Text = "";
            txtPAmount.Text = "";
            cmbSSMode.Text = "";
            txtCCCheque.Text = "";
            cmbSCBName.Text = "";
            cmbSPBANK.Text = "NONE";
            txtSTAmt.Text = "";
            cmbSTBName.Text = "";
            label43.Text = "0.00";
            label42.Text = "0.00";
            label41.Text = "0.00";
            label54.Text = "0.00";
            label52.Text = "0.00";
            // Setting Checked to false fires chkSMSMODE_CheckedChanged only if it was true, so the
            // boxes are also disabled directly below to cover the case where it was already false.
            chkSMSMODE.Checked = false;
            txtSCash.Enabled = false;
            txtSCCard.Enabled = false;
            txtSCheque.Enabled = false;
            txtSLLCard.Enabled = false;
            txtSMemCredit.Enabled = false;
            txtSTAmt.Enabled = false;
            try
            {
                string st = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(st, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Modes are bound only when rows exist; otherwise the combo keeps its previous
                    // items. Index 0 preselects the first mode.
                    cmbSSMode.DataSource = ds.Tables[0];
                    cmbSSMode.DisplayMember = "Description";
                    cmbSSMode.SelectedIndex = 0;
                }
                string ste = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(ste, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Each bank combo is bound to its own freshly filled table, so the two lists
                    // keep separate current positions. SelectedIndex -1 leaves both blank, and an
                    // empty AUTO_Bank leaves the previous list in place.
                    cmbSCBName.DataSource = ds.Tables[0];
                    cmbSCBName.DisplayMember = "Bank_Name";
                    cmbSCBName.SelectedIndex = -1;
                }
                string stf = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(stf, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSTBName.DataSource = ds.Tables[0];
                    cmbSTBName.DisplayMember = "Bank_Name";
                    cmbSTBName.SelectedIndex = -1;
                }
                // Only rows of Type 'AS' are offered as receipts, and distinct removes repeated
                // receipt numbers. Binding the list and then setting index -1 changes the combo
                // text, which fires cmbSRECEIPT_TextChanged.
                string sd = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AS' and POS_Code=@pos and Session=@session and Location=@loc and Firm=@firm";
                da = new SqlDataAdapter(sd, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@loc", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_AR_CustSettlement");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSRECEIPT.DataSource = ds.Tables[0];
                    cmbSRECEIPT.DisplayMember = "AR_ReceiptNo";
                    cmbSRECEIPT.SelectedIndex = -1;
                }
                
              
                  // Ref_Auto and Prefix decide the numbering. A value of 1 turns on automatic
                  // numbering; any other value, or no row at all (sno 0), leaves the receipt text
                  // as typed. When no row is found, srefno keeps its earlier value, and a Ref_Auto
                  // that is not a whole number makes Convert.ToInt32 throw into the catch below.
                  string st1 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AS Payment' and Transaction_Location=@pos and Session=@session and Firm=@firm";
                    da = new SqlDataAdapter(st1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        sno = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        srefno = dr["Prefix"].ToString();
                    }
                    else
                    {
                        sno = 0;
                    }
                    if (sno == 1)
                    {
                        // MAX without GROUP BY always returns one row, so Read succeeds. When
                        // there are no matching rows, or only NULLs, the value is NULL, which
                        // reads as empty text and brings up the "Please Define Reference No."
                        // message. Otherwise the prefix is joined to the number, for example
                        // prefix "R" and 105 give "R105", while asreceipt keeps the bare "105".
                        string cc = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AS Payment' and Transaction_Location=@pos and Session=@session and Firm=@firm";
                        cmd = new SqlCommand(cc, con);
                        cmd.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@session", session ?? "");
                        cmd.Parameters.AddWithValue("@firm", firm ?? "");
                        con.Open();
                        // The reader and connection are closed before the receipt text is set;
                        // otherwise closing the connection also ends the reader.
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            string s = dr[0].ToString();
                            if (s == "")
                            {
                                MessageBox.Show("Please Define Reference No.");

                            }
                            else
                            {
                                dr.Close();
                                con.Close();
                                asreceipt = s;
                                // Setting the text fires cmbSRECEIPT_TextChanged, which looks up
                                // this number and clears tab 1's fields if no settlement is saved
                                // under it.
                                cmbSRECEIPT.Text = srefno + s;
                            }
                        }
                        // Closes the connection on both paths; the finally block closes it again,
                        // which is harmless.
                        con.Close();
                    }
                   else
                    {
                        // Without auto-numbering the receipt text is only trimmed, which still
                        // fires cmbSRECEIPT_TextChanged whenever trimming changes it.
                        cmbSRECEIPT.Text = cmbSRECEIPT.Text.Trim();
                      
                    }
               
            }
            catch (SqlException t)
            {
                // The exception text is discarded; the user sees only the fixed error box, and any
                // lists loaded before the failure stay bound.
                t.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception t)
            {
                t.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reruns GETCRECEIPT, the tab 0 routine that cmbPOS1_TextChanged also calls.
        /// </summary>
        void pictureBox3_Click(object sender, EventArgs e)
        {
            GETCRECEIPT();
        }
    }
}
