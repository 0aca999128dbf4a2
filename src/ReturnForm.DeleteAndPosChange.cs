/*
 * Deletes a saved return after confirmation, puts its quantities back into stock, and refills the
 * form with the next reference number. It also reloads location data when the POS selection
 * changes, and marks the Delete key as handled on most entry fields. The handlers share the form's
 * connection, command, adapter and data set fields, and each database step opens and closes the
 * connection itself. btnDel_Click reads defloc for the rate table, so it depends on
 * cmbPOS_TextChanged having run for the current location. The next-number lookup appears in four
 * places and gives the same result in each.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Management;
using CrystalDecisions.CrystalReports.Engine;
using System.Speech.Synthesis;
using System.Speech;
using System.Speech.Recognition;
using POS;
namespace POS
{
    public partial class ReturnForm : Form
    {
        /// <summary>
        /// Runs in a fixed order: check that the return exists, ask to confirm, restore stock for
        /// every grid row, delete the return's header, total and settlement rows, then work out a
        /// fresh reference number and clear the form. Each statement runs on its own, so an
        /// exception stops the rest while the steps already run stay in place.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The record is looked up by reference number, POS code, session and firm, the
                // same four keys the first delete below uses.
                con.Open();
                bool flag = false;

                string sqlSelect = "select Reference_No from APOS_Return where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";

                cmd = new SqlCommand(sqlSelect, con);
                cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = cmd.ExecuteReader();

                // Only the presence of a row matters here; no column is read, so flag is true
                // exactly when a match came back.
                if (dr != null && dr.HasRows)
                {
                    flag = dr.HasRows;
                }
                // Closing the connection also ends the open reader, so nothing is held open while
                // the confirmation dialog waits for the user.
                con.Close();

                if (flag)
                {
                    DialogResult msg = MessageBox.Show("Do you want to Delete?", "Delete Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    if (msg == DialogResult.OK)
                    {

                        // Each grid row is one returned item. Cell 1 holds the item code, cell 5
                        // the quantity and cell 20 the MRP. A null cell throws on ToString and
                        // ends the handler through the general catch.
                        for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                        {
                            // The master stock row is keyed by item, by the location text from
                            // cmbPOS and by firm, and its current QOH and FQOH are read fresh for
                            // every row.
                            string Sqlselect1 = "select QOH,FQOH from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(Sqlselect1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            con.Close();

                            // When an item has no master row, that grid row is skipped entirely,
                            // and its rate-table stock is left unchanged as well.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow drow = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                qoh = Convert.ToDouble(drow["QOH"].ToString());
                                // The quantity is added back onto QOH. For example, QOH 10 and a
                                // returned quantity of 3 give 13, and that value is written back
                                // as text.
                                qoh1 = (qoh + Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString();
                                fqoh1 = Convert.ToDouble(drow["FQOH"].ToString());
                                // FQOH gets the same returned quantity added to its own stored
                                // value only while QOH is above zero, as the save reduced FQOH
                                // only then.
                                fqoh = qoh > 0 ? (fqoh1 + Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString() : fqoh1.ToString();

                                // QOH and FQOH are written together in a single update, so both
                                // always come from the same read.
                                string cmdUpdate = "update APOS_PurchaseMaster set QOH=@QOH, FQOH=@FQOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";

                                cmd = new SqlCommand(cmdUpdate, con);
                                cmd.Parameters.AddWithValue("@QOH", qoh1);
                                cmd.Parameters.AddWithValue("@FQOH", fqoh);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                #region Updation In MRP table

                                // samemrp is compared as the literal text "True", so any other
                                // value, including an empty one, takes the per-MRP branch.
                                if (samemrp == "True")
                                {
                                    // When every rate row of an item shares one MRP, all of the
                                    // item's rows at the location get the returned quantity back
                                    // on the first row's stock, as the save's reversal does.
                                    string sqlSelect2 = "select QOH from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(sqlSelect2, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    itpqoh = Convert.ToDouble(cmd.ExecuteScalar());
                                    con.Close();
                                    string sqlUpdate2 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";

                                    cmd = new SqlCommand(sqlUpdate2, con);
                                    cmd.Parameters.AddWithValue("@QOH", (itpqoh + Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString());
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                else
                                {
                                    // The batch of the line's MRP gets the returned quantity back
                                    // on its own stock, as the save's reversal does.
                                    string sqlSelect3 = "select QOH from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(sqlSelect3, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                    // The MRP is matched as the cell's text, so the batch row is
                                    // found only if that text compares equal to the stored MRP.
                                    cmd.Parameters.AddWithValue("@MRP", dgvRETURN.Rows[i].Cells[20].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    itpqoh = Convert.ToDouble(cmd.ExecuteScalar());
                                    con.Close();
                                    string sqlUpdate3 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";

                                    cmd = new SqlCommand(sqlUpdate3, con);
                                    cmd.Parameters.AddWithValue("@QOH", (itpqoh + Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString());
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@MRP", dgvRETURN.Rows[i].Cells[20].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                #endregion
                            }
                        }

                        // The return lines are removed only after every row's stock has been
                        // restored, because the loop above reads its item codes and quantities
                        // from the grid and not from the table.
                        string sqldelete = "delete from APOS_Return where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";

                        cmd = new SqlCommand(sqldelete, con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The totals row uses Location where the lines table uses POS_Code, and
                        // both are filled from the same combo text.
                        string sqldelete2 = "delete from APOS_RTotal where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";

                        cmd = new SqlCommand(sqldelete2, con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //To Delete in AR
                        string AR_No2 = "delete from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(AR_No2, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // This message appears after all three deletes have run, before the next
                        // number is worked out.
                        MessageBox.Show("Record Deleted Successfully");

                        //auto genrate

                        string sqlCmd2 = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sqlCmd2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Transaction_Type");
                        con.Close();

                        if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                        {
                            DataRow drow = ds.Tables["APOS_Transaction_Type"].Rows[0];
                            no = Convert.ToInt32(drow["Ref_Auto"].ToString());
                            refno = drow["Prefix"].ToString();
                            // A Ref_Auto of 1 turns on auto numbering. Any other value keeps the
                            // number the user typed, only trimmed.
                            if (no == 1)
                            {
                                string sqlCmd4 = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";

                                cmd = new SqlCommand(sqlCmd4, con);
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                SqlDataReader dr3 = cmd.ExecuteReader();
                                if (dr3.Read())
                                {
                                    // When no maximum exists the reader gives DBNull, whose text
                                    // is empty, and the user is asked to define a reference
                                    // number.
                                    string No = dr3[0].ToString();

                                    if (No == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        // The stored number's width becomes a zero-padding format.
                                        // For example, "0042" has length 4, giving the format
                                        // "0000", so 43 is written as "0043". With prefix "R" the
                                        // box then shows "R0043". A non-numeric maximum makes
                                        // Convert.ToInt32 throw, which is caught below.
                                        string n = No.Length.ToString();
                                        char ch = '0';
                                        StringBuilder str = new StringBuilder();
                                        str.Append(ch, Convert.ToInt32(n));
                                        // A custom "0" format only sets a minimum width. "9999"
                                        // plus one becomes "10000", one digit longer than before.
                                        string NO2 = (Convert.ToInt32(No) + 1).ToString(str.ToString());
                                        rcode = refno + NO2;
                                        txtRefNo.Text = rcode;

                                    }
                                }
                                // Closing the connection also closes dr3, the reader opened above.
                                con.Close();
                            }
                            else
                            {
                                txtRefNo.Text = txtRefNo.Text.Trim();
                            }

                        }
                    }
                    // On Cancel nothing is deleted. The number is still worked out again and the
                    // form is cleared, the same as after a delete.
                    if (msg == DialogResult.Cancel)
                    {
                        string sqlCmd2 = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sqlCmd2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Transaction_Type");
                        con.Close();

                        if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                        {
                            DataRow drow = ds.Tables["APOS_Transaction_Type"].Rows[0];
                            no = Convert.ToInt32(drow["Ref_Auto"].ToString());
                            refno = drow["Prefix"].ToString();
                            if (no == 1)
                            {
                                string sqlCmd4 = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";

                                cmd = new SqlCommand(sqlCmd4, con);
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                SqlDataReader dr3 = cmd.ExecuteReader();
                                if (dr3.Read())
                                {
                                    string No = dr3[0].ToString();

                                    if (No == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        string n = No.Length.ToString();
                                        char ch = '0';
                                        StringBuilder str = new StringBuilder();
                                        str.Append(ch, Convert.ToInt32(n));
                                        string NO2 = (Convert.ToInt32(No) + 1).ToString(str.ToString());
                                        rcode = refno + NO2;
                                        txtRefNo.Text = rcode;
                                    }
                                }
                                con.Close();
                            }
                            else
                            {
                                txtRefNo.Text = txtRefNo.Text.Trim();
                            }

                        }
                    }

                        // This reset runs after either answer, so a delete that was confirmed and
                        // one that was cancelled both leave an empty form ready for a new entry.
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
                        txtPINVOICE.Text = "";
                        txtDN.Text = "";
                        txtPAMT.Text = "0.00";
                        txtRemark.Text = "";
                        dgvRETURN.DataSource = null;
                        dgvRETURN.Rows.Clear();
                        cmbPOS.Focus();
                }
                // With no matching saved return, the click needs no dialog. It only regenerates
                // the reference number and clears the form.
                if (!flag)
                {
                    string sqlCmd2 = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sqlCmd2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();

                    if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        DataRow drow = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = Convert.ToInt32(drow["Ref_Auto"].ToString());
                        refno = drow["Prefix"].ToString();
                        if (no == 1)
                        {
                            string sqlCmd4 = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";

                            cmd = new SqlCommand(sqlCmd4, con);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr3 = cmd.ExecuteReader();
                            if (dr3.Read())
                            {
                                string No = dr3[0].ToString();

                                if (No == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    string n = No.Length.ToString();
                                    char ch = '0';
                                    StringBuilder str = new StringBuilder();
                                    str.Append(ch, Convert.ToInt32(n));
                                    string NO2 = (Convert.ToInt32(No) + 1).ToString(str.ToString());
                                    rcode = refno + NO2;
                                    txtRefNo.Text = rcode;
                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            txtRefNo.Text = txtRefNo.Text.Trim();
                        }

                    }
                    // These are the same fields cleared after a confirmed or cancelled delete, so
                    // all three paths leave the form in one state.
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
                    txtPINVOICE.Text = "";
                    txtDN.Text = "";
                    txtPAMT.Text = "0.00";
                    txtRemark.Text = "";
                    dgvRETURN.DataSource = null;
                    dgvRETURN.Rows.Clear();
                    cmbPOS.Focus();
                }
            }
            catch (SqlException ex)
            {
                // Any error ends the remaining steps and is shown to the user. The finally block makes
                // sure the shared connection is left closed for the next handler.
                MessageBox.Show(ex.Message, "Delete Record", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // This also catches conversion failures from non-numeric stock or reference text
                // and from null grid cells. The message shows, and no further steps run.
                MessageBox.Show(ex.Message, "Delete Record", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Any key typed into the item code box hides the tooltip shown on that box.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCode);
        }

        /// <summary>
        /// The report is given the current session and firm through the delPassReturn delegate,
        /// bound to its SSFDATA method, before it is shown.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            ReturnReport r = new ReturnReport();
            new delPassReturn(r.SSFDATA).Invoke(session, firm);
            r.Show();
        }

        /// <summary>
        /// Changing the location clears the grid and every entry field, sets the form's date text
        /// back to the stored date, and reloads the codes and reference number for the new
        /// location.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {

            dgvRETURN.DataSource = null;
            dgvRETURN.Rows.Clear();
            cmbSCode.Text = "";
            txtSupName.Text = "";
            txtRemark.Text = "";
            txtSNo.Text = "1";
            txtCode.Text = "";
            txtSupName.Text = "";
            txtUnit.Text = "";
            txtRate.Text = "";
            numericUpDown1.Value = 1;
            txtAmt.Text = "";
            cmbTax.Text = "";
            txtTQty.Text = "";
            txtTTax.Text = "";
            txtBTotal.Text = "";
            txtRemark.Text = "";
            txtPINVOICE.Text = "";
            txtDN.Text = "";
            txtPAMT.Text = "0.00";
            dateTimePicker1.Text = date;
            // defloc is the location later used for the rate-table stock updates in btnDel_Click.
            // getposcode keeps the same trimmed text.
            defloc = cmbPOS.Text.Trim();
            getposcode = cmbPOS.Text.Trim();

            // The combo text is looked up here as a POS description. If no row matches, pos keeps
            // its value from the previous selection.
            string Sql1 = "select POS_Code from APOS_SaleInfo where POS_Description=@POS_Description";
            da = new SqlDataAdapter(Sql1, con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Description", cmbPOS.Text.Trim());
            ds = new DataSet();
            con.Open();
            da.Fill(ds, "APOS_SaleInfo");
            con.Close();

            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
            {
                DataRow drow = ds.Tables["APOS_SaleInfo"].Rows[0];
                pos = drow["POS_Code"].ToString();
            }

            string Sql2 = "select POS_Code from APOS_LocationAssign where Location=@Location";
            da = new SqlDataAdapter(Sql2, con);
            da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
            ds = new DataSet();
            // Fill opens and closes the closed connection by itself, which is why no explicit Open
            // surrounds it. defpos also keeps its previous value when no assignment row is found.
            da.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                defpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
            }
            // This uses the same settings lookup as the delete handler. Here, though, a location
            // without auto numbering, or without any settings row, gets an empty reference box and
            // not the trimmed old text.
            string sqlCmd = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
            da = new SqlDataAdapter(sqlCmd, con);
            da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            con.Open();
            da.Fill(ds, "APOS_Transaction_Type");
            con.Close();

            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
            {
                DataRow drow = ds.Tables["APOS_Transaction_Type"].Rows[0];
                no = Convert.ToInt32(drow["Ref_Auto"].ToString());
                refno = drow["Prefix"].ToString();
                if (no == 1)
                {
                    string sqlCmd2 = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";

                    cmd = new SqlCommand(sqlCmd2, con);
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        string No = dr[0].ToString();

                        if (No == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            string n = No.Length.ToString();
                            char ch = '0';
                            StringBuilder str = new StringBuilder();
                            str.Append(ch, Convert.ToInt32(n));
                            string NO2 = (Convert.ToInt32(No) + 1).ToString(str.ToString());
                            rcode = refno + NO2;
                            txtRefNo.Text = rcode;
                        }
                    }
                    // Closing the connection also closes the reader opened above.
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
        }

        /// <summary>
        /// Delete is marked handled in this handler and in the similar ones below for the other
        /// entry fields.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtIDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The rate field is the only field where Delete can be left unhandled, and only while
        /// opnrate is "Y".
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (opnrate == "Y")
                {
                    e.Handled = false;
                }
                else { e.Handled = true; }
            }
        }

        private void txtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
