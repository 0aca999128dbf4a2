/*
 * Handles bill undo and bill picking on the billing form: it reopens a cancelled bill and takes
 * its quantities off stock again, lists cancelled and pending bills, clears tab fields, maps
 * keyboard shortcuts and loads a picked bill's amounts and customer. All handlers share one
 * SqlConnection (con) and the form-level cmd, da and ds fields, and open and close the connection
 * around each statement. They filter on the form fields defloc, session, firm and date. In this
 * file defloc and date are set only by cmbPOS_SelectedIndexChanged, and custsett only by
 * cmbBillNo_TextChanged; btnUBOk_Click reads custsett when it decides whether to reopen a customer
 * settlement. After an undo, btnUBOk_Click calls UNDOBILLBIND to reload the cancelled-bill list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Configuration.Install;



namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Undoes the cancellation of the bill picked on the undo tab (tabPage2). Each line in
        /// dataGridView4 is set back to Pending and its quantity is subtracted from
        /// APOS_PurchaseMaster and APOS_TempRate. Then the bill's print, day-book, billing and
        /// settlement records are set to Pending and the tab's customer details are saved. On any
        /// other tab the handler only sets and resets the cursor.
        /// </summary>
        void btnUBOk_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is reset on every exit: the early return, both catch blocks and the
            // last statement.
            Cursor.Current = Cursors.WaitCursor;

            if (tabControl1.SelectedTab == tabPage2)
            {
                // A blank or whitespace-only bill number stops here with a tooltip on the combo,
                // before any database work.
                if (string.IsNullOrEmpty(cmbUBBillNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Select";
                    tooltip.Show("Please Select Bill No.", cmbUBBillNo);
                    cmbUBBillNo.Focus();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                
                // Each statement opens and closes con on its own and nothing groups them. If a
                // later statement throws, the statements that already ran stay applied and the
                // catch blocks take over.
                try
                {
                    // Grid columns used: cell 0 is the item code, cell 2 the quantity, cell 3 the
                    // MRP and cell 8 the line status text. A null cell throws on ToString, which
                    // ends the whole undo in the general catch.
                    for (int i = 0; i < dataGridView4.Rows.Count; i++)
                    {
                        // Reopens only this item's line of the bill. The bill-wide update after
                        // the loop also reopens lines that the loop skips.
                        string q1 = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(q1, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        con.Open();
                        bool recexists1 = false;
                        // The item must exist in the item master for this POS and firm; location
                        // is not part of this check. Only whether any row comes back is used.
                        string query5 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(query5, con);
                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader rdr1 = null;
                        rdr1 = cmd.ExecuteReader();
                        // HasRows is read before con.Close, because closing the connection also
                        // closes the reader.
                        recexists1 = rdr1 != null && rdr1.HasRows;
                        con.Close();
                        if (recexists1 == true)
                        {
                            // Rows[0] is taken without a count check. If the item has no
                            // purchase-master row at defloc, the index throws and the general
                            // catch shows the error; if there are several rows, only the first
                            // one's values are used.
                            string q2 = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(q2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Item_Master");
                            con.Close();
                            DataRow dr5 = ds.Tables["APOS_Item_Master"].Rows[0];
                            rsltqoh = dr5["FQOH"].ToString();
                            iqoh = dr5["QOH"].ToString();
                            ifqty = dr5["Free_Qty"].ToString();
                            // FQOH is reduced for every line, billed or free. Example: FQOH "50",
                            // quantity "3" gives qoh2 = 47, which is later written as "47.00". An
                            // empty FQOH gives 0 and the quantity is not subtracted.
                            if (rsltqoh == "")
                            {
                                qoh = 0;
                                qoh2 = qoh;
                            }
                            else
                            {
                                qoh = System.Convert.ToDouble(rsltqoh);
                                qoh2 = qoh - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                            }
                            // Chooses the stock column. The item code is compared
                            // case-insensitively and the status must read exactly "Billed"
                            // (case-sensitive). A matching line takes the quantity off QOH; any
                            // other line takes it off Free_Qty. The query already filtered on item
                            // code, so in practice the status decides.
                            if (dataGridView4.Rows[i].Cells[0].Value.ToString().Equals(dr5["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView4.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                            {
                                // An empty QOH is written as "0.00" with no subtraction. Free_Qty
                                // passes through as the raw string read. Example: QOH "40",
                                // quantity "3" gives iqoh1 "37.00", with Free_Qty unchanged.
                                if (iqoh == "")
                                {
                                    iqoh2 = 0;
                                    iqoh1 = iqoh2.ToString("0.00");
                                    ifqty1 = ifqty;
                                }
                                else
                                {
                                    iqoh2 = System.Convert.ToDouble(iqoh);
                                    iqoh1 = (iqoh2 - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                    ifqty1 = ifqty;
                                }
                            }
                            else
                            {
                                // Free path. Example: Free_Qty "10", quantity "3" gives "7.00",
                                // and an empty Free_Qty gives "0.00". QOH is written back as read,
                                // so an empty QOH stays empty.
                                if (ifqty == "")
                                {
                                    ifqty2 = 0;
                                    ifqty1 = ifqty2.ToString("0.00");
                                }
                                else
                                {
                                    ifqty2 = System.Convert.ToDouble(ifqty);
                                    ifqty1 = (ifqty2 - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString())).ToString("0.00");
                                }
                                iqoh1 = iqoh;
                            }
                            // The comparison is an exact, case-sensitive match on the string
                            // "True". When it matches, the TempRate row is found by item, location
                            // and firm alone; otherwise the MRP from cell 3 is also required. The
                            // update uses the same filter as the select, so every matching row
                            // receives the values computed from the first one.
                            if (samemrp == "True")
                            {
                                string q6 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(q6, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_TempRate");
                                con.Close();
                                // With no TempRate row, TempRate is left untouched, but the
                                // purchase master is still updated below.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    dr5 = ds.Tables["APOS_TempRate"].Rows[0];
                                    iqoh = dr5["QOH"].ToString();
                                    ifqty = dr5["Free_Qty"].ToString();
                                    // Uses the same billed-or-free split as for the purchase
                                    // master. Here the results are kept as the doubles trqoh and
                                    // trfqty and are formatted only when written.
                                    if (dataGridView4.Rows[i].Cells[0].Value.ToString().Equals(dr5["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView4.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                    {
                                        // An empty QOH is written as 0, not as a negative value.
                                        // Free_Qty is carried over unchanged, with an empty value
                                        // becoming 0.
                                        if (iqoh == "")
                                        {
                                            iqoh2 = 0;
                                            trqoh = iqoh2;
                                            trfqty = ifqty == "" ? 0 : System.Convert.ToDouble(ifqty);

                                        }
                                        else
                                        {
                                            iqoh2 = System.Convert.ToDouble(iqoh);
                                            trqoh = iqoh2 - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                            trfqty = ifqty == "" ? 0 : System.Convert.ToDouble(ifqty);
                                        }
                                    }
                                    else
                                    {
                                        // On the free path, trqoh takes the row's current QOH
                                        // and is written back unchanged.
                                        trqoh = iqoh == "" ? 0 : System.Convert.ToDouble(iqoh);
                                        if (ifqty == "")
                                        {
                                            ifqty2 = 0;
                                            trfqty = ifqty2;

                                        }
                                        else
                                        {
                                            ifqty2 = System.Convert.ToDouble(ifqty);
                                            trfqty = ifqty2 - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                        }

                                    }
                                    // Example of a billed line: QOH 20, Free_Qty 5, quantity 3
                                    // writes QOH "17.00" and Free_Qty "5.00".
                                    string q7 = "update APOS_TempRate set QOH=@QOH,Free_Qty=@Free_Qty where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(q7, con);
                                    cmd.Parameters.AddWithValue("@QOH", trqoh.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@Free_Qty", trfqty.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else
                            {
                                // Without the same-MRP setting, stock is tracked per MRP, so only
                                // the TempRate row whose MRP matches the text of cell 3 is read.
                                string q7 = "Select QOH,Free_Qty,Item_Code from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(q7, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@MRP", dataGridView4.Rows[i].Cells[3].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_TempRate");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    dr5 = ds.Tables["APOS_TempRate"].Rows[0];
                                    iqoh = dr5["QOH"].ToString();
                                    ifqty = dr5["Free_Qty"].ToString();
                                    // Same billed-or-free split as in the same-MRP branch, applied
                                    // to the MRP-specific row.
                                    if (dataGridView4.Rows[i].Cells[0].Value.ToString().Equals(dr5["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase) && dataGridView4.Rows[i].Cells[8].Value.ToString().Equals("Billed"))
                                    {
                                        if (iqoh == "")
                                        {
                                            iqoh2 = 0;
                                            trqoh = iqoh2;
                                            trfqty = ifqty == "" ? 0 : System.Convert.ToDouble(ifqty);

                                        }
                                        else
                                        {
                                            iqoh2 = System.Convert.ToDouble(iqoh);
                                            trqoh = iqoh2 - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                            trfqty = ifqty == "" ? 0 : System.Convert.ToDouble(ifqty);
                                        }
                                    }
                                    else
                                    {
                                        // Free line: Free_Qty is reduced by the quantity and QOH
                                        // is written back as read, with an empty value becoming 0.
                                        if (ifqty == "")
                                        {
                                            ifqty2 = 0;
                                            trfqty = ifqty2;
                                        }
                                        else
                                        {
                                            ifqty2 = System.Convert.ToDouble(ifqty);
                                            trfqty = ifqty2 - System.Convert.ToDouble(dataGridView4.Rows[i].Cells[2].Value.ToString());
                                        }
                                        trqoh = iqoh == "" ? 0 : System.Convert.ToDouble(iqoh);
                                    }
                                    // Because the update is limited to the line's MRP, rows of the
                                    // same item at other MRPs keep their quantities.
                                    string q8 = "update APOS_TempRate set QOH=@QOH,Free_Qty=@Free_Qty where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(q8, con);
                                    cmd.Parameters.AddWithValue("@QOH", trqoh.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@Free_Qty", trfqty.ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                                    cmd.Parameters.AddWithValue("@MRP", dataGridView4.Rows[i].Cells[3].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            // Writes the values computed before the TempRate step. qoh2 is
                            // formatted to two decimals, while iqoh1 and ifqty1 are already
                            // strings. These are form fields that are overwritten for each grid
                            // line.
                            string q3 = "update APOS_PurchaseMaster set FQOH=@FQOH, QOH=@QOH, Free_Qty=@Free_Qty where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(q3, con);
                            cmd.Parameters.AddWithValue("@FQOH", qoh2.ToString("0.00"));
                            cmd.Parameters.AddWithValue("@QOH", iqoh1);
                            cmd.Parameters.AddWithValue("@Free_Qty", ifqty1);
                            cmd.Parameters.AddWithValue("@Item_Code", dataGridView4.Rows[i].Cells[0].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                        else
                            if (recexists1 == false)
                            {
                                // A line whose item is missing from the item master is not
                                // taken off stock, and the handler moves on to the next line.
                                continue;
                            }
                    }
                    // The comparison ignores case, and an empty custsett also counts. In this file
                    // custsett comes from the bill last loaded by cmbBillNo_TextChanged on the
                    // first tab, not from the undo tab's bill.
                    if (custsett.Equals("ACR", StringComparison.InvariantCultureIgnoreCase) || custsett.Equals("Credit", StringComparison.InvariantCultureIgnoreCase) || string.IsNullOrEmpty(custsett))
                    {
                        con.Open();
                        // The settlement receipt number is matched against the bill number. The
                        // existence check means the update below runs only when such a receipt is
                        // present.
                        string q6 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(q6, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader rdr7 = cmd.ExecuteReader();
                        bool recexists7 = rdr7 != null && rdr7.HasRows;
                        con.Close();
                        if (recexists7 == true)
                        {
                            string q7 = "update APOS_AR_CustSettlement set Status='Pending' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(q7, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                    }
                    // Sets the bill's print record back to Pending for this POS, location, session
                    // and firm.
                    string q4 = "update APOS_BillPrint set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(q4, con);
                    cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Day-book entries are found by a narration equal to the bill number.
                    string q5 = "update APOS_DayBook_Management set Status='Pending' where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(q5, con);
                    cmd.Parameters.AddWithValue("@Narration", cmbUBBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();



                    // Reopens every line of the bill regardless of item code, including lines
                    // whose item was missing from the item master. No line of this bill stays
                    // Cancelled for this POS, location, session and firm.
                    string q1b = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(q1b, con);
                    cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Overwrites the stored customer code, name and comments with the undo tab's
                    // text, even when those fields are empty.
                    string q3b = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(q3b, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", txtUBCustId.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Name", txtUBCustName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Comments", cmbUBComments.Text.Trim());
                    cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Runs after all updates. The bill is now Pending, so the reload no longer
                    // lists it.
                    UNDOBILLBIND();

                    MessageBox.Show("Bill Undo Successfully");
                    cmbUBBillNo.Text = "";
                    txtUBNAmt.Text = "";
                }

                catch (SqlException sql)
                {
                    // The exception text is discarded. SQL errors and other errors show the same
                    // message, so the message does not tell which statement failed.
                    sql.ToString();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception es)
                {
                    es.ToString();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Closing an already closed SqlConnection has no effect, so this is harmless
                    // when no statement was in progress.
                    con.Close();
                }

            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lists the cancelled bills of the undo tab's POS in cmbUBBillNo, with no bill picked.
        /// </summary>
        private void UNDOBILLBIND()
        {
            // Users at level "T" or "Admin" see cancelled bills from any date. Everyone else sees
            // only bills dated on the form's date field.
            if (userlevel == "T" || userlevel=="Admin")
            {
                string query3 = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(query3, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                // Index -1 leaves no bill chosen, so the combo text is empty until the user picks
                // one, and btnUBOk_Click's empty check catches an unpicked bill.
                cmbUBBillNo.DataSource = ds.Tables[0];
                cmbUBBillNo.DisplayMember = "Bill_No";
                cmbUBBillNo.ValueMember = "Bill_No";
                cmbUBBillNo.SelectedIndex = -1;
            }
            else
            {
                // Convert with style 103 reads the date text as dd/mm/yyyy and yields midnight.
                // The equality test therefore matches only Date values stored without a time part.
                string query5 = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Cancelled' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(query5, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                cmbUBBillNo.DataSource = ds.Tables[0];
                cmbUBBillNo.DisplayMember = "Bill_No";
                cmbUBBillNo.ValueMember = "Bill_No";
                cmbUBBillNo.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Clears the entry fields of the selected tab only. Other tabs keep their contents, and no
        /// database call is made.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {

            // Only one of these tab checks can match, because each compares the same SelectedTab
            // against a different page.
            if (tabControl1.SelectedTab == tabPage1)
            {
                cmbCCode.Text = "";
                txtCName.Text = "";
                chkMSMode.Checked = false;
                txtTSBAmt.Text = "";
                txtChequeNo.Text = "";
                cmbCBank.Text = "";
                txtTAmt.Text = "";
                cmbTBName.Text = "";
                txtRemark.Text = "";
                cmbBillNo.Text = "";
                txtGrossPay.Text = "";
                txtBalAmt.Text = "";
                dataGridView1.Rows.Clear();

            }
            if (tabControl1.SelectedTab == tabPage5)
            {
                cmbUBillNo.Text = "";
                txtNTotal.Text = "";
            }
            if (tabControl1.SelectedTab == tabPage3)
            {
                cmbBBillNo.Text = "";
                txtNAmt.Text = "";
            }
            if (tabControl1.SelectedTab == tabPage2)
            {
                cmbUBBillNo.Text = "";
                txtUBNAmt.Text = "";
            }
        }
        /// <summary>
        /// Closes the form only after the user confirms with OK.
        /// </summary>
        private void btnBClose_Click(object sender, EventArgs e)
        {
            DialogResult result7 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result7 == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Keyboard shortcuts for the form: Enter moves focus, F1 to F4 switch tabs, F5 opens
        /// ListofUser, and Escape asks to close.
        /// </summary>
        private void Bill_Operation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter key from reaching the focused control. Focus
                // then moves forward to the next tab-stop control, including nested controls and
                // wrapping around at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.F1)
            {
                // F1 to F4 select tab indexes 0 to 3, in that order.
                tabControl1.SelectedIndex = 0;
            }
            if (e.KeyCode == Keys.F2)
            {
                tabControl1.SelectedIndex = 1;
            }
            if (e.KeyCode == Keys.F3)
            {
                tabControl1.SelectedIndex = 2;
            }
            if (e.KeyCode == Keys.F4)
            {
                tabControl1.SelectedIndex = 3;
            }
            if (e.KeyCode == Keys.F5)
            {
                // F5 acts only on tab indexes 0 and 2. It passes a caption string and cmbPOS to
                // ListofUser.TXTData through a delegate before showing that form as an owned
                // window; other tabs ignore F5.
                if (tabControl1.SelectedIndex == 0)
                {
                    str = "Customer Code for Bill Operation";
                    ListofUser frmLstusr = new ListofUser(this);
                    delPassData del = new delPassData(frmLstusr.TXTData);
                    del(str, cmbPOS);
                    frmLstusr.Owner = this;
                    frmLstusr.Show();
                }
                if (tabControl1.SelectedIndex == 2)
                {
                    str = "Customer Code for Bill Cancellation";
                    ListofUser frmLstusr1 = new ListofUser(this);
                    delPassData1 del1 = new delPassData1(frmLstusr1.TXTData);
                    del1(str, cmbPOS);
                    frmLstusr1.Owner = this;
                    frmLstusr1.Show();
                }
            }
            // Escape asks the same question as the Close button. The return ends handling for this
            // key.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result7 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result7 == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
        /// <summary>
        /// Refreshes POS-dependent state when another POS is picked: it sets the date, the
        /// location, the voucher number, the pending-bill list and the settlement modes, in that
        /// order.
        /// </summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            string test7 = MdiParent.Text;
            // Takes the first run of three digit groups separated by slashes in the MDI parent's
            // title. With no match, Match.Value is an empty string. This runs before the try, so
            // an exception here is not caught by the handlers below.
            Regex r7 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match match7 = r7.Match(test7);
            date = match7.Value;
            try
            {
                // If no default row exists, assignloc keeps its previous value.
                string query1 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(query1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                DataRow dr = null;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr["Location"].ToString();
                }
                string q2 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                // This Fill runs with con closed. DataAdapter.Fill opens and closes a closed
                // connection by itself.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A location assigned to this POS overrides the default location.
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                string query9 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(query9, con);
                da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                // With no transaction-type row, no and refno keep their previous values. An empty
                // Ref_Auto makes ToInt32 throw into the general catch.
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = System.Convert.ToInt32(dr["Ref_Auto"].ToString());
                    refno = dr["Prefix"].ToString();
                }
                // When no is 1, the voucher number is taken from the highest Reference_No.
                // Example: prefix "V" and maximum 12 show "V12". A NULL maximum reads as an empty
                // string, so the user is prompted and voucher is left unchanged.
                if (no == 1)
                {

                    string query11 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Voucher' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(query11, con);
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader rdr11 = cmd.ExecuteReader();
                    if (rdr11.Read())
                    {
                        string abcd = rdr11[0].ToString();
                        if (abcd == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            voucher = abcd;
                            txtVoucher.Text = refno + abcd;
                        }
                    }
                    con.Close();
                }
                else
                {
                    // When no is not 1, the voucher number the user typed is kept, only trimmed.
                    txtVoucher.Text = txtVoucher.Text.Trim();
                }
                    // Both branches list the Pending bills of the day. "T" and "Admin" users take
                    // the date from dateTimePicker1.Text, and other users from the title date.
                    // Style 103 reads both as dd/mm/yyyy.
                    if (userlevel == "T" || userlevel == "Admin")
                    {
                        string query24 = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                        da = new SqlDataAdapter(query24, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker1.Text);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Billing");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbBillNo.DataSource = ds.Tables[0];
                            cmbBillNo.DisplayMember = "Bill_No";
                            cmbBillNo.SelectedIndex = -1;
                        }
                        else
                        {
                            // Clearing the data source empties the list when there are no pending
                            // bills.
                            cmbBillNo.DataSource = null;
                        }
                        // The bill choice was reset, so the amounts and customer fields from any
                        // earlier bill are cleared.
                        txtGrossPay.Text = "";
                        txtBalAmt.Text = "";
                        txtSAmt.Text = "";
                        txtTSBAmt.Text = "";
                        txtTAmt.Text = "";
                        cmbCCode.Text = "";
                        txtCName.Text = "";
                    }
                    else
                    {

                        string query25 = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                        da = new SqlDataAdapter(query25, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Date", date);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Billing");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbBillNo.DataSource = ds.Tables[0];
                            cmbBillNo.DisplayMember = "Bill_No";
                            cmbBillNo.ValueMember = "Bill_No";
                            cmbBillNo.SelectedIndex = -1;
                        }
                        else
                        {
                            cmbBillNo.DataSource = null;
                        }

                        txtGrossPay.Text = "";
                        txtBalAmt.Text = "";
                        txtSAmt.Text = "";
                        txtTSBAmt.Text = "";
                        txtTAmt.Text = "";
                        cmbCCode.Text = "";
                        txtCName.Text = "";
                    }
                

                // Checks whether sale settings exist for this POS. The reader is closed together
                // with the connection.
                con.Open();
                string query17 = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code";
                cmd = new SqlCommand(query17, con);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader rdr17 = null;
                rdr17 = cmd.ExecuteReader();
                bool recexists6 = rdr17 != null && rdr17.HasRows;
                con.Close();
                // A POS with sale settings gets its default settlement mode written into cmbSMode,
                // and dataGridView2 is emptied.
                if (recexists6 == true)
                {
                    string query21 = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(query21, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_SaleInfo");
                    con.Close();
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        DataRow dr5 = ds.Tables["APOS_SaleInfo"].Rows[0];
                        cmbSMode.Text = dr5["Default_SettlementMode"].ToString();
                    }
                    dataGridView2.Rows.Clear();
                }
                // Without sale settings, cmbSMode is bound to every description in
                // APOS_Settlement_Master with nothing selected. An empty master leaves the combo
                // as it was.
                if (recexists6 == false)
                {
                    string query22 = "select Description from APOS_Settlement_Master";
                    da = new SqlDataAdapter(query22, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Settlement_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables[0];
                        cmbSMode.DisplayMember = "Description";
                        cmbSMode.ValueMember = "Description";
                        cmbSMode.SelectedIndex = -1;

                    }
                }
            }

            catch (SqlException sql)
            {
                // Any failure shows the same message. Values set earlier in the try, such as
                // defloc and date, stay in place.
                sql.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                es.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Runs on every text change, including each keystroke and data-binding updates. A partial
        /// number simply takes the not-found path below.
        /// </summary>
        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared first, whatever the new text is.
                dataGridView1.Rows.Clear();
                con.Open();
                bool recexists5 = false;
                // Checks whether the bill exists for this POS, location, session and firm, in any
                // status.
                string query5 = "select Bill_No from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(query5, con);
                cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader rdr5 = null;
                rdr5 = cmd.ExecuteReader();
                recexists5 = rdr5 != null && rdr5.HasRows;
                con.Close();
                if (recexists5 == true)
                {
                    string query16 = "Select Amount,Sett_Mode from APOS_BillPrint where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query16, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_BillPrint");
                    con.Close();
                    DataRow dr9;
                    // The bill amount fills the gross, balance, settlement and total fields, and
                    // the tender amount starts at "0.00". custsett is stored for btnUBOk_Click.
                    // With no print row, these fields and custsett keep their previous values.
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dr9 = ds.Tables["APOS_BillPrint"].Rows[0];
                        txtGrossPay.Text = dr9["Amount"].ToString();
                        txtBalAmt.Text = dr9["Amount"].ToString();
                        txtSAmt.Text = dr9["Amount"].ToString();
                        txtTSBAmt.Text = dr9["Amount"].ToString();
                        txtTAmt.Text = "0.00";
                        custsett = dr9["Sett_Mode"].ToString();
                    }
                    string query5a = "select Cust_Code,Cust_Name from APOS_CustBill where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query5a, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_CustBill");
                    con.Close();
                    // With no customer row, the previous customer fields stay as they were.
                    if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                    {
                        DataRow dr2 = ds.Tables["APOS_CustBill"].Rows[0];
                        cmbCCode.Text = dr2["Cust_Code"].ToString();
                        txtCName.Text = dr2["Cust_Name"].ToString();
                    }
                }
                // For an unknown bill, the customer and amount fields are reset and the total
                // shows "0.00". custsett is not changed.
                if (recexists5 == false)
                {
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                    txtTSBAmt.Text = "0.00";
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                }
            }

            catch (SqlException sql)
            {
                // Any failure while loading the bill shows this message, and the exception text is
                // discarded.
                sql.ToString();
                MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception er)
            {
                er.ToString();
                MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
       
    }
}
