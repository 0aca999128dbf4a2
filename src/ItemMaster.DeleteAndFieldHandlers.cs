/*
 * Handles the item master form's delete, description search, discount lookup, rate lookup, picture
 * and key-filtering events, all through the shared connection con and the shared cmd, da, ds and
 * dt fields that each handler overwrites. A delete first checks billing rows for the item code
 * within the current firm and refuses if any exist. Otherwise it removes sub-item, purchase,
 * temporary-rate and master rows in that order, then reloads dataGridView1 with the same
 * code-based ordering the description search uses. Handlers that use con close it again in
 * finally, so each one leaves the connection closed whether its queries succeed or fail.
 * conv_photo adds the picture as @PRDIMAGE to the command already held in cmd, so a caller has to
 * build cmd before calling it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing the form is left entirely to GETRESET.
            GETRESET();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Trimming first means a code of only spaces counts as empty and stops before any
            // database work.
            if (String.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Item Code Should not Empty");
                return;
            }
            try
            {
                    // The reader is used only for HasRows, and closing con right after ends it so
                    // the next query can run on the same connection.
                    con.Open();
                    Boolean Status = false;
                    string Query = "select Item_Code from APOS_Billing where Item_Code=@Item_Code and Firm=@Firm";
                    cmd = new SqlCommand(Query, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader Exists = null;
                    Exists = cmd.ExecuteReader();
                    // Status is true when at least one billing row exists for this item code and
                    // firm, which blocks the delete.
                    Status = (Exists != null && Exists.HasRows ? true : false);
                    con.Close();

                    if (Status == true)
                    {
                        MessageBox.Show("You can't delete this Item beacuse it has been sale", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a refusal the form is cleared field by field, the same reset the
                        // successful delete performs below.
                        txtICode.Text = ""; txtDescription.Text = ""; txtSCode.Text = ""; cmbIGroup.Text = "";
                        cmbUOM.SelectedIndex = -1; txtAName.Text = ""; cmbICategory.Text = "";
                        cmbBrand.Text = ""; txtBARCode.Text = ""; txtEANCode.Text = "";
                        txtPCost.Text = ""; txtOpnBal.Text = ""; txtMRP.Text = ""; cmbPurcTax.SelectedIndex = -1;
                        txtRQty.Text = ""; txtRate.Text = ""; chkActive.Checked = false; txtHSN.Text = ""; txtMinLevel.Text = "";
                        txtRLevel.Text = ""; txtMaxLevel.Text = ""; txtSecondRate.Text = ""; txtThirdRate.Text = "";
                        dataGridView1.ClearSelection();

                        // For every row of dataGridView2, columns 1 and 2 are blanked and column 3
                        // is unchecked; column 0 keeps its value.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2[1, i].Value = "";
                            dataGridView2[2, i].Value = "";
                            dataGridView2[3, i].Value = false;
                        }

                        // The expiry box returns to the default given by sexpire rather than
                        // simply being unchecked.
                        if (sexpire == "True")
                        {
                            chkExpire.Checked = true;
                        }
                        else
                        {
                            chkExpire.Checked = false;
                        }
                    }
                    // Status is not changed after it is set, so only one of these two branches
                    // runs.
                    if (Status == false)
                    {
                        // Choosing Cancel leaves the database and the form untouched.
                        DialogResult dia = MessageBox.Show("Do you want to delete ?", "Delete Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dia == DialogResult.OK)
                        {
                            con.Open();
                            // Sub-item rows for the item and firm are found first; the delete
                            // below runs only when at least one exists.
                            string Query1 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(Query1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = cmd.ExecuteReader();
                            Boolean Chk = (dr != null && dr.HasRows ? true : false);
                            con.Close();

                            if (Chk == true)
                            {
                                string Qry = "delete from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                                cmd = new SqlCommand(Qry, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // The command was built while con was closed, so con is opened
                                // just for ExecuteNonQuery and closed again.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }


                            con.Open();
                            // Purchase rows for the item and firm are checked and removed the same
                            // way as sub-item rows.
                            string Query2 = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(Query2, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader Pur = cmd.ExecuteReader();
                            Boolean Chk1 = (Pur != null && Pur.HasRows ? true : false);
                            con.Close();

                            if (Chk1 == true)
                            {
                                string Qry = "delete from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm";
                                cmd = new SqlCommand(Qry, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }


                            // Temporary-rate rows are matched on item code, firm and the MRP
                            // currently typed in txtMRP, so rate rows stored under a different MRP
                            // for the same item are not matched.
                            string Qry1 = "delete from APOS_TempRate from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Firm=@Firm";
                            cmd = new SqlCommand(Qry1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The master row goes last, after the rows that refer to its item
                            // code.
                            string Qry2 = "delete from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry2, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The message appears before the fields are cleared, while the deleted
                            // code is still visible on the form.
                            MessageBox.Show("Item Deleted Successfully");

                            txtICode.Text = ""; txtDescription.Text = ""; txtSCode.Text = ""; cmbIGroup.Text = "";
                            cmbUOM.SelectedIndex = -1; txtAName.Text = ""; cmbICategory.Text = "";
                            cmbBrand.Text = ""; txtBARCode.Text = ""; txtEANCode.Text = "";
                            txtPCost.Text = ""; txtOpnBal.Text = ""; txtMRP.Text = ""; cmbPurcTax.SelectedIndex = -1;
                            txtRQty.Text = ""; txtRate.Text = ""; chkActive.Checked = false; txtHSN.Text = ""; txtMinLevel.Text = "";
                            txtRLevel.Text = ""; txtMaxLevel.Text = ""; txtSecondRate.Text = ""; txtThirdRate.Text = "";
                            if (sexpire == "True")
                            {
                                chkExpire.Checked = true;
                            }
                            else
                            {
                                chkExpire.Checked = false;
                            }

                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                dataGridView2[1, i].Value = "";
                                dataGridView2[2, i].Value = "";
                                dataGridView2[3, i].Value = false;
                            }


                            // Rows sort by the text before the first digit, then by the rest as a
                            // number, so "AB2" comes before "AB10": PATINDEX gives 3, LEFT takes
                            // "AB" and SUBSTRING takes "10" as 10. A code with no digit, or with
                            // text after its digits, takes no number and follows in code order.
                            string sqlSelect = "select Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from APOS_Item_Master where Firm=@Firm  order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code";
                            // con is closed here; SqlDataAdapter.Fill opens a closed connection
                            // itself and closes it again when done.
                            da = new SqlDataAdapter(sqlSelect, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Binding a new table replaces the whole list, and ClearSelection
                            // stops the first row from showing as selected.
                            dataGridView1.DataSource = dt;
                            dataGridView1.ClearSelection();
                        }
                    }
                
            }
            catch (SqlException sqex)
            {
                // The exception text is not shown; both catch blocks give the user only the fixed
                // code 40045.
                sqex.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing again in finally covers a failure between any Open and Close above;
                // closing an already closed SqlConnection does not throw.
                con.Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The form closes only when the user answers OK.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the English help document from a fixed install path; the Hindi item below uses
            // a parallel path.
            Help.ShowHelp(this, @"C:\Program Files\Example Software House\RETAIL PLUS\English Help\Item Master English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Software House\RETAIL PLUS\Hindi Help\Item Master.docx");
        }

        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handling every key press stops all typed characters, so cmbType changes only by
            // choosing from its list.
            e.Handled = true;
        }

        private void txtNDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as Backspace get through, so the number of
            // days stays a whole number.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSecondRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A second decimal point is rejected: with "12.5" already typed, another "." is
            // blocked.
            if (e.KeyChar == '.' && (txtSecondRate.Text.Contains(".")))
            {
                e.Handled = true;
            }
            // Anything other than a digit, a control character or "." is rejected; this check is
            // separate from the one above, so "." still needs to pass both.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void btnSubItem_Click(object sender, EventArgs e)
        {

            // A sub-item window needs an item code to work with, so an empty code stops here.
            if (String.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Please Choose an Item Code");
                return;
            }
            // SubItem receives this form in its constructor and as Owner, and Show keeps both
            // windows usable at once.
            SubItem si = new SubItem(this);
            si.Owner = this;
            si.Show();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Only when searchcustid is "True", dateTimePicker2 is set two months after
            // dateTimePicker1; AddMonths keeps the day of month where possible, and a day 31 falls
            // to the last day of a shorter target month.
            if (searchcustid == "True")
            {
                dateTimePicker2.Text = (DateTime.Parse(dateTimePicker1.Value.ToString()).AddMonths(2)).ToString();
            }
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Prefix match on the trimmed text within the firm: empty text lists every row,
                // and % or _ typed by the user still act as wildcards. The same code-based
                // ordering as the list after a delete applies here.
                string str3 = "select Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from APOS_Item_Master where Firm=@Firm and Description like @Description + '%' order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code";
                // cmd is built on the closed con; the adapter made from it opens and closes the
                // connection during Fill.
                cmd = new SqlCommand(str3, con);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                da = new SqlDataAdapter(cmd);

                dt = new DataTable();
                da.Fill(dt);
                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();
            }
            catch (SqlException sqex)
            {
                // Errors while typing are ignored and the grid keeps its previous rows.
                sqex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbDisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The discount code is looked up with no firm condition, unlike the item queries.
                con.Open();
                Boolean Status = false;
                string Query = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code";
                cmd = new SqlCommand(Query, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                SqlDataReader Exists = cmd.ExecuteReader();
                // Status is true when the code exists in APOS_Discount_Master; only then are its
                // details loaded.
                Status = Exists.HasRows && Exists != null ? true : false;
                con.Close();

                if (Status == true)
                {
                            // con is closed again before this adapter runs, so Fill opens and
                            // closes it; the first matching row fills the d-prefixed fields.
                            string Query1 = "select * from APOS_Discount_Master where Discount_Code=@Discount_Code";
                            da = new SqlDataAdapter(Query1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds);
                
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                dpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                                ddesc = ds.Tables[0].Rows[0]["Description"].ToString();
                                dtype = ds.Tables[0].Rows[0]["Type"].ToString();
                                ddisctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                                drangefrm = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                                dtofrm = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                                dfrmdate = ds.Tables[0].Rows[0]["From_Date"].ToString();
                                dtodate = ds.Tables[0].Rows[0]["To_Date"].ToString();
                                dfrmtime = ds.Tables[0].Rows[0]["From_Time"].ToString();
                                dtotime = ds.Tables[0].Rows[0]["To_Time"].ToString();
                                ddiscflag = ds.Tables[0].Rows[0]["Discount_Flag"].ToString();
                                dstatus = ds.Tables[0].Rows[0]["Discount_Status"].ToString();
                                ddays = ds.Tables[0].Rows[0]["Days"].ToString();
                                dappon = ds.Tables[0].Rows[0]["Applicable_On"].ToString();
                            }

                            // The per-item discount is the row whose Code equals the item code
                            // under this discount code; with no such row the box shows "0".
                            string Query3 = "select Discount from APOS_Discount_Master where Discount_Code=@Discount_Code and Code=@Code";
                            da = new SqlDataAdapter(Query3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds);
                
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                txtDisc.Text = ds.Tables[0].Rows[0]["Discount"].ToString();
                            }
                            else
                            {
                                txtDisc.Text = "0";
                            }
                    
                }
                // An unknown code blanks every d-prefixed field so values from an earlier code do
                // not carry over; txtDisc is left as it was.
                if (Status == false)
                {
                    dpos = ""; ddesc = ""; dtype = ""; ddisctype = "";
                    drangefrm = ""; dtofrm = ""; dfrmdate = ""; dtodate = "";
                    dfrmtime = ""; dtotime = ""; ddiscflag = "";
                    dstatus = ""; ddays = ""; dappon = "";
                }
            }
            catch (SqlException sqex)
            {
                sqex.ToString();
                MessageBox.Show("Discount Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("Discount Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A "+" is accepted once, so "5+2" can be typed but a second "+" is blocked; digits,
            // "." and control keys are also accepted.
            if (e.KeyChar == '+')
            {
                if (txtDisc.Text.Contains("+"))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The category-wise print item does nothing when clicked.
        /// </summary>
        private void categoryWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void txtThirdRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as txtSecondRate: one decimal point at most, and otherwise only digits and
            // control characters.
            if (e.KeyChar == '.')
            {
                if (txtThirdRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtMRP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every change to txtMRP, so typing "12" queries first for MRP "1" and
                // then for "12"; each lookup uses the item code, the MRP text and the firm.
                string Query = "select Rate_S,Rate_T from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Firm=@Firm";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // A matching row fills the second and third rates; no match blanks both boxes.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtSecondRate.Text = ds.Tables[0].Rows[0]["Rate_S"].ToString();
                    txtThirdRate.Text = ds.Tables[0].Rows[0]["Rate_T"].ToString();
                }
                else
                {
                    txtSecondRate.Text = "";
                    txtThirdRate.Text = "";
                }
            }
            catch (SqlException sqex)
            {
                // Errors are ignored and both rate boxes keep their values.
                sqex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripAlert_Click(object sender, EventArgs e)
        {
            // Nothing happens unless reorder is "True"; both timers are stopped before the query
            // and are not restarted in this handler.
            if (reorder == "True")
            {
                timer1.Stop();
                timer2.Stop();
                // The reorder level and FQOH are cast to float so they compare as numbers rather
                // than as text; there is no firm condition.
                string Query = "select Item_Code,Item_Description from APOS_PurchaseMaster where CAST(ReOrder_Level as Float)>CAST(FQOH as Float)";
                da = new SqlDataAdapter(Query, con);
                dt = new DataTable();
                da.Fill(dt);
                StringBuilder sb = new StringBuilder();
                foreach (DataRow dr in dt.Rows)
                {
                    foreach (DataColumn col in dt.Columns)
                    {
                        // Each row adds one line per column, as "Item_Code", a tab and the value,
                        // then the same for Item_Description, each followed by a blank line.
                        sb.Append(col.ColumnName.ToString() + "\t" + dr[col.ColumnName].ToString() + "\n\n");

                    }
                }
                // The warning is shown only when at least one item is below its reorder level.
                if (sb.ToString() != "")
                {
                    MessageBox.Show(sb.ToString(), "Reorder Level Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void txtBARCode_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into cmbDiscount is blocked, so a value can come only from its list.
            e.Handled = true;
        }

        private void cmbDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete does not raise KeyPress, so KeyDown is needed to block it, along with
            // Backspace, from erasing the selection.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbITYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // cmbITYPE uses the same pair of handlers as cmbDiscount to accept only list choices.
            e.Handled = true;
        }

        private void cmbITYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // cmbPOS and cmbSTCODE block typing too, with their KeyDown handlers below blocking
            // Delete and Backspace.
            e.Handled = true;
        }

        private void cmbSTCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same one-decimal-point rule as the other rate boxes.
            if (e.KeyChar == '.')
            {
                if (txtRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Tax, rate and active flag are read for the item under the chosen POS code within
                // the firm.
                string str3 = "select Tax,Rate,Active from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str3, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // con is opened before Fill, so Fill leaves it open and the next line closes it.
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();


                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    // The table is filled under the name "APOS_Item_Master" and is the only table
                    // in ds, so Tables[0] is the same table.
                    txtRate.Text = ds.Tables[0].Rows[0]["Rate"].ToString();
                    cmbSTCODE.Text = ds.Tables[0].Rows[0]["Tax"].ToString();
                    // Active is checked only for the exact value "Y"; any other value unchecks the
                    // box.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("Y"))
                    {
                        chkActive.Checked = true;
                    }
                    else
                    {
                        chkActive.Checked = false;
                    }
                }
                else
                {
                    // With no matching row the rate shows "0" and Active is unchecked, while
                    // cmbSTCODE keeps its text.
                    txtRate.Text = "0";
                    chkActive.Checked = false;
                }
            }
            catch (SqlException sqex)
            {
                // Unlike the other handlers, errors here show the full exception text to the user.
                MessageBox.Show(sqex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbSTCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void PRODUCTPIC_Click(object sender, EventArgs e)
        {
            // The picker offers JPEG, BMP or any file; the chosen file is loaded straight into
            // PRODUCTPIC.
            OpenFileDialog browser=new OpenFileDialog();
            browser.Filter = "jpeg|*.jpg|bmp|*.bmp|all files|*.*";
            if (browser.ShowDialog() == DialogResult.OK)
            {
                PRODUCTPIC.Image = Image.FromFile(browser.FileName);
            }
        }

        private void conv_photo()
        {
            if (PRODUCTPIC.Image != null)
            {
                // The image is re-encoded as JPEG into the field ms whatever format it was loaded
                // from.
                ms = new MemoryStream();
                PRODUCTPIC.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] photo_aray = new byte[ms.Length];
                // Save leaves the stream position at the end, so it is moved back to 0 before
                // reading all ms.Length bytes into the array.
                ms.Position = 0; ms.Read(photo_aray, 0, photo_aray.Length);
                cmd.Parameters.AddWithValue("@PRDIMAGE", photo_aray);
            }
            else
            {
                // With no picture the parameter is given type Image and DBNull, so the stored
                // image becomes NULL.
                cmd.Parameters.Add("@PRDIMAGE", SqlDbType.Image).Value = DBNull.Value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form when disposing is
            // true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
