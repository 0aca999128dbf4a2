/*
 * Runs the bill cancellation and bill undo (unsettle) screens of a point-of-sale form, writing
 * straight to SQL Server tables through the form's shared connection con. Cancelling a pending
 * bill marks each line in dataGridView3 as cancelled and returns its quantity to the purchase
 * master and temporary rate stock. It then marks the settlement, print, day book and customer bill
 * records. Undoing a paid bill credits back loyalty card value, takes the bill's cash out of that
 * day's cash in hand, zeroes its payment records and sets it to Pending, which is the status
 * CANCELBILLBIND lists for cancellation. Both handlers reuse the form fields cmd, da, ds and
 * scratch fields such as iqoh, and run each statement as a separate step with no transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using APOS;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Asks for confirmation before closing the form; choosing Cancel leaves it open.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();            
            }
        }

        /// <summary>
        /// Same confirmation as the tool strip close button, wired to another close button.
        /// </summary>
        private void btnClose1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same confirmation again, for the close button of the undo tab.
        /// </summary>
        private void btnUBClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The str field is set first because it is the text handed to the ListofUser form just
            // below.
            str = "Customer Code for Bill Operation";
            ListofUser f = new ListofUser(this);
            // The delegate is bound to the new form's TXTData and called at once, so ListofUser
            // receives the label and cmbCCode before it is shown.
            delPassData g = f.TXTData;
            g(this.str, this.cmbCCode);
            // An owned form stays in front of this form. Show is modeless, so this handler returns
            // while the list is still open.
            f.Owner = this;
            f.Show();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Same flow as the bill operation lookup, but with the cancellation label and the
            // delPassData1 delegate type, still passing cmbCCode.
            str = "Customer Code for Bill Cancellation";
            ListofUser f = new ListofUser(this);
            delPassData1 g = f.TXTData;
            g(this.str,this.cmbCCode);
            f.Owner = this;
            f.Show();          
        }

        
        /// <summary>
        /// Cancels the bill picked in cmbBBillNo, but only on the tab whose caption is "Bill
        /// Cancellation". On any other tab it just sets and then resets the wait cursor.
        /// </summary>
        private void btrnBOk_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The tab is found by its caption text, so renaming the tab page would stop this
            // handler from doing anything.
            if (tabControl1.SelectedTab.Text == "Bill Cancellation")
            {
                // With no bill number the user gets a tooltip on the combo and nothing is written.
                if (string.IsNullOrEmpty(cmbBBillNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Select";
                    tooltip.Show("Please Select Bill No.", cmbBBillNo);
                    cmbBBillNo.Focus();
                }
                else
                {
                    try
                    {
                        // Each grid row is one bill line. Cell 0 is the item code, cell 2 the
                        // quantity, cell 3 the MRP and cell 8 the line status compared with
                        // "Billed". Cells are read with Value.ToString(), so an empty cell throws
                        // and ends in the error message.
                        for (int i = 0; i < dataGridView3.Rows.Count; i++)
                        {
                            // The line is marked cancelled before its item is looked up. A row
                            // whose item is not found has therefore already changed status when
                            // it is skipped below.
                            string cancel = "update APOS_Billing set Bill_Status='Cancelled' where Bill_No=@Bill_No and Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cancel, con);
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                            // AddWithValue with a null reference leaves the parameter without a
                            // value, so null location and session are turned into empty strings.
                            cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                            cmd.Parameters.AddWithValue("@Session", session ?? "");
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            con.Open();
                            // Only HasRows is used; the reader is never read, and closing con ends
                            // it before the next Open.
                            bool itemexist = false;
                            string strselect = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(strselect, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = null;
                            dr = cmd.ExecuteReader();
                            if (dr != null && dr.HasRows)
                            {
                                itemexist = true;
                            }
                            con.Close();
                            // Stock is returned only for items found in the item master for this
                            // POS and firm.
                            if (itemexist)
                            {
                                // The purchase master must hold a row for the item at this
                                // location. If it does not, Rows[0] below throws and the handler
                                // stops with the error message, with this line already marked
                                // cancelled.
                                string qohupdate = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(qohupdate, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();

                                // Only the first matching purchase master row is read, even if
                                // more than one matches.
                                DataRow rows = ds.Tables["APOS_Item_Master"].Rows[0];
                                rsltqoh = rows["FQOH"].ToString();
                                iqoh = rows["QOH"].ToString();
                                ifqty = rows["Free_Qty"].ToString();
                                // An empty FQOH stays 0 and the line quantity is not added.
                                // Otherwise the quantity is added: FQOH "10" with quantity 3 gives
                                // qoh2 = 13, written as "13.00" into the purchase master below.
                                if (rsltqoh == "")
                                {
                                    qoh = 0;
                                    qoh2 = qoh;
                                }
                                else
                                {
                                    qoh = Convert.ToDouble(rsltqoh);
                                    qoh2 = qoh + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                }
                                // A Billed line whose code matches the purchase row exactly
                                // (case-sensitive here, unlike the temp rate checks) gets its
                                // quantity back into QOH. Any other line gets it back into
                                // Free_Qty.
                                if (dataGridView3.Rows[i].Cells[0].Value.ToString().Equals(rows["Item_Code"].ToString()) && dataGridView3.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                {
                                    // An empty or negative QOH counts as 0 before the quantity is
                                    // added, so negative stock is not carried forward. QOH "-2"
                                    // with quantity 3 gives "3.00"; QOH "5" gives "8.00". The ||
                                    // stops Convert from seeing an empty string.
                                    if (iqoh == "" || Convert.ToDouble(iqoh) <= 0)
                                    {
                                        iqoh2 = 0.00;
                                        iqoh1 = (iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                        // Free quantity is written back exactly as it was read.
                                        ifqty1 = ifqty;
                                    }
                                    else
                                    {
                                        iqoh2 = Convert.ToDouble(iqoh);
                                        iqoh1 = (iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                        ifqty1 = ifqty;
                                    }
                                }
                                else
                                {
                                    // Same rule for Free_Qty: empty or not positive counts as 0.
                                    // Free_Qty "" with quantity 2 gives "2.00"; "4" with quantity
                                    // 2 gives "6.00".
                                    if (ifqty == "" || Convert.ToDouble(ifqty) <= 0)
                                    {
                                        ifqty2 = 0.00;
                                        ifqty1 = (ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");

                                    }
                                    else
                                    {
                                        ifqty2 = Convert.ToDouble(ifqty);
                                        ifqty1 = (ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                    }
                                    // QOH is written back as the text it was read as, not
                                    // reformatted.
                                    iqoh1 = iqoh;
                                }

                                // When samemrp is "True", the temporary rate row is matched by
                                // item only, as the undo does. Otherwise it is matched by item and
                                // the line's MRP, so each price batch keeps its own stock.
                                if (samemrp == "True")
                                {
                                    // This read overwrites iqoh and ifqty with temporary rate
                                    // values. iqoh1 and ifqty1 already hold the purchase master
                                    // results, so this step must stay after those are computed and
                                    // before the purchase master update.
                                    string qohupdate1 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    da = new SqlDataAdapter(qohupdate1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_TempRate");
                                    con.Close();
                                    // When there is no temporary rate row, the temporary stock is
                                    // left alone and only the purchase master is updated.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        rows = ds.Tables["APOS_TempRate"].Rows[0];
                                        iqoh = rows["QOH"].ToString();
                                        ifqty = rows["Free_Qty"].ToString();
                                        if (dataGridView3.Rows[i].Cells[0].Value.ToString().Equals(rows["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView3.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                        {
                                            // An empty temporary QOH is written as 0.00 without
                                            // adding the quantity. Otherwise the quantity is
                                            // added: QOH "4" with quantity 2 gives 6.00. Free_Qty
                                            // is kept, with empty becoming 0.00.
                                            if (iqoh == "")
                                            {
                                                iqoh2 = 0.00;
                                                trqoh = iqoh2;
                                                trfqty = ifqty == "" ? 0.00 : Convert.ToDouble(ifqty);
                                            }
                                            else
                                            {
                                                iqoh2 = Convert.ToDouble(iqoh);
                                                trqoh = iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                                trfqty = ifqty == "" ? 0.00 : Convert.ToDouble(ifqty);
                                            }
                                        }
                                        else
                                        {
                                            // For lines that are not Billed, only Free_Qty grows.
                                            // trqoh takes the row's current QOH and is written
                                            // back unchanged.
                                            trqoh = iqoh == "" ? 0.00 : Convert.ToDouble(iqoh);
                                            if (ifqty == "")
                                            {
                                                ifqty2 = 0.00;
                                                trfqty = ifqty2;
                                            }
                                            else
                                            {
                                                ifqty2 = Convert.ToDouble(ifqty);
                                                trfqty = ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                            }
                                        }
                                        // The new amounts are formatted as "0.00" and placed in
                                        // the SQL text; only the keys are parameters. The update
                                        // touches every row with that item, location and firm, not
                                        // just the row that was read.
                                        string temprateupdate = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(temprateupdate, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                else
                                {
                                    // The MRP is taken from cell 3 as text and must equal the
                                    // stored MRP for a row to match.
                                    string qohupdate1 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                    da = new SqlDataAdapter(qohupdate1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@MRP", dataGridView3.Rows[i].Cells[3].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_TempRate");
                                    con.Close();
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        rows = ds.Tables["APOS_TempRate"].Rows[0];
                                        iqoh = rows["QOH"].ToString();
                                        ifqty = rows["Free_Qty"].ToString();
                                        if (dataGridView3.Rows[i].Cells[0].Value.ToString().Equals(rows["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView3.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                        {
                                            // Billed lines follow the same rule as the item-only
                                            // branch: an empty QOH becomes 0.00 without the
                                            // quantity, otherwise QOH plus quantity.
                                            if (iqoh == "")
                                            {
                                                iqoh2 = 0.00;
                                                trqoh = iqoh2;
                                                trfqty = ifqty == "" ? 0.00 : Convert.ToDouble(ifqty);
                                            }
                                            else
                                            {
                                                iqoh2 = Convert.ToDouble(iqoh);
                                                trqoh = iqoh2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                                trfqty = ifqty == "" ? 0.00 : Convert.ToDouble(ifqty);
                                            }
                                        }
                                        else
                                        {
                                            // For other lines Free_Qty grows by the quantity: "1"
                                            // with quantity 2 gives 3.00. An empty value becomes
                                            // 0.00 without the quantity, and QOH is kept below.
                                            if (ifqty == "")
                                            {
                                                ifqty2 = 0.00;
                                                trfqty = ifqty2;
                                            }
                                            else
                                            {
                                                ifqty2 = Convert.ToDouble(ifqty);
                                                trfqty = ifqty2 + Convert.ToDouble(dataGridView3.Rows[i].Cells[2].Value.ToString());
                                            }
                                            trqoh = iqoh == "" ? 0.00 : Convert.ToDouble(iqoh);
                                        }
                                        // Same write as the item-only branch, limited further to
                                        // rows with the line's MRP.
                                        string temprateupdate = "update APOS_TempRate set QOH='" + trqoh.ToString("0.00") + "',Free_Qty='" + trfqty.ToString("0.00") + "' where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(temprateupdate, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dataGridView3.Rows[i].Cells[3].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                                // FQOH is embedded as formatted text, while QOH and Free_Qty go in
                                // as the strings worked out from the purchase master row.
                                string qohupdate2 = "update APOS_PurchaseMaster set FQOH='" + qoh2.ToString("0.00") + "', QOH=@QOH, Free_Qty=@Free_Qty where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(qohupdate2, con);
                                cmd.Parameters.AddWithValue("@QOH", iqoh1 ?? "");
                                cmd.Parameters.AddWithValue("@Free_Qty", ifqty1 ?? "");
                                cmd.Parameters.AddWithValue("@Item_Code", dataGridView3.Rows[i].Cells[0].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // A line whose item is missing from the master is not restocked, and
                            // the handler moves on to the next line.
                            if (!itemexist)
                            {
                                continue;
                            }
                        }
                        // The settlement lookup runs only for settlement mode ACR, Credit or
                        // empty. Equals is called on custsett before the empty check, so custsett
                        // must not be null; a null value throws here, after every line has already
                        // been processed.
                        if (custsett.Equals("ACR", StringComparison.InvariantCultureIgnoreCase) || custsett.Equals("Credit", StringComparison.InvariantCultureIgnoreCase) || string.IsNullOrEmpty(custsett))
                        {
                            con.Open();
                            // The settlement record is keyed by AR_ReceiptNo, which is matched
                            // against the bill number.
                            string arrec = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(arrec, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // As with the item check, only HasRows matters, and the reader ends
                            // when con is closed.
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool recexist = dr != null && dr.HasRows;
                            con.Close();
                            if (recexist)
                            {
                                string arupdate = "update APOS_AR_CustSettlement set Status='Cancelled' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(arupdate, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session ?? "");
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // The whole print record of the bill is marked cancelled, whether or not
                        // every line was restocked.
                        string printupdate = "update APOS_BillPrint set Bill_Status='Cancelled' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(printupdate, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The day book entry is found through Narration, which is matched against
                        // the bill number.
                        string dayupdate = "update APOS_DayBook_Management set Status='Cancelled' where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(dayupdate, con);
                        cmd.Parameters.AddWithValue("@Narration", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Customer code, name and comment are overwritten with the cancellation
                        // tab's fields, even when those are empty.
                        string custbillupdate = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(custbillupdate, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtBCId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtBCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Comments", txtComment.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Rebinding lists pending bills again, which drops this bill once none of
                        // its lines is still Pending.
                        CANCELBILLBIND();
                        MessageBox.Show("Bill Cancelled Successfully");
                        // The fields are cleared after the rebind, leaving the form ready for the
                        // next bill.
                        txtBCId.Text = "";
                        txtBCustName.Text = "";
                        txtComment.Text = "";
                        cmbBBillNo.Text = "";
                        txtNAmt.Text = "";
                    }
                    catch (SqlException ex1)
                    {
                        // The exception text is discarded, and both catches show the same code
                        // 40042. Statements that ran before the failure stay written.
                        ex1.ToString();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex2)
                    {
                        ex2.ToString();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closes con if a failure happened while it was open.
                        con.Close();
                    }
                }
       
            }
            // Reached on every path, including other tabs and the empty bill number case, so the
            // wait cursor is always reset.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lists the pending bills of the cancellation tab's POS in cmbBBillNo, with no bill picked.
        /// </summary>
        private void CANCELBILLBIND()
        {
            // User level "T" or "Admin" sees pending bills from any date. Every other level sees
            // only bills whose Date equals the date field, parsed with SQL Server style 103
            // (dd/mm/yyyy), so date must be in that format.
            if (userlevel == "T" || userlevel == "Admin")
            {
                string strload = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strload, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                // The combo shows and returns Bill_No from the freshly filled table, replacing the
                // previous list.
                cmbBBillNo.DataSource = ds.Tables[0];
                cmbBBillNo.DisplayMember = "Bill_No";
                cmbBBillNo.ValueMember = "Bill_No";
                // No bill is preselected, so the user must pick one before the cancellation passes
                // its empty check.
                cmbBBillNo.SelectedIndex = -1;
            }
            else
            {
                string strload = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strload, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                cmbBBillNo.DataSource = ds.Tables[0];
                cmbBBillNo.DisplayMember = "Bill_No";
                cmbBBillNo.ValueMember = "Bill_No";
                cmbBBillNo.SelectedIndex = -1;                            
            }
        }

        
        /// <summary>
        /// Hides the validation tooltip on cmbBBillNo once the pointer rests on it.
        /// </summary>
        private void cmbBBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbBBillNo);
        }

        /// <summary>
        /// Hides any tooltip on cmbUBBillNo when the pointer rests on it.
        /// </summary>
        private void cmbUBBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbUBBillNo);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Same lookup flow as the other picture boxes, with the undo label and the
            // delPassData2 delegate type, passing cmbPOS.
            str = "Customer Code help for Undo Bill";
            ListofUser f = new ListofUser(this);
            delPassData2 g = f.TXTData;
            g(this.str, this.cmbPOS);
            f.Owner = this;
            f.Show();
           
        }

        /// <summary>
        /// Hides the validation tooltip on cmbUBillNo once the pointer rests on it.
        /// </summary>
        private void cmbUBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbUBillNo);
        }

        /// <summary>
        /// Reopens a paid bill. It needs a bill number and a comment, and stops with a tooltip if
        /// either is empty. Loyalty value is credited back and cash in hand reduced first; then the
        /// settlement, billing, day book, print and customer bill records are reset to Pending.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            
            // Both values stay null when their source row is missing, which the later conversions
            // handle.
            String cashamt = null, IBalAmt = null;
           if (string.IsNullOrEmpty(cmbUBillNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Bill No", cmbUBillNo);
                cmbUBillNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbComment.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Comment", cmbComment);
                cmbComment.Focus();
                return;
            }
            try
            {
                // Reads the print record for the cash paid, the bill date, the loyalty card number
                // and the amount charged to that card.
                string cash = "select Cash,Date,Card_No,Loyality_Card from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(cash, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                // If the print record has no row, bdate, getmemcard and getmemamt are cleared, so
                // no card or date of an earlier reopen is used again.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow rows = ds.Tables["APOS_BillPrint"].Rows[0];
                    cashamt = rows["Cash"].ToString();
                    // bdate is kept in a field and used to find that day's cash in hand row.
                    bdate = rows["Date"].ToString();
                    
                    getmemcard = rows["Card_No"].ToString();
                    getmemamt = rows["Loyality_Card"].ToString();
                }
                else
                {
                    bdate = null; getmemcard = null; getmemamt = null;
                }
                // Loyalty value is returned only when the bill used a card. Value 50 with a card
                // amount "20" gives 70.00. An empty card amount makes Convert throw, and the
                // handler stops before the cash in hand changes.
                if (!string.IsNullOrEmpty(getmemcard))
                {
                    string getmemdata = "select Value from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                    da = new SqlDataAdapter(getmemdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                    ds = new DataSet();
                    // The adapter opens and closes con by itself when it is closed, so no explicit
                    // Open is needed here.
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getmemval = Convert.ToDouble(ds.Tables[0].Rows[0]["Value"].ToString());
                    }
                    else
                    {
                        // With no customer row the sum starts from 0, and the update below then
                        // matches no row.
                        getmemval = 0.00;
                    }
                    setmemval = getmemval + Convert.ToDouble(getmemamt);
                    // The new value is embedded as text, and every customer row with that
                    // identifier is updated.
                    string setmemdata = "update APOS_Customer set Value='" + setmemval.ToString("0.00") + "' where Cust_Identifier=@Cust_Identifier";
                    cmd = new SqlCommand(setmemdata, con);
                    cmd.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Finds the cash in hand row for this POS and the bill's date. The date text is
                // parsed with style 103, so Date must read in that form.
                string cashhand = "select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(cashhand, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Date", bdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DayBook_CashHand");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                     IBalAmt = ds.Tables["APOS_DayBook_CashHand"].Rows[0]["CashIn_Hand"].ToString();
                }
                // An empty cash amount is treated as 0.00, so the balance is written back
                // unchanged. Otherwise the cash is subtracted: CashIn_Hand 1000 with Cash 250
                // gives "750.00".
                if (cashamt == "")
                {
                    cashamt = "0.00";
                    cash2 = (Convert.ToDouble(IBalAmt) - Convert.ToDouble(cashamt)).ToString("0.00");
                    string updatecashhand = "update APOS_DayBook_CashHand set CashIn_Hand='" + cash2 + "' where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(updatecashhand, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", bdate ?? "");
                    cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // A null cashamt (no print row) converts to 0 here, so the balance is
                    // rewritten as it was.
                    cash2 = (Convert.ToDouble(IBalAmt) - Convert.ToDouble(cashamt)).ToString("0.00");
                    string updatecashhand = "update APOS_DayBook_CashHand set CashIn_Hand='" + cash2 + "' where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(updatecashhand, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", bdate ?? "");
                    cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Same receipt lookup as in cancellation, keyed by the bill number.
                con.Open();
                string arrec = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(arrec, con);
                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = cmd.ExecuteReader();
                bool recexist = dr != null && dr.HasRows;
                con.Close();
                if (recexist)
                {
                    // All payment amounts of the settlement record are zeroed and its status set
                    // back to Pending.
                    string updaterecord = "update APOS_AR_CustSettlement set Cash_Amt='0.00',CrCard_Amt='0.00',Cheque_Amt='0.00',Credit_Amt='0.00',Cheque_No=' ', Transfer_Amt='0.00',ACR='0.00',Loyality_Card='0.00',Status='Pending',DR='0.00',CR='0.00' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(updaterecord, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Every line of the bill goes to Pending, which is the status CANCELBILLBIND
                // lists, so the bill can then be cancelled.
                string billupdate = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(billupdate, con);
                cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The day book entry found by the bill number loses its settlement mode and all
                // amounts, and becomes Pending.
                string dayupdate = "update APOS_DayBook_Management set Settlement_Mode='',Cash='0.00',CBCard='0.00',Cheque='0.00',Credit='0.00',Transfer_Amt='0.00',ACR='0.00',Loyalty_Card='0.00',Wallet='0.00',Amount='0.00',Pay_Amount='0.00',Tender_Amt='0.00',Balance_Amt='0.00',Status='Pending' where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(dayupdate, con);
                cmd.Parameters.AddWithValue("@Narration", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Clearing Card_No and zeroing Loyality_Card means that undoing the same bill
                // again finds no card and credits nothing a second time.
                string printupdate = "update APOS_BillPrint set Bill_Status='Pending',Cash='0.00',Credit_Card='0.00',Cust_Credit='0.00',Cheque='0.00',Cheque_No=' ',CBank_Name=' ',Transfer_Amt='0.00',TBank_Name=' ',Sett_BillAmt='0.00',Sett_Mode='',ACR='0.00',Loyality_Card='0.00',Card_No='',Tender_Amt='0.00',Bal_Amt='0.00' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(printupdate, con);
                cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Customer code, name and the required comment come from the undo tab's fields.
                string custbillupdate = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(custbillupdate, con);
                cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Cust_Name", txtUCName.Text.Trim());
                cmd.Parameters.AddWithValue("@Comments", cmbComment.Text.Trim());
                cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The message comes before the rebind. The rebind drops the bill because its lines
                // are no longer Paid.
                MessageBox.Show("Bill Unsettled Successfully");
                UNSETTLEBILLBIND();
                cmbUBillNo.Text = "";
                // Unbinds the grid that showed the bill's lines.
                dataGridView2.DataSource = null;
                cmbComment.Text = "";
                txtCCode.Text = "";
                txtUCName.Text = "";
                txtNTotal.Text = "";
                }
            catch (SqlException ex1)
            {
                // The exception text is discarded and both catches show code 40043. Changes made
                // before the failure, such as the loyalty credit, stay written.
                ex1.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                ex2.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con if a failure happened while it was open.
                con.Close();
            }
        }

        /// <summary>
        /// Lists the paid bills of the unsettle tab's POS in cmbUBillNo, with no bill picked.
        /// </summary>
        private void UNSETTLEBILLBIND()
        {
            // Only user level "T" sees paid bills from every date. Unlike CANCELBILLBIND, "Admin"
            // is limited here to the date field, parsed with style 103.
            if (userlevel == "T")
            {
                string strload = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Paid' and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strload, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                // The combo shows and returns Bill_No from the new table, and no bill is
                // preselected.
                cmbUBillNo.DataSource = ds.Tables[0];
                cmbUBillNo.DisplayMember = "Bill_No";
                cmbUBillNo.ValueMember = "Bill_No";
                cmbUBillNo.SelectedIndex = -1;
            }
            else
            {
                //Load Bill No Combobox.
                string strload = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                // The date parameter uses the same field and format as the cancellation list, so
                // both lists cover the same day.
                da = new SqlDataAdapter(strload, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                cmbUBillNo.DataSource = ds.Tables[0];
                cmbUBillNo.DisplayMember = "Bill_No";
                cmbUBillNo.ValueMember = "Bill_No";
                cmbUBillNo.SelectedIndex = -1;
            }
        }
    }
}
