/*
 * Manages the return-entry form: resetting it, starting a new return, picking grid rows, keyboard
 * handling and input filtering around the dgvRETURN grid of return lines. btnReset_Click and
 * toolStripNew_Click both read the return-numbering setup for the chosen POS, session and firm,
 * build the next reference number and clear every entry and total field. A row picked by header
 * click or F3 (ROWSELECTION) is either copied back into the entry fields with modrowIndex set, or
 * deleted from APOS_Return and the grid, after which totals and serial numbers are rebuilt. All
 * database work shares the form's con, cmd, da and ds fields, and con is opened and closed around
 * each query.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace POS
{
    public partial class ReturnForm : Form
    {
        /// <summary>
        /// Builds the next return reference number first and clears the entry fields afterwards.
        /// Any exception, such as a non-numeric stored reference, goes to the empty catch blocks.
        /// Because the clearing comes after the lookup inside the same try, a failed lookup also
        /// skips the clearing.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            ///////////////////////////////////////////////
            /////New Ref No///////////////
            try
            {
                // Reads the numbering setup for returns at the POS shown in cmbPOS for this
                // session and firm. A null session is sent as an empty string because AddWithValue
                // with a null value leaves the parameter without a value.
                String SQLQ = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQLQ, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();

                // Only the first setup row is used. When there is no row, the reference field is
                // emptied.
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(dr1["Ref_Auto"].ToString());
                    refno = dr1["Prefix"].ToString();
                    // A Ref_Auto of 1 turns on automatic numbering. Any other value leaves
                    // txtRefNo empty.
                    if (no == 1)
                    {
                        // MAX returns one row even when nothing matches, and that row holds
                        // DBNull. ToString turns DBNull into an empty string, which the check
                        // below catches.
                        String SQLA = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(SQLA, con);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            String carcode = dr[0].ToString();
                            if (carcode == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                // The next number keeps the width of the stored one. The format
                                // string has as many '0' characters as the stored value has
                                // characters, so it pads with leading zeros. For example, stored
                                // "0045" gives format "0000", 45 + 1 = 46 prints as "0046", and a
                                // prefix "RT" yields "RT0046". Stored "999" gives "1000", because
                                // the format only sets a minimum width.
                                int lln = carcode.Length;
                                String lllk = lln.ToString();
                                char zerochr = '0';
                                StringBuilder zerostr1 = new StringBuilder();
                                zerostr1.Append(zerochr, Convert.ToInt32(lllk));
                                string zerostr2 = (Convert.ToInt32(carcode) + 1).ToString(zerostr1.ToString());
                                rcode = refno + zerostr2.ToString();
                                txtRefNo.Text = rcode;
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }
                }
                else
                {
                    txtRefNo.Text = "";
                }
                //////////////////////////////////////////////////
                /////Resert/////////////
                cmbSCode.Text = "";
                txtSupName.Text = "";
                txtSNo.Text = "1";
                txtCode.Text = "";
                txtIDesc.Text = "";
                txtUnit.Text = "";
                txtRate.Text = "";
                numericUpDown1.Value = 1;
                txtAmt.Text = "";
                cmbTax.Text = "";
                txtTQty.Text = "";
                txtTTax.Text = "";
                txtBTotal.Text = "";
                txtTAXAMT.Text = "";
                txtCESS.Text = "";
                txtRemark.Text = "";
                txtPINVOICE.Text = "";
                txtDN.Text = "";
                txtPAMT.Text = "0.00";
                // The grid is unbound before Rows.Clear because Rows.Clear fails on a grid that
                // has a DataSource. Together the two lines empty both a loaded grid and a
                // hand-filled one.
                dgvRETURN.DataSource = null;
                dgvRETURN.Rows.Clear();
                cmbPOS.Focus();
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Runs even after an exception, so the shared connection is left closed. Calling
                // con.Open on an already open connection would throw in the next handler that uses
                // it.
                con.Close();
            }
        }

        /// <summary>
        /// Modify and delete both go through the row header, so this button only tells the user to
        /// click there.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on Row Header which you want to Modify");
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel leaves it open.
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Signature for passing a help title, the POS combo, the firm and the session into a
        /// ListofUser picker. Each help launcher binds it to TXTSSNData and calls it before showing
        /// the picker.
        /// </summary>
        public delegate void delPassData(string val1, ComboBox val2, string val3, string val4);
        /// <summary>
        /// The title placed in str tells the picker which help to open for. Show is modeless, and
        /// setting Owner keeps the picker above this form.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtCode);
            txtCode.Focus();
            str = "Help for Return";
            ListofUser fr2 = new ListofUser(this);
            delPassData del = new delPassData(fr2.TXTSSNData);
            del(str, cmbPOS, firm, session);
            fr2.Owner = this;
            fr2.Show();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbSCode);
            str = "Help for Supplier";
            ListofUser fr2 = new ListofUser(this);
            delPassData del = new delPassData(fr2.TXTSSNData);
            del(str, cmbPOS, firm, session);
            fr2.Owner = this;
            fr2.Show();
        }

        /// <summary>
        /// Yes loads the clicked row into the entry fields and records it in modrowIndex. No
        /// deletes the selected rows from APOS_Return and from the grid. Cancel does neither and
        /// leaves modrowIndex at -1.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                int SelCol = dgvRETURN.CurrentCell.RowIndex;
                modrowIndex = -1;
                DialogResult msg = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    // modrowIndex holds the picked row's index. txtCode_TextChanged sets it back
                    // to -1 when the code matches neither a purchase item nor a sub-item barcode.
                    modrowIndex = dgvRETURN.CurrentCell.RowIndex;
                    txtCode.Focus();
                    // A non-empty column 23 takes precedence over the item code in column 1. Its
                    // value stays in storevaltxt, which txtCode_TextChanged uses for the
                    // AUTO_SUBITEM barcode lookup.
                    storevaltxt = dgvRETURN[23, e.RowIndex].FormattedValue.ToString();
                    if (String.IsNullOrEmpty(storevaltxt))
                    {
                        txtCode.Text = dgvRETURN[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        txtCode.Text = storevaltxt;
                    }
                    txtIDesc.Text = dgvRETURN[2, e.RowIndex].Value.ToString();
                    txtUnit.Text = dgvRETURN[3, e.RowIndex].Value.ToString();
                    txtRate.Text = dgvRETURN[11, e.RowIndex].Value.ToString();
                    // Convert.ToDecimal throws on an empty quantity cell. Setting a value outside
                    // numericUpDown1's Minimum..Maximum range throws ArgumentOutOfRangeException.
                    // Either exception lands in the catch, and the fields below stay unfilled.
                    numericUpDown1.Value = Convert.ToDecimal(dgvRETURN[5, e.RowIndex].Value.ToString());
                    txtAmt.Text = dgvRETURN[6, e.RowIndex].Value.ToString();
                    cmbTax.Text = dgvRETURN.Rows[SelCol].Cells[7].Value.ToString();
                    txtRemark.Text = dgvRETURN.Rows[SelCol].Cells[8].Value.ToString();
                    txtPDisc.Text = dgvRETURN[13, e.RowIndex].Value.ToString();
                    txtRate.Focus();                    
                }
                if (msg == DialogResult.No)
                {
                    // Serial numbering restarts from 1 for the rows that remain.
                    int count1 = 1;
                    // Each pass deletes the database row for the selected item, then removes
                    // that selected grid row.
                    foreach (DataGridViewRow dr in dgvRETURN.SelectedRows)
                    {
                        // Deletes the stored lines with this item code under the reference in
                        // txtRefNo, for this session and firm.
                        string itemcode = dr.Cells[1].Value.ToString();
                        String QryNew = "delete from APOS_Return where Item_Code=@Item_Code and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(QryNew, con);
                        cmd.Parameters.AddWithValue("@Item_Code", itemcode);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // A loaded return's line is removed from its table: on a bound grid
                        // Mono's RemoveAt only drops the grid row, so the rows below showed the
                        // lines above them and the save wrote the removed line back.
                        DataRowView bound = dr.DataBoundItem as DataRowView;
                        if (bound != null)
                        {
                            bound.Row.Table.Rows.Remove(bound.Row);
                        }
                        else
                        {
                            dgvRETURN.Rows.RemoveAt(dr.Index);
                        }
                        // The entry fields and running totals are reset so that the totals can be
                        // rebuilt from the rows still in the grid.
                        txtCode.Text = "";
                        txtIDesc.Text = "";
                        txtUnit.Text = "";
                        txtRate.Text = "";
                        numericUpDown1.Value = 1;
                        txtAmt.Text = "";
                        cmbTax.Text = "";
                        totalQty = 0;
                        TBillAmnt = 0;
                        totalTax = 0;
                        taxamt = 0.00; gcessamt = 0.00; nontaxamt = 0.00;
                        for (int i = 0; i < dgvRETURN.Rows.Count; ++i)
                        {                            
                            totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                            totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                            taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                            nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                            gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                        }
                        txtTQty.Text = totalQty.ToString("0.00");
                        txtTTax.Text = totalTax.ToString("0.00");
                        // The bill total is taxable amount plus non-taxable amount plus cess plus
                        // tax. For example, taxable 100, non-taxable 20, cess 5 and tax 18 give
                        // 143.00.
                        txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                        txtTAXAMT.Text = taxamt.ToString("0.00");
                        txtCESS.Text = gcessamt.ToString("0.00");
                        // Serial numbers are rewritten in grid order, and txtSNo ends one past the
                        // last of them. With two rows left, the rows become 1 and 2 and txtSNo
                        // shows 3.
                        for (int i = 0; i < dgvRETURN.Rows.Count; ++i)
                        {
                            dgvRETURN.Rows[i].Cells[0].Value = count1.ToString();
                            count1++;
                            txtSNo.Text = count1.ToString();
                        }
                    }
                    // With an empty grid the next serial restarts at 1. Otherwise it is one more
                    // than the highest value in column 0.
                    if (Convert.ToInt32(dgvRETURN.Rows.Count.ToString()) == 0)
                    {
                        txtSNo.Text = "1";
                    }
                    else
                    {
                        int value = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        value++;
                        txtSNo.Text = value.ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            txtAmt.Text = (Convert.ToDouble(txtRate.Text) * Convert.ToDouble(numericUpDown1.Value)).ToString();
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Checks whether the code in txtCode is a purchase-master item at the selected POS
                // and firm. Only the existence of a row matters, not its contents.
                con.Open();
                bool ifExists = false;
                String Strsql1 = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(Strsql1, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader sdr = null;
                sdr = cmd.ExecuteReader();
                ifExists = sdr != null && sdr.HasRows;
                // Closing the connection also ends the open reader, so the same connection can be
                // reopened for the second lookup.
                con.Close();
                //-----
                con.Open();
                bool ifExists2 = false;
                // An empty code skips the barcode lookup. Otherwise the lookup matches
                // storevaltxt, captured in ReturnForm_KeyDown or from column 23 on a row pick,
                // against defpos.
                if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    ifExists2 = false;
                }
                else
                {
                    String Strsql2 = "select IBARCODE from AUTO_SUBITEM where IBARCODE=@IBARCODE and IPOS=@IPOS and IFIRM=@IFIRM ";
                    cmd = new SqlCommand(Strsql2, con);
                    cmd.Parameters.AddWithValue("@IBARCODE", storevaltxt);
                    cmd.Parameters.AddWithValue("@IPOS", defpos);
                    cmd.Parameters.AddWithValue("@IFIRM", firm);
                    SqlDataReader sdr2 = null;
                    sdr2 = cmd.ExecuteReader();
                    ifExists2 = sdr2 != null && sdr2.HasRows;
                }
                con.Close();

                // When the code matches neither an item nor a sub-item barcode, the item details
                // are cleared, the rate is set to "0" and the quantity to 1. modrowIndex is also
                // reset to -1, so no grid row stays marked for modification.
                if (ifExists == false && ifExists2 == false)
                {
                    if (ifExists == false)
                    {
                        txtIDesc.Text = "";
                        txtUnit.Text = "";
                        txtRate.Text = "0";
                        txtAmt.Text = "";
                        txtMRP.Text = "";
                        numericUpDown1.Value = 1;
                        txtAmt.Text = "0";
                        txtQOH.Text = "";
                        modrowIndex = -1;
                    }
                    else if (ifExists2 == false)
                    {
                        txtIDesc.Text = "";
                        txtUnit.Text = "";
                        txtRate.Text = "0";
                        txtAmt.Text = "";
                        txtMRP.Text = "";
                        numericUpDown1.Value = 1;
                        txtAmt.Text = "0";
                        txtQOH.Text = "";
                        modrowIndex = -1;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Errors in this handler are shown to the user in a message box.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            // An emptied rate is replaced with "0". That assignment raises TextChanged again, and
            // the second pass computes the amount as 0; returning here avoids computing on the
            // empty text.
            if (String.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                txtRate.Text = "0";
                return;
            }
            else
            {
                double rate;
                // TryParse leaves rate at 0 for text it cannot parse, such as "." alone, so the
                // amount becomes 0 instead of throwing.
                double.TryParse(txtRate.Text, out rate);
                txtAmt.Text = (rate * Convert.ToDouble(numericUpDown1.Value)).ToString();
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbSCode);
            // This title opens the picker on reference-number help for returns.
            str = "Reference No Help for Return";
            ListofUser fr2 = new ListofUser(this);
            delPassData del = new delPassData(fr2.TXTSSNData);
            del(str, cmbPOS, firm, session);
            fr2.Owner = this;
            fr2.Show();
        }

        /// <summary>
        /// Same reset and reference-number generation as btnReset_Click, in the opposite order.
        /// Because the fields are cleared first, they are cleared even when the reference lookup
        /// fails. Errors here show a fixed message box.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbSCode);
            try
            {
                cmbSCode.Text = "";
                txtSupName.Text = "";
                txtSNo.Text = "1";
                txtCode.Text = "";
                txtIDesc.Text = "";
                txtUnit.Text = "";
                txtRate.Text = "";
                numericUpDown1.Value = 1;
                txtAmt.Text = "";
                cmbTax.Text = "";
                txtTQty.Text = "";
                txtTTax.Text = "";
                txtBTotal.Text = "";
                txtCESS.Text = "";
                txtTAXAMT.Text = "";
                txtRemark.Text = "";
                txtPINVOICE.Text = "";
                txtDN.Text = "";
                txtPAMT.Text = "0.00";
                dgvRETURN.DataSource = null;
                dgvRETURN.Rows.Clear();
                /////////////////////////////////////////////
                /////New Ref No///////////////
                String SQLQ = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQLQ, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();

                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(dr1["Ref_Auto"].ToString());
                    refno = dr1["Prefix"].ToString();
                    if (no == 1)
                    {
                        String SQLA = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(SQLA, con);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            String carcode = dr[0].ToString();
                            if (carcode == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                int lln = carcode.Length;
                                String lllk = lln.ToString();
                                char zerochr = '0';
                                StringBuilder zerostr1 = new StringBuilder();
                                zerostr1.Append(zerochr, Convert.ToInt32(lllk));
                                string zerostr2 = (Convert.ToInt32(carcode) + 1).ToString(zerostr1.ToString());
                                rcode = refno + zerostr2.ToString();
                                txtRefNo.Text = rcode;
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }
                }
                else
                {
                    txtRefNo.Text = "";
                }
                //////////////////////////////////////////////////
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drops every typed character, Backspace included, so the reference number changes only
        /// through code.
        /// </summary>
        private void txtRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The control that has focus decides what Enter does. After that, F1, F2, F3, F8, Escape,
        /// Up and Down are handled whichever control has focus.
        /// </summary>
        private void ReturnForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtCode.Focused)
            {
                // storevaltxt is refreshed on every KeyDown while txtCode has focus. KeyDown comes
                // before the character is inserted, so it holds the text as it stood before this
                // key.
                storevaltxt = txtCode.Text.Trim();
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter on an empty code jumps to cmbELIGIBLE without any lookup.
                    if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                    {
                        cmbELIGIBLE.Focus();
                        return;
                    }
                    else
                    {
                        txtMRP.Focus();
                        e.SuppressKeyPress = true;
                        // Counts the rate entries for this item at the POS and firm. COUNT(*)
                        // returns an int, so the cast holds. More than one entry opens the MRPLIST
                        // picker; zero or one entries open nothing.
                        String codeq = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(codeq, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int rateRows = (int)cmd.ExecuteScalar();
                        con.Close();
                        if (rateRows > 1)
                        {
                            MRPLIST fr2 = new MRPLIST(this);
                            delPassMRP del = new delPassMRP(fr2.DATA);
                            del(txtCode, getposcode, defloc, firm, ratetext);
                            fr2.Owner = this;
                            fr2.Show();
                        }
                        // MRPLIST is shown modelessly, so this check runs at once. Focus moves on
                        // from the active control unless the code has been emptied.
                        if (String.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            txtCode.Focus();
                        }
                        else
                        {
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                }
            }
            else if (txtMRP.Focused)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter in txtMRP fetches the three rate columns for the item at that MRP. The
                    // location here is defloc, while the count query above used cmbPOS.
                    String prq = "select Rate_F,Rate_S,Rate_T from APOS_TempRate where MRP=@MRP and Location=@Location and Firm=@Firm and Item_Code=@Item_Code";
                    da = new SqlDataAdapter(prq, con);
                    da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    ds = new DataSet();
                    // Fill opens a closed connection itself and closes it again, so no con.Open is
                    // needed.
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // When this test passes, focus moves to the quantity box first and
                        // RATELIST is then shown modally, so input continues at quantity once the
                        // dialog closes. Otherwise Enter simply moves to the next control.
                        if (ds.Tables[0].Rows[0]["Rate_S"].ToString() != "0" || (ds.Tables[0].Rows[0]["Rate_S"].ToString() != "0.00" && ds.Tables[0].Rows[0]["Rate_T"].ToString() != "0") || ds.Tables[0].Rows[0]["Rate_T"].ToString() != "0.00")
                        {
                            RATELIST fr2 = new RATELIST(this);
                            delPassRate del = new delPassRate(fr2.DATA);
                            del(txtCode, txtMRP, getposcode, defloc, firm, ratetext);
                            fr2.Owner = this;
                            numericUpDown1.Focus();
                            fr2.ShowDialog();
                        }
                        else
                        {
                            e.SuppressKeyPress = true;
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else
            {
                // Every other control treats Enter like Tab. Suppressing the key press stops the
                // Enter character from reaching the control.
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                str = "Help for Return";
                ListofUser fr2 = new ListofUser(this);
                delPassData del = new delPassData(fr2.TXTSSNData);
                del(str, cmbPOS, firm, session);
                fr2.Owner = this;
                fr2.Show();
            }

            if (e.KeyCode == Keys.F2)
            {
                tooltip.Hide(cmbSCode);
                str = "Help for Supplier";
                ListofUser fr2 = new ListofUser(this);
                delPassData del = new delPassData(fr2.TXTSSNData);
                del(str, cmbPOS, firm, session);
                fr2.Owner = this;
                fr2.Show();
            }

            if (e.KeyCode == Keys.F3)
            {
                // F3 runs the same modify/delete prompt as a row header click, on the current row.
                ROWSELECTION();
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F8)
            {
                // F8 triggers btnAdd's Click as if the button were pressed.
                btnAdd.PerformClick();
            }
            // Up and Down move the grid selection even while another control has focus.
            if (e.KeyCode == Keys.Up)
            {
                moveUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDown();
            }
        }
        /// <summary>
        /// Selects the row above the current selection. It does nothing at the first row, with no
        /// rows, with no selected row, or when txtCode is disabled.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if (txtCode.Enabled && dgvRETURN.RowCount > 0 && dgvRETURN.SelectedRows.Count > 0)
                {
                    // The index comes from the row owning the first selected cell. ClearSelection
                    // keeps a single row selected, and setting CurrentCell scrolls that row into
                    // view.
                    int selIndex = dgvRETURN.SelectedCells[0].OwningRow.Index;
                    if (selIndex == 0)
                        return;

                    dgvRETURN.ClearSelection();

                    dgvRETURN.Rows[selIndex - 1].Selected = true;
                    dgvRETURN.CurrentCell = dgvRETURN.Rows[selIndex - 1].Cells[0];
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Mirrors moveUp. It stops at the last row, index rCount - 1; with 5 rows that is index 4.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if (txtCode.Enabled && dgvRETURN.RowCount > 0 && dgvRETURN.SelectedRows.Count > 0)
                {
                    int rCount = dgvRETURN.Rows.Count;
                    int selIndex = dgvRETURN.SelectedCells[0].OwningRow.Index;
                    if (selIndex == rCount - 1)
                        return;

                    dgvRETURN.ClearSelection();
                    dgvRETURN.Rows[selIndex + 1].Selected = true;
                    dgvRETURN.CurrentCell = dgvRETURN.Rows[selIndex + 1].Cells[0];
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same flow as dataGridView1_RowHeaderMouseClick, but every cell is read from the current
        /// cell's row, so no mouse event is needed. With no current cell, CurrentCell is null and
        /// the resulting exception ends in the catch.
        /// </summary>
        private void ROWSELECTION()
        {
            try
            {
                int SelCol = dgvRETURN.CurrentCell.RowIndex;
                modrowIndex = -1;
                DialogResult msg = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    modrowIndex = dgvRETURN.CurrentCell.RowIndex;
                    txtCode.Focus();
                    storevaltxt = dgvRETURN[23, SelCol].FormattedValue.ToString();
                    if (String.IsNullOrEmpty(storevaltxt))
                    {
                        txtCode.Text = dgvRETURN[1, SelCol].Value.ToString();
                    }
                    else
                    {
                        txtCode.Text = storevaltxt;
                    }
                    txtIDesc.Text = dgvRETURN[2, SelCol].Value.ToString();
                    txtUnit.Text = dgvRETURN[3, SelCol].Value.ToString();
                    txtRate.Text = dgvRETURN[11, SelCol].Value.ToString();
                    numericUpDown1.Value = Convert.ToDecimal(dgvRETURN[5, SelCol].Value.ToString());
                    txtAmt.Text = dgvRETURN[6, SelCol].Value.ToString();
                    cmbTax.Text = dgvRETURN.Rows[SelCol].Cells[7].Value.ToString();
                    txtRemark.Text = dgvRETURN.Rows[SelCol].Cells[8].Value.ToString();
                    txtPDisc.Text = dgvRETURN[13, SelCol].Value.ToString();
                    txtRate.Focus();
                }
                if (msg == DialogResult.No)
                {
                    int count1 = 1;
                    // Each selected row is deleted from APOS_Return and from the grid, and the
                    // totals are rebuilt after every removal.
                    foreach (DataGridViewRow dr in dgvRETURN.SelectedRows)
                    {
                        string itemcode = dr.Cells[1].Value.ToString();
                        String QryNew = "delete from APOS_Return where Item_Code=@Item_Code and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(QryNew, con);
                        cmd.Parameters.AddWithValue("@Item_Code", itemcode);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // A loaded return's line is removed from its table: on a bound grid
                        // Mono's RemoveAt only drops the grid row, so the rows below showed the
                        // lines above them and the save wrote the removed line back.
                        DataRowView bound = dr.DataBoundItem as DataRowView;
                        if (bound != null)
                        {
                            bound.Row.Table.Rows.Remove(bound.Row);
                        }
                        else
                        {
                            dgvRETURN.Rows.RemoveAt(dr.Index);
                        }
                        txtCode.Text = "";
                        txtIDesc.Text = "";
                        txtUnit.Text = "";
                        txtRate.Text = "";
                        numericUpDown1.Value = 1;
                        txtAmt.Text = "";
                        cmbTax.Text = "";
                        totalQty = 0;
                        TBillAmnt = 0;
                        totalTax = 0;
                        taxamt = 0.00; gcessamt = 0.00; nontaxamt = 0.00;
                        for (int i = 0; i < dgvRETURN.Rows.Count; ++i)
                        {
                            totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                            totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                            taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                            nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                            gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                        }
                        txtTQty.Text = totalQty.ToString("0.00");
                        txtTTax.Text = totalTax.ToString("0.00");
                        txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                        txtTAXAMT.Text = taxamt.ToString("0.00");
                        txtCESS.Text = gcessamt.ToString("0.00");
                        for (int i = 0; i < dgvRETURN.Rows.Count; ++i)
                        {
                            dgvRETURN.Rows[i].Cells[0].Value = count1.ToString();
                            count1++;
                            txtSNo.Text = count1.ToString();
                        }
                    }
                    if (Convert.ToInt32(dgvRETURN.Rows.Count.ToString()) == 0)
                    {
                        txtSNo.Text = "1";
                    }
                    else
                    {
                        int value = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        value++;
                        txtSNo.Text = value.ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the English help document from a fixed absolute install path.
            System.Windows.Forms.Help.ShowHelp(this, @"C:\Program Files\Sample Vendor\TELRONO - HYPERRETAIL\English Help\Return English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the Hindi help document from a fixed absolute install path.
            System.Windows.Forms.Help.ShowHelp(this, @"C:\Program Files\Sample Vendor\TELRONO - HYPERRETAIL\Hindi Help\Return.docx");
        }

        private void cmbSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into the supplier code is blocked, so it changes only by selection or through
            // code.
            e.Handled = true;
        }

        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Allows digits and control keys such as Backspace. Everything else, including '-' and
        /// '.', is dropped, so only whole non-negative numbers can be typed.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            ////----------int boxes--
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            ////---------x------------
        }

        private void txtIDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Allows digits, control keys and one decimal point. With "12.5" in the box a second '.'
        /// is rejected, while "12" still accepts one.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            ////------- decimal example ---------
            if (e.KeyChar == '.')
            {
                if (txtRate.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
            ////------- decimal example ---------
        }

        private void txtAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The amount is computed from rate and quantity, so typing into it is blocked.
            e.Handled = true;
        }

        private void cmbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into the tax combo is blocked, so it changes only by selection or through
            // code.
            e.Handled = true;
        }

        private void txtTQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Totals are rebuilt from the grid rows, so typing into them is blocked.
            e.Handled = true;
        }

        private void txtTTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtBTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The POS text feeds the location parameter of most queries above, so it can only be
            // selected or set in code, never typed.
            e.Handled = true;
        }
    }

}
