/*
 * Saves one settlement from the form. The entered tenders first become string amount heads (cash,
 * credit, cheque, tamt, llcard, acr, custcredit and the rest). Then a settlement row, a day-book
 * row and a bank-balance row are written, all tied to the number in the receipt combo: it is the
 * settlement number, the day-book Narration and the bank RPNO. A lookup of that number chooses
 * between update and insert. Only inserts step the transaction-type counters and put the next
 * number in the combo. The amount heads, the lookup results and con, cmd, da and ds are form
 * fields that keep their values between saves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class AR_Settlement : Form
    {
        /// <summary>
        /// Saves the settlement on the active tab. Tab 0 records money received from a customer
        /// (Type 'AR') and tab 1 records money paid to a supplier (Type 'AS'). If the receipt
        /// number already exists for this POS, location, session and firm, the settlement, day-book
        /// and bank-balance rows are updated in place. Otherwise all three are inserted, and then
        /// the 'Receipt'/'Payment' and 'AR Receipt'/'AS Payment' reference numbers are advanced.
        /// Each statement opens and closes the connection on its own, so a failure part-way leaves
        /// the earlier writes in place.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every database call below runs inside this try. A SqlException, or any other
            // exception such as a FormatException from parsing an amount, a date or a reference
            // number, ends the save at that point and reaches the dialog in the catch blocks. The
            // finally block then closes con, whichever path was taken.
            try
            {
                // Index 0 is the customer tab and is tested first. Index 1, the supplier tab, is
                // tested in its own if further down. With any other tab selected, neither block
                // runs and the click saves nothing.
                if (tabControl1.SelectedIndex == 0)
                {
                    // The mode's code is looked up from the master table because bank transfer is
                    // detected by that code (line 160), not by the text shown in the combo. An
                    // unknown or empty description gives an empty code, so no transfer branch
                    // runs.
                    string str = "select Settlement_Mode from APOS_Settlement_Master where Description=@Description";
                    // da, ds and getsettmode are form fields that every query in this method
                    // reuses. Each query therefore builds a fresh adapter and DataSet instead of
                    // reading what an earlier query left behind. If several master rows share the
                    // description, only the first returned row's code is used.
                    da = new SqlDataAdapter(str, con);
                    // The description is matched on the trimmed combo text, so the master lookup
                    // sees the same string that the mode branches below compare.
                    da.SelectCommand.Parameters.AddWithValue("@Description", cmbSMode.Text.Trim());
                    ds = new DataSet();
                    // Fill opens and closes the connection itself when it is closed, which is why
                    // no Open/Close surrounds this call.
                    da.Fill(ds, "APOS_Settlement_Master");
                    // Fill creates the named table even when the query returns nothing. Tables[0]
                    // therefore exists in both cases, and its row count decides between a code and
                    // an empty string.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getsettmode = ds.Tables[0].Rows[0]["Settlement_Mode"].ToString();
                    }
                    else
                    {
                        // The reset to empty is needed because getsettmode is a form field.
                        // Without it, a bank-transfer code left by an earlier save would still
                        // send this save's amount to tamt.
                        getsettmode = "";
                    }

                    if (chkMSMODE.Checked)
                    {
                        // Trimming before the emptiness test means a box holding only spaces
                        // counts as blank and becomes "0.00". Any other text is kept as typed. The
                        // cash, card, cheque and transfer heads are parsed later for the received
                        // total, where non-numeric text throws a FormatException.
                        if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                        {
                            cash = "0.00";
                        }
                        else
                        {
                            cash = txtCash.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtCCard.Text.Trim()))
                        {
                            credit = "0.00";
                        }
                        else
                        {
                            credit = txtCCard.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                        {
                            cheque = "0.00";
                        }
                        else
                        {
                            cheque = txtCheque.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtTAmount.Text.Trim()))
                        {
                            tamt = "0.00";
                        }
                        else
                        {
                            tamt = txtTAmount.Text.Trim();
                        }
                        // Loyalty-card and member-credit amounts are collected in multi-mode but,
                        // like acr, are not part of the four-head total. They reach only their own
                        // columns and never change CR, Amount or Receipt.
                        if (string.IsNullOrEmpty(txtCLLCard.Text.Trim()))
                        {
                            llcard = "0.00";
                        }
                        else
                        {
                            llcard = txtCLLCard.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtCMemCredit.Text.Trim()))
                        {
                            membercredit = "0.00";
                        }
                        else
                        {
                            membercredit = txtCMemCredit.Text.Trim();
                        }

                        // Heads that have no box in multi-mode are zeroed here. These amounts are
                        // form fields, so without this they would keep values from the previous
                        // save.
                        acr = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; custcredit = "0.00";
                    }
                    else
                    {
                        // An empty mode shows a message and leaves the method, so nothing is
                        // written with the amounts of an earlier save.
                        if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
                        {
                            MessageBox.Show("Please Select Settlement Mode");
                            cmbSMode.Focus();
                            return;
                        }
                        else
                        {
                            // In single mode the whole entered amount goes to exactly one head and
                            // every other head is set to "0.00". Matching is case-insensitive but
                            // must equal the trimmed text exactly.
                            if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A blank single amount still selects this head and records
                                // "0.00". A save with no amount therefore goes through with zero
                                // totals instead of being refused.
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    cash = "0.00";
                                }
                                else
                                {
                                    cash = txtCRAmt.Text.Trim();
                                }
                                // Zeroing every other head here keeps a previous save's values out
                                // of this one. Each mode branch below carries the same list of ten
                                // heads with its own head left out, so a new head must be added to
                                // every branch and to the multi-mode zeroing.
                                credit = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            // These branches are separate ifs, not else-ifs, so each test runs.
                            // The mode texts differ from one another even ignoring case, so only
                            // one text branch can match. The bank-transfer test that follows
                            // checks a different value and may run as well.
                            if (cmbSMode.Text.Trim().Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    cheque = "0.00";
                                }
                                else
                                {
                                    cheque = txtCRAmt.Text.Trim();
                                }
                                cash = "0.00"; credit = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            // The text must read exactly "Credit/Debit Card" apart from letter
                            // case. The amount goes to credit, which feeds CrCard_Amt and the
                            // day-book CBCard column. It is separate from custcredit, the head
                            // behind DR.
                            if (cmbSMode.Text.Trim().Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    credit = "0.00";
                                }
                                else
                                {
                                    credit = txtCRAmt.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            // "ACR" writes only the acr head. That head is stored in its own
                            // column but is not part of the CR/Amount/Receipt total built below.
                            if (cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    acr = "0.00";
                                }
                                else
                                {
                                    acr = txtCRAmt.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; credit = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            // The spelling "Loyality Card" must match the combo text exactly, or
                            // this branch is skipped.
                            if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    llcard = "0.00";
                                }
                                else
                                {
                                    llcard = txtCRAmt.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; credit = "0.00";
                            }
                            // This branch runs after the text-matched branches and keys on the
                            // master code. When a description maps to "B - BANK TRANSFER", it
                            // replaces anything set above and routes the amount to tamt.
                            if (getsettmode.Equals("B - BANK TRANSFER", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Example: a description whose master code is "B - BANK TRANSFER",
                                // saved with 750 entered, gives tamt "750" and sets every other
                                // head to "0.00". This holds even if an earlier text branch had
                                // already set cash from the same amount.
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    tamt = "0.00";
                                }
                                else
                                {
                                    tamt = txtCRAmt.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; llcard = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; credit = "0.00";
                            }
                            // "Credit" puts the amount in custcredit. That value is written to DR,
                            // not CR, and stays out of the received total. Example: Credit 500
                            // gives DR "500" and CR "0".
                            if (cmbSMode.Text.Trim().Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
                                {
                                    custcredit = "0.00";
                                }
                                else
                                {
                                    custcredit = txtCRAmt.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; tamt = "0.00"; llcard = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; credit = "0.00";
                            }
                        }
                    }
                    // Without a customer code nothing is written. Only a tooltip is shown and
                    // focus moves back to the code box.
                    if (string.IsNullOrEmpty(txtCCode.Text.Trim()))
                    {
                        // The tooltip is anchored to txtCCode, and the heads just computed stay in
                        // the form fields. A second click after entering a code recomputes them
                        // from the boxes in any case.
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Enter Customer Code", txtCCode);
                        txtCCode.Focus();
                    }
                    else
                    {
                        // This existence check decides between update and insert. It matches on
                        // the receipt number together with Type 'AR', POS, session, location and
                        // firm.
                        con.Open();
                        string str1 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(str1, con);
                        // The number comes from the combo's Text, not its selected item, so a
                        // number typed by hand is checked the same way as one picked from the
                        // list.
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                        // session, defloc and firm are form fields that are not assigned in this
                        // method. Every query here filters on them, so reads and writes stay
                        // within the current session, location and firm, and also within the POS
                        // in cmbPOS1.
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // The reader is never advanced. Only its HasRows flag is used to decide
                        // which path follows.
                        SqlDataReader dr = cmd.ExecuteReader();
                        // HasRows is read before the connection closes. Closing the connection
                        // also ends this reader, so it cannot be used after line 204.
                        bool st = dr.HasRows;
                        con.Close();
                        // True means a row with this number already exists in this scope. The
                        // three rows are then rewritten and no counter moves. False takes the
                        // insert path, which also steps the counters and loads the next number.
                        if (st)
	                    {
                            // Received_Date arrives as the picker's text and is parsed by SQL
                            // Server with style 103 (dd/mm/yyyy). A picker showing another order
                            // would be read wrongly or rejected. The insert path passes a DateTime
                            // instead.
                            string str6 = "update APOS_AR_CustSettlement set Cust_Code=@Cust_Code, Cust_Name=@Cust_Name,PInvoiceNo=@PInvoiceNo,Settlement_Mode=@Settlement_Mode,Received_Date=Convert(DateTime,@Received_Date,103),Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Cheque_No=@Cheque_No,CBank_Name=@CBank_Name,Transfer_Amt=@Transfer_Amt,TBank_Name=@TBank_Name,ACR=@ACR,Member_Credit=@Member_Credit,MemParty_Credit=@MemParty_Credit,Staff_Credit=@Staff_Credit,Paid_Coupon=@Paid_Coupon,Loyality_Card=@Loyality_Card,DR=@DR,CR=@CR,SPReturn=@SPReturn,Narration=@Narration,CSABANK=@CSABANK where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // Cust_Code and Cust_Name are in the SET list, so saving an existing
                            // receipt again can move it to another customer. Type, Status and
                            // Credit_Amt are not in the list and keep the values they were
                            // inserted with.
                            cmd = new SqlCommand(str6, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Received_Date", dateTimePicker1.Text);
                            // Each head is passed as the string prepared above. The stored values
                            // therefore match what was typed, or "0.00" for blank boxes and heads
                            // that the mode did not choose.
                            cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                            cmd.Parameters.AddWithValue("@CrCard_Amt", credit);
                            cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                            cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                            cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                            cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            // DR takes custcredit, the customer-credit head. The Credit mode fills
                            // it with the amount, and the other mode branches and multi-mode set
                            // it to "0.00".
                            cmd.Parameters.AddWithValue("@DR", custcredit);
                            // The CR total counts only cash, card, cheque and transfer. Example:
                            // cash 100.00 + card 0.00 + cheque 50.00 + transfer 0.00 gives "150".
                            // Double.ToString drops trailing zeros, and parsing follows the
                            // current culture's decimal separator.
                            cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@SPReturn", txtSRA.Text.Trim());
                            cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@CSABANK", cmbCRBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@PInvoiceNo", cmbINVOICE.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            // The count of changed rows is not read. A WHERE that matches nothing
                            // raises no error, and the save goes on to the next table.
                            con.Close();

                            // The day-book row is found through Narration, which holds the receipt
                            // number (see line 410), not the typed narration. Renaming the receipt
                            // text would leave the old day-book row unmatched.
                            string str7 = "update APOS_DayBook_Management set Date=@Date,Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Tender_Amt=@Tender_Amt,Balance_Amt=@Balance_Amt,Status=@Status,Amount=@Amount,Pay_Amount=@Pay_Amount,Cashier=@Cashier,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,CSBANK=@CSBANK where Narration=@Narration and Location=@Location and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                            // DayBook_Type and Reference_No are not in this SET list. The
                            // 'Receipt' type and the reference number given at insert stay as they
                            // were.
                            cmd = new SqlCommand(str7, con);
                            // Convert.ToDateTime parses the picker text with the current culture.
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                            // DayBook_Head holds the customer name, not the code, so the day book
                            // shows whatever name is in txtCName.
                            cmd.Parameters.AddWithValue("@DayBook_Head", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cash", cash);
                            cmd.Parameters.AddWithValue("@CBCard", credit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            // The day book's Credit column takes custcredit, the same value
                            // written to DR in the settlement row. CBCard takes the card head.
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            // Wallet, Tender_Amt and Balance_Amt are always "0.00" for a
                            // settlement row here, on both tabs and on both paths. Status is fixed
                            // at "Paid".
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // Amount uses the same four-head total as CR above, and Pay_Amount
                            // stays 0 for a customer receipt. This keeps the receipt on the Amount
                            // side of the day book.
                            cmd.Parameters.AddWithValue("@Amount", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Narration", cmbReceipt.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@CSBANK", cmbCRBANK.Text.Trim());
                            // cashier is a form field. The update stamps the day-book row with its
                            // current value, so the row records whoever saved it last.
                            cmd.Parameters.AddWithValue("@Cashier", cashier);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The bank line is matched by RPNO and Status = 'Paid'. @Status is
                            // also set to 'Paid', so rows with any other status are never touched
                            // here.
                            string str8 = "update AUTO_BANKBALANCE set Date=@Date,PartyCode=@PartyCode,PartyName=@PartyName,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                            cmd = new SqlCommand(str8, con);
                            // RPNO takes the settlement number from the combo. This is how the
                            // bank row written at insert time is found again.
                            cmd.Parameters.AddWithValue("@RPNO", cmbReceipt.Text.Trim());
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                            // Bank_Name comes from cmbCRBANK, the same text stored as CSABANK in
                            // the settlement and CSBANK in the day book. ChequeBank and
                            // TransferBank come from the cheque and transfer bank combos.
                            cmd.Parameters.AddWithValue("@Bank_Name", cmbCRBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyCode", txtCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyName", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSMode.Text.Trim());
                            // Receipt carries the same four-head total and Payment is 0, mirroring
                            // the day-book entry.
                            cmd.Parameters.AddWithValue("@Receipt", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@Payment", "0.00");
                            cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // The day-book row's Narration holds the receipt number, but the bank
                            // row's Narration takes the text typed in txtCNarration.
                            cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The message appears once all three updates have run, whether or not
                            // each one matched a row.
                            MessageBox.Show("RECORD UPDATED SUCCESSFULLY");
                            // Reloads the customer receipt list after an update. No reference
                            // numbers are advanced on this path.
                            GETCRECEIPT();
	                    }
                        else
                        {
                            // The 'Receipt' transaction type supplies the prefix and the auto flag
                            // for the day-book reference number of this session, the row whose
                            // counter is advanced below.
                            string str1a = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            // This lookup filters Transaction_Location by the POS combo, while
                            // settlement rows use defloc for Location. Reference counters are
                            // therefore kept per POS within a session and firm.
                            da = new SqlDataAdapter(str1a, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the first matching row is read. If Ref_Auto is not a whole
                                // number, Convert.ToInt32 throws and the save ends before any
                                // insert.
                                DataRow oRow_21 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                no = Convert.ToInt32(oRow_21["Ref_Auto"].ToString());
                                // The 'Receipt' prefix goes into refno1, kept apart from refno.
                                // refno is later reloaded with the 'AR Receipt' prefix for the
                                // next number shown.
                                refno1 = oRow_21["Prefix"].ToString();
                                // A reference number is built only when Ref_Auto is 1. Any other
                                // value, or a missing row, leaves prefno empty.
                                if (no == 1)
                                {
                                    // MAX over the same filter returns the stored counter text.
                                    // When only one row matches, it is simply that row's
                                    // Reference_No.
                                    string str1b = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(str1b, con);
                                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    // dr9 stays open until the con.Close below ends it. No other
                                    // command may run on con between the two points.
                                    SqlDataReader dr9 = cmd.ExecuteReader();
                                    if (dr9.Read())
                                    {
                                        string a = dr9[0].ToString();
                                        // A NULL maximum reads as an empty string. The message is
                                        // shown, but prefno keeps its previous value and the
                                        // insert still proceeds.
                                        if (a == "")
                                        {
                                            MessageBox.Show("Please Define Reference No.");
                                        }
                                        else
                                        {
                                            // The stored number is padded back to its own width.
                                            // Example: "0042" has length 4, so the format is
                                            // "0000", 42 formats as "0042", and prefix "RC" gives
                                            // "RC0042".
                                            String sno = a.Length.ToString();
                                            char ch = '0';
                                            StringBuilder builder = new StringBuilder();
                                            builder.Append(ch, Convert.ToInt32(sno));
                                            // A non-digit character in the stored counter makes
                                            // Convert.ToInt32 throw here, before any insert. A
                                            // value beyond the Int32 range throws an
                                            // OverflowException.
                                            string rno = Convert.ToInt32(a).ToString(builder.ToString());
                                            // prefno serves as both the day-book Reference_No and
                                            // the seed for the 'Receipt' counter step further
                                            // down.
                                            prefno = refno1 + rno;
                                        }
                                    }
                                    con.Close();
                                }
                                else
                                {
                                    prefno = "";
                                }
                            }
                            else
                            {
                                prefno = "";
                            }

                            // The insert fills Credit_Amt as well as DR, both from custcredit, and
                            // sets Status 'Paid' and Type 'AR'. The update path never touches
                            // Credit_Amt, Status or Type, so those three keep the values written
                            // here.
                            string str2 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Cheque_No,CBank_Name,Transfer_Amt,TBank_Name,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Status,Type,DR,CR,SPReturn,Narration,CSABANK,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Cheque_No,@CBank_Name,@Transfer_Amt,@TBank_Name,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Status,@Type,@DR,@CR,@SPReturn,@Narration,@CSABANK,@POS_Code,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(str2, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                            cmd.Parameters.AddWithValue("@PInvoiceNo", cmbINVOICE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                            // Unlike the update path, the date goes in as a DateTime from
                            // Convert.ToDateTime. Picker text that the current culture cannot
                            // parse throws here, before this insert runs.
                            cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                            cmd.Parameters.AddWithValue("@CrCard_Amt", credit);
                            cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                            cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                            cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                            cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            cmd.Parameters.AddWithValue("@Type", "AR");
                            cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@CSABANK", cmbCRBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@DR", custcredit);
                            // DR holds the customer-credit amount and CR the received total, the
                            // same as the update path at lines 226–227.
                            cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@SPReturn", txtSRA.Text.Trim());
                            // Nothing on this path has been written before this ExecuteNonQuery.
                            // The amount sum and the date conversion for the settlement row have
                            // already succeeded, so a failure from here on leaves a partly written
                            // save.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();



                            // The day-book row stores prefno as Reference_No and the receipt
                            // number in Narration. Later updates (line 241) depend on that
                            // Narration value.
                            string str3 = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Wallet,Tender_Amt,Balance_Amt,Status,Amount,Pay_Amount,Narration,ChequeNo,ChequeBank,TransferBank,CSBANK,Cashier,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Wallet,@Tender_Amt,@Balance_Amt,@Status,@Amount,@Pay_Amount,@Narration,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Cashier,@Location,@Session,@Firm)";
                            // If Ref_Auto was not 1, or no 'Receipt' row exists, prefno is empty
                            // and the day-book row is inserted with an empty Reference_No.
                            cmd = new SqlCommand(str3, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayBook_Type", "Receipt");
                            cmd.Parameters.AddWithValue("@Reference_No", prefno);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayBook_Head", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cash", cash);
                            cmd.Parameters.AddWithValue("@CBCard", credit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // Amount repeats the four-head sum used for CR, parsed again from the
                            // same strings, so it always equals the settlement row's CR.
                            cmd.Parameters.AddWithValue("@Amount", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Narration", cmbReceipt.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@CSBANK", cmbCRBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cashier", cashier);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The bank line is tagged Type 'AR' and ATYPE 'Receipt'. The update at
                            // line 273 finds it by RPNO, so RPNO must stay the receipt number.
                            string str4 = "insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyCode,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyCode,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@Location,@Firm,@Session)";
                            // Receipt holds the total and Payment holds "0.00". The bank row also
                            // records the customer code and name as PartyCode and PartyName.
                            cmd = new SqlCommand(str4, con);
                            cmd.Parameters.AddWithValue("@RPNO", cmbReceipt.Text.Trim());
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@Bank_Name", cmbCRBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyCode", txtCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyName", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Receipt", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@Payment", "0.00");
                            cmd.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbTBName.Text.Trim());
                            // The Status 'Paid' set here is what the bank update's WHERE on Status
                            // relies on to find this row again.
                            cmd.Parameters.AddWithValue("@Type", "AR");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            cmd.Parameters.AddWithValue("@Narration", txtCNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@ATYPE", "Receipt");
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The 'Receipt' counter advances from the first run of digits in
                            // prefno, keeping the width. Example: "RC0042" gives "0042", then 43,
                            // then "0043". With manual numbering prefno is empty, and the counter
                            // stays as it is.
                            if (!string.IsNullOrEmpty(prefno))
                            {
                                // The prefix must contain no digits, because the first run of
                                // digits in prefno is taken as the counter.
                                string str1c = Regex.Match(prefno, @"\d+").Value;
                                String sno1 = str1c.Length.ToString();
                                char ch1 = '0';
                                StringBuilder builder1 = new StringBuilder();
                                builder1.Append(ch1, Convert.ToInt32(sno1));
                                // The width only grows when the number overflows it. Example: "0999"
                                // becomes "1000", while "999" becomes "1000" with four digits.
                                string rno1 = (Convert.ToInt32(str1c) + 1).ToString(builder1.ToString());

                                // The new counter replaces Reference_No on every 'Receipt' row for
                                // this POS, session and firm. The next save builds prefno from it.
                                string str1d = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(str1d, con);
                                cmd.Parameters.AddWithValue("@Reference_No", rno1);
                                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // The 'AR Receipt' counter advances from the first digit run in the
                            // receipt number just saved, not from the stored counter. Example:
                            // "AR0009" gives "0010". The next number therefore follows whatever
                            // was typed in the combo.
                            string str1e = Regex.Match(cmbReceipt.Text.Trim(), @"\d+").Value;
                            String sno2 = str1e.Length.ToString();
                            char ch2 = '0';
                            StringBuilder builder2 = new StringBuilder();
                            builder2.Append(ch2, Convert.ToInt32(sno2));
                            // If the receipt number holds no digits, the match is empty and
                            // Convert.ToInt32 throws. By then the three inserts and the 'Receipt'
                            // step are already saved, so only the 'AR Receipt' step, the refresh
                            // and the clearing are lost.
                            string rno2 = (Convert.ToInt32(str1e) + 1).ToString(builder2.ToString());

                            // Storing rno2 leaves the 'AR Receipt' counter one past the number
                            // just used. The next-number lookup below then shows it.
                            string str1f = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str1f, con);
                            cmd.Parameters.AddWithValue("@Reference_No", rno2);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Refreshes the receipt list so the new number appears. SelectedIndex
                            // -1 clears the selection so the next-number text set below is not
                            // replaced by a list item.
                            string str5a = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // distinct lists each receipt number once, even if several rows carry
                            // it.
                            da = new SqlDataAdapter(str5a, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_AR_CustSettlement");
                            con.Close();
                            // With no rows the old DataSource stays bound.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                              // DataSource is set first and SelectedIndex -1 after it, so the
                              // combo ends with no item selected even if binding had picked one.
                              cmbReceipt.DataSource = ds.Tables[0];
                              cmbReceipt.DisplayMember = "AR_ReceiptNo";
                              cmbReceipt.SelectedIndex = -1;
                            }
                            
                            // Reloads the 'AR Receipt' prefix and auto flag. With no row, no and
                            // refno keep their earlier values, including the value of no from line
                            // 311.
                            string str5b = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(str5b, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow oRow_22 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                // no now holds the 'AR Receipt' auto flag and refno its prefix,
                                // replacing whatever a supplier save last put in these shared
                                // fields.
                                no = Convert.ToInt32(oRow_22["Ref_Auto"].ToString());
                                refno = oRow_22["Prefix"].ToString();
                            }
                            // The next receipt shown is the prefix joined with the stored counter,
                            // which was already advanced at line 472. No padding is applied here,
                            // so the stored text's own width is used as is.
                            if (no == 1)
                            {
                                // MAX returns the counter that was just advanced. Example: prefix
                                // "AR" and a saved "AR0009" leave the counter at "0010", so the
                                // combo shows "AR0010".
                                string str9 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(str9, con);
                                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                // As with dr9, this reader is ended only by the con.Close after
                                // the block, and con runs no other command in between.
                                SqlDataReader dr2 = cmd.ExecuteReader();
                                if (dr2.Read())
                                {
                          string Rno = dr2[0].ToString();
                          if (Rno == "")
                          {
                              MessageBox.Show("Please Define Reference No.");
                          }
                          else
                          {
                                        // arreceipt keeps the bare counter without the prefix.
                                        arreceipt = Rno;
                              // The combo's Text is set directly after its selection was cleared,
                              // so the next save on this tab starts with this number unless the
                              // user changes it.
                              cmbReceipt.Text = refno + Rno;
                            
                          }
                      }
                      con.Close();
                  }
                  else
                  {
                                // When numbering is manual the typed receipt text is kept
                                // (trimmed) for the next entry.
                                cmbReceipt.Text = cmbReceipt.Text.Trim();
                  }
                  // The message follows every insert, counter step and lookup, so an exception
                  // before it skips both the message and the clearing. The clearing leaves the
                  // mode, the multi-mode tick, the date and the loyalty and member-credit boxes as
                  // they are, and they carry into the next entry.
                  MessageBox.Show("Record Saved Successfully");
                            // Clears the customer inputs and the summary labels. The receipt combo
                            // is left holding the next number.
                            txtCCode.Text = ""; txtCName.Text = ""; txtCRAmt.Text = ""; txtSRA.Text=""; txtChequeNo.Text = ""; txtCash.Text = ""; txtCCard.Text = ""; txtCheque.Text = ""; cmbBName.Text = ""; cmbCRBANK.Text = ""; cmbTBName.Text = ""; txtTAmount.Text = ""; txtCNarration.Text = ""; cmbINVOICE.Text = ""; label23.Text = "0.00"; label24.Text = "0.00"; label25.Text = "0.00"; label49.Text = "0.00"; label51.Text = "0.00"; label58.Text = "0.00"; txtCCode.Focus();
                        }
                    }
                }
                // The supplier tab mirrors the customer tab. It uses Type 'AS', the 'Payment' and
                // 'AS Payment' counters, and the separate supplier controls. DR and CR are
                // swapped, and the total goes to Pay_Amount/Payment instead of Amount/Receipt.
                if (tabControl1.SelectedIndex == 1)
                {
                    // The supplier mode comes from cmbSSMode. Its master code again goes into the
                    // shared getsettmode and replaces any value left by a customer save.
                    string str = "select Settlement_Mode from APOS_Settlement_Master where Description=@Description";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", cmbSSMode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getsettmode = ds.Tables[0].Rows[0]["Settlement_Mode"].ToString();
                    }
                    else
                    {
                        // The field is cleared for the same reason as on the customer tab, so a
                        // stale bank-transfer code cannot send this amount to tamt.
                        getsettmode = "";
                    }
                    // Multi-mode reads each supplier tender box separately. Blank boxes become
                    // "0.00".
                    if (chkSMSMODE.Checked)
                    {
                        if (string.IsNullOrEmpty(txtSCash.Text.Trim()))
                        {
                            cash = "0.00";
                        }
                        else
                        {
                            cash = txtSCash.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtSCCard.Text.Trim()))
                        {
                            credit = "0.00";
                        }
                        else
                        {
                            credit = txtSCCard.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtSCheque.Text.Trim()))
                        {
                            cheque = "0.00";
                        }
                        else
                        {
                            cheque = txtSCheque.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtSTAmt.Text.Trim()))
                        {
                            tamt = "0.00";
                        }
                        else
                        {
                            tamt = txtSTAmt.Text.Trim();
                        }
                        // The supplier's loyalty-card and member-credit boxes feed only their own
                        // columns and stay out of the DR total.
                        if (string.IsNullOrEmpty(txtSLLCard.Text.Trim()))
                        {
                            llcard = "0.00";
                        }
                        else
                        {
                            llcard = txtSLLCard.Text.Trim();
                        }
                        if (string.IsNullOrEmpty(txtSMemCredit.Text.Trim()))
                        {
                            membercredit = "0.00";
                        }
                        else
                        {
                            membercredit = txtSMemCredit.Text.Trim();
                        }
                        // Heads without a box are zeroed so values from an earlier save do not
                        // carry over.
                        acr = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; custcredit = "0.00";
                    }
                    else
                    {
                        // As on the customer tab, an empty mode shows a message and leaves the
                        // method.
                        if (string.IsNullOrEmpty(cmbSSMode.Text.Trim()))
                        {
                            MessageBox.Show("Please Select Settlement Mode");
                            cmbSSMode.Focus();
                            return;
                        }
                        else
                        {
                            // In single mode the supplier amount comes from txtPAmount. It is
                            // routed as on the customer tab, with the same mode texts and the same
                            // heads zeroed in each branch.
                            if (cmbSSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A blank txtPAmount still picks this head and records "0.00", so
                                // the payment is saved with a zero total.
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    cash = "0.00";
                                }
                                else
                                {
                                    cash = txtPAmount.Text.Trim();
                                }
                                credit = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            if (cmbSSMode.Text.Trim().Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    cheque = "0.00";
                                }
                                else
                                {
                                    cheque = txtPAmount.Text.Trim();
                                }
                                cash = "0.00"; credit = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            if (cmbSSMode.Text.Trim().Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    credit = "0.00";
                                }
                                else
                                {
                                    credit = txtPAmount.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            if (cmbSSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    acr = "0.00";
                                }
                                else
                                {
                                    acr = txtPAmount.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; credit = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; llcard = "0.00";
                            }
                            if (cmbSSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    llcard = "0.00";
                                }
                                else
                                {
                                    llcard = txtPAmount.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; tamt = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; credit = "0.00";
                            }
                            // Bank transfer is recognised by the master code looked up at line
                            // 550, and it overrides the text-matched branches above.
                            if (getsettmode.Equals("B - BANK TRANSFER", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Example: a supplier mode whose master code is the bank-transfer
                                // code, with 1200 entered, gives tamt "1200". The settlement DR
                                // and the bank Payment both become "1200".
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    tamt = "0.00";
                                }
                                else
                                {
                                    tamt = txtPAmount.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; custcredit = "0.00"; llcard = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; credit = "0.00";
                            }
                            // For a supplier, "Credit" goes into custcredit, which is written to
                            // CR (lines 751 and 899).
                            if (cmbSSMode.Text.Trim().Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Example: Credit with 400 gives CR "400" and DR "0" in the
                                // settlement row. The day book gets Credit "400" and Pay_Amount
                                // "0".
                                if (string.IsNullOrEmpty(txtPAmount.Text.Trim()))
                                {
                                    custcredit = "0.00";
                                }
                                else
                                {
                                    custcredit = txtPAmount.Text.Trim();
                                }
                                cash = "0.00"; cheque = "0.00"; tamt = "0.00"; llcard = "0.00"; acr = "0.00"; membercredit = "0.00"; mpcredit = "0.00"; staffcredit = "0.00"; pbcoupon = "0.00"; credit = "0.00";
                            }
                        }
                    }
                    // Without a supplier code nothing is written.
                    if (string.IsNullOrEmpty(txtSCode.Text.Trim()))
                    {
                        // As on the customer tab, the tooltip is the only feedback. Nothing is
                        // written and no counter is advanced.
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Enter Supplier Code", txtSCode);
                        txtSCode.Focus();
                    }
                    else
                    {
                        con.Open();
                        // The existence check for a supplier payment uses Type 'AS' and the
                        // supplier POS combo.
                        string str1 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(str1, con);
                        // The payment number and POS come from the supplier controls cmbSRECEIPT
                        // and cmbPOS, not from the customer-tab combos.
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool st = dr.HasRows;
                        con.Close();
                        // True rewrites the three rows in place and leaves the 'Payment' and 'AS
                        // Payment' counters alone.
                        if (st)
                        {
                            // Received_Date is again parsed by SQL Server as dd/mm/yyyy (style
                            // 103). Unlike the customer update, SPReturn is not set here.
                            string str6 = "update APOS_AR_CustSettlement set Cust_Code=@Cust_Code, Cust_Name=@Cust_Name,PInvoiceNo=@PInvoiceNo,Settlement_Mode=@Settlement_Mode,Received_Date=Convert(DateTime,@Received_Date,103),Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Cheque_No=@Cheque_No,CBank_Name=@CBank_Name,Transfer_Amt=@Transfer_Amt,TBank_Name=@TBank_Name,ACR=@ACR,Member_Credit=@Member_Credit,MemParty_Credit=@MemParty_Credit,Staff_Credit=@Staff_Credit,Paid_Coupon=@Paid_Coupon,Loyality_Card=@Loyality_Card,DR=@DR,CR=@CR ,Narration=@Narration,CSABANK=@CSABANK where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // Supplier code and name go into the same Cust_Code and Cust_Name
                            // columns used for customers. Type is what tells the two kinds of row
                            // apart.
                            cmd = new SqlCommand(str6, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSSMode.Text.Trim());
                            // This text is read by SQL Server here and through Convert.ToDateTime
                            // in the day-book and bank updates. Both readings must give the same
                            // day to keep the three rows in step.
                            cmd.Parameters.AddWithValue("@Received_Date", dateTimePicker2.Text);
                            cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                            cmd.Parameters.AddWithValue("@CrCard_Amt", credit);
                            cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                            // txtCCCheque holds the supplier cheque number and cmbSCBName its
                            // bank. The transfer bank comes from cmbSTBName.
                            cmd.Parameters.AddWithValue("@Cheque_No", txtCCCheque.Text.Trim());
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbSCBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbSTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                            cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                            cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            // For a payment, DR carries the four-head total and CR the credit
                            // amount. Example: cash 200 + cheque 300 gives DR "500".
                            cmd.Parameters.AddWithValue("@DR", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            // CR takes custcredit, which the Credit mode fills. A bad amount in
                            // any of the four heads throws in the DR sum above, before this update
                            // runs, and leaves all three tables as they were.
                            cmd.Parameters.AddWithValue("@CR", custcredit);
                            cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // CSABANK stores the supplier bank combo cmbSPBANK. The same text is
                            // written as CSBANK in the day book and as Bank_Name in the bank row.
                            cmd.Parameters.AddWithValue("@CSABANK", cmbSPBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@PInvoiceNo", cmbSINVOICE.Text.Trim());
                            con.Open();
                            // The count of changed rows is not checked here either, so a number
                            // with no matching row passes without error.
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The day-book row is matched through Narration holding the payment
                            // number (see line 933).
                            string str7 = "update APOS_DayBook_Management set Date=@Date,Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Tender_Amt=@Tender_Amt,Balance_Amt=@Balance_Amt,Status=@Status,Amount=@Amount,Pay_Amount=@Pay_Amount,Cashier=@Cashier,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,CSBANK=@CSBANK where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // The WHERE matches Narration against the payment number, the value
                            // the insert stored there.
                            cmd = new SqlCommand(str7, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker2.Text));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayBook_Head", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cash", cash);
                            cmd.Parameters.AddWithValue("@CBCard", credit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            // Credit carries custcredit, the same amount that the supplier
                            // settlement row stores as CR.
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // Amount stays 0 and Pay_Amount carries the total, so the entry sits
                            // on the payment side of the day book.
                            cmd.Parameters.AddWithValue("@Amount", "0.00");
                            // Example: cash 200 and transfer 50 give Pay_Amount "250".
                            // Double.ToString prints no trailing zeros.
                            cmd.Parameters.AddWithValue("@Pay_Amount", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@Narration", cmbSRECEIPT.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@CSBANK", cmbSPBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cashier", cashier);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The bank line is matched by RPNO and Status 'Paid'. Receipt is 0 and
                            // Payment carries the total.
                            string str8 = "update AUTO_BANKBALANCE set PartyCode=@PartyCode,PartyName=@PartyName,Date=@Date,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                            cmd = new SqlCommand(str8, con);
                            // RPNO is the payment number, which links this bank row to the
                            // settlement and day-book rows.
                            cmd.Parameters.AddWithValue("@RPNO", cmbSRECEIPT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker2.Text));
                            cmd.Parameters.AddWithValue("@Bank_Name", cmbSPBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyCode", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyName", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSSMode.Text.Trim());
                            // Receipt is "0.00" on supplier bank rows. On the customer side,
                            // Payment is "0.00" instead.
                            cmd.Parameters.AddWithValue("@Receipt", "0.00");
                            cmd.Parameters.AddWithValue("@Payment", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // Narration here is the typed supplier narration, not the payment
                            // number.
                            cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The message appears after all three updates, whether or not each one
                            // matched a row.
                            MessageBox.Show("RECORD UPDATED SUCCESSFULLY");
                            // Reloads the supplier receipt list after an update. The counters are
                            // unchanged.
                            GETSRECEIPT();
                        }
                        else
                        {
                            // The 'Payment' lookup is also filtered by session.
                            string str1a = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            // The 'Payment' counter is looked up for the supplier POS in cmbPOS,
                            // so each POS keeps its own payment numbering.
                            da = new SqlDataAdapter(str1a, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow oRow_21 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                // no is a form field shared with the customer tab. After this line
                                // it holds the 'Payment' auto flag.
                                no = Convert.ToInt32(oRow_21["Ref_Auto"].ToString());
                                // This overwrites refno. The customer tab reads its 'AR Receipt'
                                // prefix again before it shows a receipt number.
                                refno = oRow_21["Prefix"].ToString();
                                // A reference number is built only when Ref_Auto is 1. Otherwise
                                // prefno is empty.
                                if (no == 1)
                                {
                                    // This is the same MAX-of-counter read as the customer
                                    // 'Receipt' lookup, scoped to the supplier POS.
                                    string str1b = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(str1b, con);
                                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    // dr9 is ended by the con.Close below, and no other command
                                    // runs on con before then.
                                    SqlDataReader dr9 = cmd.ExecuteReader();
                                    if (dr9.Read())
                                    {
                                        string a = dr9[0].ToString();
                                        if (a == "")
                                        {
                                            MessageBox.Show("Please Define Reference No.");
                                        }
                                        else
                                        {
                                            // Pads to the stored width. Example: "0007" with
                                            // prefix "PY" gives "PY0007".
                                            String sno = a.Length.ToString();
                                            char ch = '0';
                                            StringBuilder builder = new StringBuilder();
                                            builder.Append(ch, Convert.ToInt32(sno));
                                            // A counter with non-digit characters throws a
                                            // FormatException here, before any insert runs.
                                            string rno = Convert.ToInt32(a).ToString(builder.ToString());
                                            // The customer side keeps its prefix in refno1. This
                                            // side builds prefno from refno, which now holds the
                                            // 'Payment' prefix.
                                            prefno = refno + rno;
                                        }
                                    }
                                    con.Close();
                                }
                                else
                                {
                                    prefno = "";
                                }
                            }
                            else
                            {
                                prefno = "";
                            }
                            // The supplier insert has no SPReturn column, unlike the customer
                            // insert. Credit_Amt and CR both take custcredit.
                            string str2 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Cheque_No,CBank_Name,Transfer_Amt,TBank_Name,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Status,Type,DR,CR,Narration,CSABANK,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Cheque_No,@CBank_Name,@Transfer_Amt,@TBank_Name,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Status,@Type,@DR,@CR,@Narration,@CSABANK,@POS_Code,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(str2, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                            cmd.Parameters.AddWithValue("@PInvoiceNo", cmbSINVOICE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSSMode.Text.Trim());
                            // Convert.ToDateTime runs before the insert executes, so an unparsable
                            // date stops the save with nothing written.
                            cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateTimePicker2.Text));
                            cmd.Parameters.AddWithValue("@Cash_Amt", cash);
                            cmd.Parameters.AddWithValue("@CrCard_Amt", credit);
                            cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                            cmd.Parameters.AddWithValue("@Cheque_No", txtCCCheque.Text.Trim());
                            cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbSCBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbSTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                            cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                            cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // Type 'AS' is the value that the existence check, the list refresh
                            // below and every supplier-side settlement query filter on.
                            cmd.Parameters.AddWithValue("@Type", "AS");
                            // The DR sum parses the four heads. A FormatException here also
                            // happens before this first write.
                            cmd.Parameters.AddWithValue("@DR", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@CR", custcredit);
                            cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@CSABANK", cmbSPBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();



                            // The day-book insert uses type 'Payment'. Narration holds the payment
                            // number so that line 764 can find the row again.
                            string str3 = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Wallet,Tender_Amt,Balance_Amt,Status,Amount,Pay_Amount,Narration,ChequeNo,ChequeBank,TransferBank,CSBANK,Cashier,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Wallet,@Tender_Amt,@Balance_Amt,@Status,@Amount,@Pay_Amount,@Narration,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Cashier,@Location,@Session,@Firm)";
                            // If no 'Payment' row exists, or it is not automatic, prefno is empty
                            // and the day-book row is inserted with an empty Reference_No.
                            cmd = new SqlCommand(str3, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker2.Text));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayBook_Type", "Payment");
                            cmd.Parameters.AddWithValue("@Reference_No", prefno);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DayBook_Head", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cash", cash);
                            cmd.Parameters.AddWithValue("@CBCard", credit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // Amount "0.00", with Pay_Amount carrying the four-head total, puts
                            // the payment on the outgoing side of the day book.
                            cmd.Parameters.AddWithValue("@Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Pay_Amount", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@Narration", cmbSRECEIPT.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@CSBANK", cmbSPBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cashier", cashier);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The bank line is tagged Type 'AS' and ATYPE 'Payment'. Receipt is 0
                            // and Payment carries the total.
                            string str4 = "insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyCode,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyCode,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@Location,@Firm,@Session)";
                            // The bank row is keyed by the payment number in RPNO and inserted
                            // with Status 'Paid', which the later update looks for.
                            cmd = new SqlCommand(str4, con);
                            cmd.Parameters.AddWithValue("@RPNO", cmbSRECEIPT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker2.Text));
                            cmd.Parameters.AddWithValue("@Bank_Name", cmbSPBANK.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyCode", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@PartyName", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSSMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Receipt", "0.00");
                            cmd.Parameters.AddWithValue("@Payment", (Convert.ToDouble(cash) + Convert.ToDouble(credit) + Convert.ToDouble(cheque) + Convert.ToDouble(tamt)).ToString());
                            cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChequeBank", cmbSCBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@TransferBank", cmbSTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Type", "AS");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            cmd.Parameters.AddWithValue("@Narration", txtSNarration.Text.Trim());
                            cmd.Parameters.AddWithValue("@ATYPE", "Payment");
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Advances the 'Payment' counter from prefno's first digit run at the
                            // same width. Example: "PY0007" becomes "0008". With manual numbering
                            // prefno is empty, and the counter stays as it is.
                            if (!string.IsNullOrEmpty(prefno))
                            {
                                // The prefix must contain no digits, because the first run of
                                // digits in prefno is taken as the counter. A run too large for
                                // Int32 throws an OverflowException.
                                string str1c = Regex.Match(prefno, @"\d+").Value;
                                String sno1 = str1c.Length.ToString();
                                char ch1 = '0';
                                StringBuilder builder1 = new StringBuilder();
                                builder1.Append(ch1, Convert.ToInt32(sno1));
                                string rno1 = (Convert.ToInt32(str1c) + 1).ToString(builder1.ToString());

                                // The stepped counter replaces Reference_No on every 'Payment' row
                                // for this POS, session and firm.
                                string str1d = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(str1d, con);
                                cmd.Parameters.AddWithValue("@Reference_No", rno1);
                                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // Advances 'AS Payment' from the digits of the payment number just
                            // saved. Example: "AS0099" becomes "0100".
                            string str1e = Regex.Match(cmbSRECEIPT.Text.Trim(), @"\d+").Value;
                            String sno2 = str1e.Length.ToString();
                            char ch2 = '0';
                            StringBuilder builder2 = new StringBuilder();
                            builder2.Append(ch2, Convert.ToInt32(sno2));
                            // A payment number with no digits gives an empty match, and
                            // Convert.ToInt32 throws. By then the inserts and the 'Payment' step
                            // are already saved.
                            string rno2 = (Convert.ToInt32(str1e) + 1).ToString(builder2.ToString());

                            // Storing rno2 leaves the 'AS Payment' counter one past the number
                            // just used, ready for the next-number lookup below.
                            string str1f = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='AS Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str1f, con);
                            cmd.Parameters.AddWithValue("@Reference_No", rno2);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Refreshes the supplier list and clears its selection so the next
                            // number set below stays visible.
                            string str5a = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AS' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(str5a, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_AR_CustSettlement");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // DataSource is set before SelectedIndex -1, so the combo ends
                                // with no selection. With no rows, the combo keeps its old
                                // binding.
                                cmbSRECEIPT.DataSource = ds.Tables[0];
                                cmbSRECEIPT.DisplayMember = "AR_ReceiptNo";
                                cmbSRECEIPT.SelectedIndex = -1;
                            }

                            // Reloads the 'AS Payment' prefix. The auto flag goes into sno,
                            // separate from the customer tab's no.
                            string str5b = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AS Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(str5b, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow oRow_22 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                sno = Convert.ToInt32(oRow_22["Ref_Auto"].ToString());
                                // srefno holds the 'AS Payment' prefix. It is kept apart from
                                // refno, which now holds the 'Payment' prefix.
                                srefno = oRow_22["Prefix"].ToString();
                            }
                            // With no row found, sno keeps its earlier value.
                            if (sno == 1)
                            {
                                // Example: prefix "SP" and a saved "SP0041" leave the counter at
                                // "0042", so the combo shows "SP0042".
                                string str9 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AS Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(str9, con);
                                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                // dr2 stays open until the con.Close after the block ends it.
                                SqlDataReader dr2 = cmd.ExecuteReader();
                                if (dr2.Read())
                                {
                                    string Rno = dr2[0].ToString();
                                    if (Rno == "")
                                    {
                                        // With no counter defined, only this message appears and
                                        // the combo is not given a next number.
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        // Shows the next payment number as prefix plus the
                                        // already-advanced stored counter, unpadded.
                                        cmbSRECEIPT.Text = srefno + Rno;

                                    }
                                }
                                con.Close();
                            }
                            else
                            {
                                // With manual numbering the typed payment text is kept.
                                cmbSRECEIPT.Text = cmbSRECEIPT.Text.Trim();
                            }
                            // The message is shown only when every insert, counter step and lookup
                            // above has succeeded. The clearing that follows leaves the mode, the
                            // multi-mode tick, the date and the supplier cash, card, cheque,
                            // loyalty and member-credit boxes as they are.
                            MessageBox.Show("Record Saved Successfully");
                            // Clears the supplier inputs and labels. The payment combo keeps the
                            // next number.
                            txtSCode.Text = ""; txtSName.Text = ""; cmbSINVOICE.Text = ""; txtPAmount.Text = ""; txtCCCheque.Text = ""; cmbSCBName.Text = ""; txtSTAmt.Text = ""; cmbSTBName.Text = ""; cmbSPBANK.Text = ""; txtSNarration.Text = ""; label43.Text = "0.00"; label42.Text = "0.00"; label41.Text = "0.00"; label54.Text = "0.00"; label52.Text = "0.00"; txtSCode.Focus();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors and all other errors show the same dialog. Rows written before
                // the failure stay in place.
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
            finally
            {
                // Close on an already closed connection does nothing, so this is harmless on every
                // path.
                con.Close();
            }

        }
    }
}
