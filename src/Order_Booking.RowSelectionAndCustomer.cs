/*
 * Handles the order grid's row actions and customer lookup for the Order_Booking form: moving the
 * selection one row at a time, a Yes/No/Cancel prompt that loads a row for editing or removes it,
 * filling customer fields as a phone or card value is typed, and per-key filters on input boxes.
 * ROWSELECTION branches on the form field type. Under "N" and "M" a Yes copies the current row
 * into the entry controls and a No removes it, while "C" only shows a refusal. A removal also
 * drops the free row linked to the item, then rebuilds subtotal, rounded net amount, discount,
 * VAT, tax and serial numbers from the rows left in the grid. All database access shares the
 * form's con, da, ds, dt and cmd fields, so each query replaces the adapter and data set the
 * previous one left there. Grid columns are read by fixed index: column 26 holds "Billed" or
 * "Free", and a free row's column 27 holds the code of the billed item it came with.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using Microsoft.Win32;
namespace POS
{
    public partial class Order_Booking : Form
    {
        /// <summary>
        /// Moves the selection one row up, but only while txtCode is enabled, the grid has rows and
        /// some row is selected; otherwise it does nothing. Any exception is caught and its text
        /// discarded, so nothing is shown to the user.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if (txtCode.Enabled == true && dataGridView1.RowCount > 0 && dataGridView1.SelectedRows.Count > 0)
                {
                    var totalRow = dataGridView1.Rows.Count;
                    // The start row is the row of the first selected cell; the SelectedRows check
                    // above only guards that something is selected.
                    var sIndex = (dataGridView1.SelectedCells[0] as DataGridViewCell).OwningRow.Index;
                    // On the first row there is nothing above, so the method returns with the
                    // selection unchanged: from index 3 it moves to 2, from index 0 it stays.
                    if (sIndex == 0) return;
                    var rows = dataGridView1.Rows;
                    // Selection is cleared first so that only the new row is left selected, not
                    // the old and new rows together.
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[sIndex - 1].Selected = true;
                    // The current cell is moved to column 0 of the same row, which keeps
                    // CurrentCell in step with the selection; ROWSELECTION reads
                    // CurrentCell.RowIndex, so without this it would act on the previously current
                    // row.
                    dataGridView1.CurrentCell = dataGridView1.Rows[sIndex - 1].Cells[0];
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection one row down under the same conditions as moveUp, and it also
        /// catches and discards any exception.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if (txtCode.Enabled == true && dataGridView1.RowCount > 0 && dataGridView1.SelectedRows.Count > 0)
                {
                    var totalRow = dataGridView1.Rows.Count;
                    var sIndex = (dataGridView1.SelectedCells[0] as DataGridViewCell).OwningRow.Index;
                    // On the last row (index Rows.Count - 1) it returns: with 5 rows, index 4
                    // stays and index 2 moves to 3.
                    if (sIndex == totalRow - 1) return;
                    var rows = dataGridView1.Rows;
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[sIndex + 1].Selected = true;
                    // Moving CurrentCell as well keeps ROWSELECTION, which reads the current cell,
                    // acting on the row just highlighted.
                    dataGridView1.CurrentCell = dataGridView1.Rows[sIndex + 1].Cells[0];
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Asks whether to modify or delete the grid row that holds the current cell, then carries
        /// out the answer: Yes loads the row into the entry controls, No removes it and rebuilds
        /// the totals, Cancel returns. Under "N" the removal is made only in the bound table, and
        /// under "M" the item's stored lines are also deleted from APOS_OrderBooking. "C" refuses,
        /// and any other type value does nothing. SQL and other exceptions are shown in a message
        /// box, and the finally block closes con in every case.
        /// </summary>
        private void ROWSELECTION()
            {
                try
                {
                    DialogResult dr;
                    if (type == "N")
                    {
                        dr = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // The row index is kept in the form field modindex rather than a
                            // local, so it stays set after this method returns.
                            modindex = dataGridView1.CurrentCell.RowIndex;
                            // Only rows whose column 26 reads "Billed" can be loaded for editing;
                            // a "Free" row, which comes with a billed item, gets the refusal
                            // below.
                            if (dataGridView1[26, modindex].Value.ToString().Equals("Billed"))
                            {
                                // txtCode is focused first and txtRate last, so after the fields
                                // are filled the focus sits in the rate box.
                                txtCode.Focus();
                                txtSNo.Text = dataGridView1[0, modindex].Value.ToString();
                                txtCode.Text = dataGridView1[1, modindex].Value.ToString();
                                txtDescription.Text = dataGridView1[2, modindex].Value.ToString();
                                txtRate.Focus();
                                txtRate.Text = dataGridView1[3, modindex].Value.ToString();
                                // Quantity is parsed as decimal. A value outside numericUpDown3's
                                // Minimum and Maximum makes the Value setter throw
                                // ArgumentOutOfRangeException, which the outer catch shows.
                                numericUpDown3.Value = Convert.ToDecimal(dataGridView1[4, modindex].Value.ToString());
                                txtDisc.Text = dataGridView1[14, modindex].Value.ToString();
                                // Column 36 is read through FormattedValue, so txtSP gets the text
                                // as the grid displays it, with the column's format applied, while
                                // the other boxes get the raw cell value.
                                txtSP.Text = dataGridView1[36, modindex].FormattedValue.ToString();
                                txtMRP.Text = dataGridView1[34, modindex].Value.ToString();
                                // crate decides which control has its whole text pre-selected: "Y"
                                // selects the rate, and any other value selects the quantity.
                                if (crate == "Y")
                                {
                                    txtRate.Select(0, txtRate.Text.Trim().ToString().Length);
                                }
                                else
                                {
                                    numericUpDown3.Select(0, numericUpDown3.Value.ToString().Length);
                                }
                            }
                            else
                            {
                                MessageBox.Show("You can't modify free item");

                            }

                        }
                        // Removal under "N" changes only the grid and its bound table; no database
                        // row is deleted here.
                        if (dr == DialogResult.No)
                        {
                            // remove row from grid
                            var s = 1;
                            var rowIndex = dataGridView1.CurrentCell.RowIndex;
                            // Here a free row is removed only together with the billed item that
                            // produced it, never on its own.
                            if (dataGridView1.Rows[rowIndex].Cells[26].Value.ToString().Equals("Billed"))
                            {
                                var itemCode = dataGridView1.Rows[rowIndex].Cells[1].Value.ToString();
                                var itemRate = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[3].Value.ToString());
                                var itemQty = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[4].Value.ToString());
                                var itemDiscount = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[14].Value.ToString());
                                var itemTax = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[15].Value.ToString());
                                var sTotal = Convert.ToDouble(txtSTotal.Text.Trim());
                                var Tdiscount = Convert.ToDouble(txtDiscount.Text.Trim());
                                var Ttax = Convert.ToDouble(txtTaxAmt.Text.Trim());
                                var Tvat = Convert.ToDouble(txtVAT.Text.Trim());
                                var tNamount = Convert.ToDouble(txtNAmount.Text.Trim());
                                // The nested queries below look for a discount scheme whose free
                                // item comes with this item code: first every scheme code for the
                                // selected POS, then each scheme's details, then the item codes it
                                // covers. Fill opens and closes con itself when it finds it
                                // closed, so this query needs no Open/Close around it.
                                string disstr = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code";
                                da = new SqlDataAdapter(disstr, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                ds = new DataSet();
                                dt = new DataTable();
                                da.Fill(dt);
                                DateTime currdate = DateTime.Now;
                                // foreach evaluates dt.AsEnumerable() once, so reassigning dt
                                // inside the loop does not change the rows this loop walks; the
                                // same holds for the inner loops.
                                foreach (DataRow row in dt.AsEnumerable())
                                {
                                    string qstr = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                    da = new SqlDataAdapter(qstr, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", row["Discount_Code"].ToString());
                                    ds = new DataSet();
                                    dt = new DataTable();
                                    da.Fill(dt);


                                    foreach (DataRow rw in dt.AsEnumerable())
                                    {
                                        // Only schemes whose Applicable_On is "ItemFixed" are
                                        // checked for a free item; other kinds are skipped.
                                        if (rw["Applicable_On"].ToString() == "ItemFixed")
                                        {
                                            string disstg = "select Code from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                            da = new SqlDataAdapter(disstg, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", row["Discount_Code"].ToString());
                                            ds = new DataSet();
                                            dt = new DataTable();
                                            da.Fill(dt);


                                            foreach (DataRow lrow in dt.AsEnumerable())
                                            {
                                                string distg = lrow["Code"].ToString();
                                                // A match means this scheme covers the billed item
                                                // being removed.
                                                if (distg == itemCode)
                                                {
                                                    string discstg = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code";
                                                    da = new SqlDataAdapter(discstg, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Code", distg);
                                                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", row["Discount_Code"].ToString());
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Discount_Master");
                                                    con.Close();
                                                    // Rows[0] exists because the Code and Discount_Code
                                                    // pair was just read from this same table; if
                                                    // several rows match, only the first is used.
                                                    DataRow rs = ds.Tables["APOS_Discount_Master"].Rows[0];
                                                    // billed, fqty and freeitem are form fields. When no
                                                    // scheme matches the item, they keep whatever values
                                                    // they held before this call, and the check after
                                                    // the loops reads those values.
                                                    billed = rs["Billed"].ToString();
                                                    fqty = rs["Free_Qty"].ToString();
                                                    freeitem = rs["Free_Item"].ToString();
                                                    // The free item's rate is copied into frate only
                                                    // when the item exists for this POS; otherwise frate
                                                    // keeps its earlier value.
                                                    string freestr = "Select Rate from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                                                    da = new SqlDataAdapter(freestr, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Item_Master");
                                                    con.Close();
                                                    if (ds.Tables[0].Rows.Count > 0)
                                                    {
                                                        DataRow drr = ds.Tables["APOS_Item_Master"].Rows[0];
                                                        frate = drr["Rate"].ToString();
                                                    }
                                                    // The result is stored under the table name
                                                    // APOS_Item_Master although the query reads
                                                    // APOS_PurchaseMaster; the code below reaches it
                                                    // through Tables[0] and by that name.
                                                    string freereq = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location";
                                                    da = new SqlDataAdapter(freereq, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Item_Master");
                                                    con.Close();
                                                    // The free item's stock is read only when it has a
                                                    // purchase record at defloc, as the row header's
                                                    // delete does.
                                                    if (ds.Tables[0].Rows.Count > 0)
                                                    {
                                                        DataRow dre = ds.Tables["APOS_Item_Master"].Rows[0];
                                                        iqoh = dre["QOH"].ToString();
                                                        ifqty = dre["Free_Qty"].ToString();
                                                        fdescription = dre["Item_Description"].ToString();
                                                    }



                                                }
                                            }
                                        }
                                    }
                                }
                                // A billed value of "0" or empty means the scheme gives no free
                                // item, so no free row is searched for.
                                if (!(billed == "0" || billed == ""))
                                {
                                    var rIndex = -1;
                                    // A free row belongs to this item when column 1 is freeitem,
                                    // column 26 is "Free" and column 27 is the billed item's code.
                                    // If several rows match, the last one found wins.
                                    foreach (DataGridViewRow drw in dataGridView1.Rows)
                                    {
                                        if (drw.Cells[1].Value.ToString().Equals(freeitem) && drw.Cells[26].Value.ToString().Equals("Free") && drw.Cells[27].Value.ToString().Equals(itemCode))
                                        {
                                            rIndex = drw.Index;
                                            code = dataGridView1[1, rIndex].Value.ToString();
                                            billtype = dataGridView1[26, rIndex].Value.ToString();
                                        }
                                    }
                                    // rIndex > -1 shows that the match came from the loop just
                                    // run, because code and billtype are form fields that can hold
                                    // values from earlier calls.
                                    if (code == freeitem && billtype == "Free" && rIndex > -1)
                                    {
                                        ((DataRowView)dataGridView1.Rows[rIndex].DataBoundItem).Delete();
                                    }
                                }

                                // The row is deleted from the table the grid is bound to: on a
                                // bound grid Mono's RemoveAt only drops a grid row.
                                ((DataRowView)dataGridView1.Rows[rowIndex].DataBoundItem).Delete();
                                double sum = 0.0;
                                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                                {
                                    sum += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value);
                                }
                                txtSTotal.Text = sum.ToString("0.00");
                                double amt, tamt;
                                amt = 0;
                                tamt = 0;
                                for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                {
                                    // Column 6 is summed as the amount before rounding.
                                    amt += Convert.ToDouble(dataGridView1.Rows[i].Cells[6].Value);

                                }
                                // values is the two-digit fractional part of amt as a number from
                                // 0 to 99: 125.37 splits into "125" and "37", giving 37. This
                                // relies on "0.00" producing '.' as the decimal separator in the
                                // current culture; otherwise Split returns one part and val[1]
                                // throws.
                                var val = amt.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                // valuetype and roundvalue set the rounding rule. With roundvalue
                                // 50 and amt 125.37, "Low" and "Both" floor to 125.00 with
                                // getroundvalue -0.37, and "High" keeps 125.37. With amt 125.62,
                                // "Low" keeps 125.62, and "Both" and "High" ceil to 126.00 with
                                // getroundvalue 0.38. Any other valuetype leaves amt unrounded.
                                if (valuetype == "Low")
                                {
                                    if (values < roundvalue)
                                    {
                                        tamt = Math.Floor(amt);
                                        // getroundvalue is the adjustment in currency units,
                                        // negative when rounding down; it is a form field and is
                                        // not written to any box here.
                                        getroundvalue = -values / 100;
                                    }
                                    else
                                    {
                                        tamt = amt;
                                        getroundvalue = 0;
                                    }
                                }
                                else if (valuetype == "Both")
                                {
                                    if (values < roundvalue)
                                    {
                                        tamt = Math.Floor(amt);
                                        getroundvalue = -values / 100;
                                    }
                                    else
                                    {
                                        tamt = Math.Ceiling(amt);
                                        getroundvalue = (100 - values) / 100;
                                    }
                                }
                                else if (valuetype == "High")
                                {
                                    if (values >= roundvalue)
                                    {
                                        tamt = Math.Ceiling(amt);
                                        getroundvalue = (100 - values) / 100;
                                    }
                                    else
                                    {
                                        tamt = amt;
                                        getroundvalue = 0;
                                    }
                                }
                                else
                                {
                                    tamt = amt;
                                    getroundvalue = 0;
                                }
                                // The net amount box shows the rounded figure, while the unrounded
                                // sum stays only in amt.
                                txtNAmount.Text = tamt.ToString("0.00");

                                double discount = 0;
                                for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                {

                                    discount += Convert.ToDouble(dataGridView1.Rows[i].Cells[16].Value);
                                }
                                // The literal '-' in the format shows the discount total as a
                                // deduction: a sum of 12.5 displays as "-12.50".
                                txtDiscount.Text = discount.ToString("-0.00");

                                double vatAmt = 0;
                                for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                {

                                    vatAmt += Convert.ToDouble(dataGridView1.Rows[i].Cells[17].Value);
                                }
                                txtVAT.Text = vatAmt.ToString("0.00");
                                double taxAmt = 0;
                                for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                {
                                    // Rows whose tax code in column 19 is "NT" add nothing, and
                                    // every other row adds its column 18 amount. taxcode1 is a
                                    // form field and is left holding the last row's code.
                                    taxcode1 = dataGridView1.Rows[i].Cells[19].Value.ToString();
                                    if (taxcode1 == "NT")
                                        taxAmt += 0;
                                    else
                                        taxAmt += Convert.ToDouble(dataGridView1.Rows[i].Cells[18].Value);
                                }
                                txtTaxAmt.Text = taxAmt.ToString("0.00");
                                // Serial numbers in column 0 are rewritten as 1, 2, 3 in grid
                                // order, and txtSNo ends one past the last: 3 rows left gives "4".
                                // With no rows the loop does not run.
                                for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                {
                                    dataGridView1.Rows[i].Cells[0].Value = s.ToString();
                                    s++;
                                    txtSNo.Text = s.ToString();
                                }
                                rowIndex = -1;
                                txtCode.Focus();
                            }
                            else
                            {
                                // Reached when the current row is a free row; nothing is removed
                                // and the totals stay as they were.
                                MessageBox.Show("You can't delete free Item");
                            }
                            // This runs after every No answer, whether or not a row was removed:
                            // the last row becomes selected and current, and the view scrolls one
                            // row further down when there are at least two rows.
                            if (dataGridView1.Rows.Count > 0)
                            {
                                var i = dataGridView1.Rows.Count - 1;
                                dataGridView1.Rows[i].Selected = true;
                                dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
                                if (dataGridView1.Rows.Count > 1)
                                {
                                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                                }
                            }
                            // With no rows the next serial number is 1; otherwise it is the
                            // highest value in column 0 plus one, which after the renumbering
                            // above is the row count plus one.
                            if (Convert.ToInt32(dataGridView1.RowCount.ToString()) == 0)
                            {
                                txtSNo.Text = "1";
                            }
                            else
                            {
                                // Convert.ToInt32 parses each column 0 value, so a non-numeric
                                // serial there throws and the message box shows it.
                                int sno = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value)) + 1;
                                txtSNo.Text = sno.ToString();
                            }
                        }
                        // Cancel returns at once, and the finally block still closes con.
                        if (dr == DialogResult.Cancel)
                            return;
                    }
                    // Same prompt as under "N" with two differences: Yes loads any row, free rows
                    // included, and No deletes the item's stored lines from APOS_OrderBooking
                    // before changing the grid.
                    if (type == "M")
                    {
                        dr = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            modindex = dataGridView1.CurrentCell.RowIndex;
                            txtCode.Focus();
                            txtSNo.Text = dataGridView1[0, modindex].Value.ToString();
                            txtCode.Text = dataGridView1[1, modindex].Value.ToString();
                            txtDescription.Text = dataGridView1[2, modindex].Value.ToString();
                            txtRate.Focus();
                            txtRate.Text = dataGridView1[3, modindex].Value.ToString();
                            // Here the quantity goes through Convert.ToInt32, which accepts only
                            // whole-number text; "2.5" throws FormatException and the message box
                            // shows it.
                            numericUpDown3.Value = Convert.ToInt32(dataGridView1[4, modindex].Value.ToString());
                            txtDisc.Text = dataGridView1[14, modindex].Value.ToString();
                            txtSP.Text = dataGridView1[36, modindex].FormattedValue.ToString();
                            txtMRP.Text = dataGridView1[34, modindex].Value.ToString();
                            if (crate == "Y")
                            {
                                txtRate.Select(0, txtRate.Text.Trim().ToString().Length);
                            }
                            else
                            {
                                numericUpDown3.Select(0, numericUpDown3.Value.ToString().Length);
                            }
                        }
                        if (dr == DialogResult.No)
                        {
                            // remove row from grid
                            var s = 1;
                            var rowIndex = dataGridView1.CurrentCell.RowIndex;
                            // The body runs once for each row in SelectedRows, and each pass
                            // deletes from the database and recomputes every total.
                            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                            {
                                if (dataGridView1.Rows[rowIndex].Cells[26].Value.ToString().Equals("Billed"))
                                {

                                    var itemCode = dataGridView1.Rows[rowIndex].Cells[1].Value.ToString();
                                    var itemDescription = dataGridView1.Rows[rowIndex].Cells[2].Value.ToString();
                                    var itemRate = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[3].Value.ToString());
                                    var itemQty = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[4].Value.ToString());
                                    var itemDiscount = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[14].Value.ToString());
                                    var itemTax = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells[15].Value.ToString());
                                    var sTotal = Convert.ToDouble(txtSTotal.Text.Trim());
                                    var Tdiscount = Convert.ToDouble(txtDiscount.Text.Trim());
                                    var Ttax = Convert.ToDouble(txtTaxAmt.Text.Trim());
                                    var Tvat = Convert.ToDouble(txtVAT.Text.Trim());
                                    var tNamount = Convert.ToDouble(txtNAmount.Text.Trim());
                                    // The delete matches item code, description, txtOrderNo and
                                    // the selected POS, so every stored line of this item on this
                                    // order is removed in one statement.
                                    string sqlstr = "delete from APOS_OrderBooking where Item_Code=@Item_Code and Item_Description=@Item_Description and Order_No=@Order_No and POS_Code=@POS_Code";
                                    cmd = new SqlCommand(sqlstr, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", itemCode);
                                    cmd.Parameters.AddWithValue("@Item_Description", itemDescription);
                                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    // SqlCommand does not open the connection itself, unlike the
                                    // adapter's Fill, so con is opened around ExecuteNonQuery; if
                                    // the command throws, the finally block closes it.
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    // The removal uses the selected row, while the checks above use
                                    // the current cell's row. The row is deleted from the table the
                                    // grid is bound to: on a bound grid Mono's RemoveAt only drops a
                                    // grid row. A free row that this item produced goes with it,
                                    // as in new mode.
                                    ((DataRowView)row.DataBoundItem).Delete();
                                    // ToList copies the matching rows first, so deleting bound
                                    // rows does not alter the collection being walked. Free rows
                                    // are matched here only by "Free" in column 26 and the parent
                                    // code in column 27, without the scheme lookup used under "N".
                                    foreach (DataGridViewRow fr in dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[26].Value.ToString().Equals("Free") && r.Cells[27].Value.ToString().Equals(itemCode)).ToList())
                                    {
                                        ((DataRowView)fr.DataBoundItem).Delete();
                                    }
                                    // Totals and serial numbers are rebuilt in the same way as
                                    // under "N", including the rounding by valuetype and
                                    // roundvalue worked through there.
                                    double sum = 0.0;
                                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        sum += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value);

                                    }
                                    txtSTotal.Text = sum.ToString("0.00");
                                    double amt, tamt;
                                    amt = 0;
                                    tamt = 0;
                                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        amt += Convert.ToDouble(dataGridView1.Rows[i].Cells[6].Value);

                                    }
                                    var val = amt.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (valuetype == "Low")
                                    {
                                        if (values < roundvalue)
                                        {
                                            tamt = Math.Floor(amt);
                                            getroundvalue = -values / 100;
                                        }
                                        else
                                        {
                                            tamt = amt;
                                            getroundvalue = 0;
                                        }
                                    }
                                    else if (valuetype == "Both")
                                    {
                                        if (values < roundvalue)
                                        {
                                            tamt = Math.Floor(amt);
                                            getroundvalue = -values / 100;
                                        }
                                        else
                                        {
                                            tamt = Math.Ceiling(amt);
                                            getroundvalue = (100 - values) / 100;
                                        }
                                    }
                                    else if (valuetype == "High")
                                    {
                                        if (values >= roundvalue)
                                        {
                                            tamt = Math.Ceiling(amt);
                                            getroundvalue = (100 - values) / 100;
                                        }
                                        else
                                        {
                                            tamt = amt;
                                            getroundvalue = 0;
                                        }
                                    }
                                    else
                                    {
                                        tamt = amt;
                                        getroundvalue = 0;
                                    }
                                    txtNAmount.Text = tamt.ToString("0.00");

                                    double discount = 0;
                                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                    {

                                        discount += Convert.ToDouble(dataGridView1.Rows[i].Cells[16].Value);
                                    }
                                    txtDiscount.Text = discount.ToString("-0.00");

                                    double vatAmt = 0;
                                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                    {

                                        vatAmt += Convert.ToDouble(dataGridView1.Rows[i].Cells[17].Value);
                                    }
                                    txtVAT.Text = vatAmt.ToString("0.00");
                                    double taxAmt = 0;
                                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        taxcode1 = dataGridView1.Rows[i].Cells[19].Value.ToString();
                                        if (taxcode1 == "NT")
                                            taxAmt += 0;
                                        else
                                            taxAmt += Convert.ToDouble(dataGridView1.Rows[i].Cells[18].Value);
                                    }
                                    txtTaxAmt.Text = taxAmt.ToString("0.00");
                                    for (var i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        dataGridView1.Rows[i].Cells[0].Value = s.ToString();
                                        s++;
                                        txtSNo.Text = s.ToString();
                                    }
                                    rowIndex = -1;
                                    txtCode.Focus();
                                }
                                else
                                {
                                    // Reached when the current cell's row is a free row; nothing
                                    // is deleted in this pass.
                                    MessageBox.Show("You can't delete free Item");
                                }
                            }
                            // As under "N", after any No answer the last row is selected and the
                            // next serial number is recomputed.
                            if (dataGridView1.Rows.Count > 0)
                            {
                                var i = dataGridView1.Rows.Count - 1;
                                dataGridView1.Rows[i].Selected = true;
                                dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
                                if (dataGridView1.Rows.Count > 1)
                                {
                                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                                }
                            }
                            if (Convert.ToInt32(dataGridView1.RowCount.ToString()) == 0)
                            {
                                txtSNo.Text = "1";
                            }
                            else
                            {
                                int sno = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value)) + 1;
                                txtSNo.Text = sno.ToString();
                            }
                        }
                        if (dr == DialogResult.Cancel)
                            return;
                    }
                    // Under type "C" neither editing nor removal is allowed, and no prompt is
                    // shown.
                    if (type == "C")
                    {
                        MessageBox.Show("You can't perform action because of order type");
                    }
                }
                catch (SqlException sqlEx)
                {
                    // The SQL error text is shown. The SqlException handler has to stay before the
                    // general Exception handler, or it could never be reached.
                    MessageBox.Show(sqlEx.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Runs after the shown exceptions too, so a query that fails between Open
                    // and Close does not leave the shared connection open.
                    con.Close();
                }
            }
            /// <summary>
            /// Fills the customer fields as txtCustPhoneNo changes. The text is looked up as a
            /// mobile number when searchcustid is "False" and as a card identifier
            /// (Cust_Identifier) otherwise. A value matching no customer clears name, address, card
            /// and city, reloads the title list and falls back to the POS's temporary customer
            /// code. Because it runs on every change, a number still being typed usually takes the
            /// not-found branch each time. Exceptions are caught and discarded without a message.
            /// </summary>
            private void txtCustPhoneNo_TextChanged(object sender, EventArgs e)
            {
                try
                {
                    // Blank or whitespace-only text sets only the temporary customer code for the
                    // selected POS, from the first row if there are several; the other customer
                    // fields are left as they are.
                    if (string.IsNullOrEmpty(txtCustPhoneNo.Text.Trim()))
                    {
                        string tcode = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(tcode, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                        }
                    }
                    else if (searchcustid == "False") //phone
                    {
                        // This first query only tests whether any customer has this mobile number;
                        // the full record is read by a second query.
                        con.Open();
                        var chkphone = "select Cust_MobileNo from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                        cmd = new SqlCommand(chkphone, con);
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtCustPhoneNo.Text.Trim());
                        SqlDataReader dr = cmd.ExecuteReader();
                        // f is true when the reader returned at least one row.
                        var f = (dr != null && dr.HasRows) ? true : false;
                        con.Close();
                        if (f)
                        {
                            string pstr = "select Cust_Code,Cust_Name,Cust_EmailId,Cust_Identifier,Cust_City from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                            da = new SqlDataAdapter(pstr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtCustPhoneNo.Text.Trim());
                            ds = new DataSet();

                            con.Open();
                            da.Fill(ds, "APOS_Customer");
                            con.Close();
                            // If several customers share the number, only the first one returned
                            // is used. The address box receives the Cust_EmailId column.
                            DataRow dr1 = ds.Tables["APOS_Customer"].Rows[0];
                            txtCustCode.Text = dr1["Cust_Code"].ToString();
                            txtCustName.Text = dr1["Cust_Name"].ToString();
                            txtAddress.Text = dr1["Cust_EmailId"].ToString();
                            txtCard.Text = dr1["Cust_Identifier"].ToString();
                            cmbCity.Text = dr1["Cust_City"].ToString();
                            txtCard.Text = dr1["Cust_Identifier"].ToString();
                        }
                        if (f == false)
                        {
                            // With no match, the title list is rebound from APOS_Title with
                            // nothing selected, then set to the default title if APOS_DefaultTitle
                            // has a row.
                            string tstr = "select Title from APOS_Title";
                            da = new SqlDataAdapter(tstr, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Title");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbTitle.DataSource = ds.Tables[0];
                                cmbTitle.ValueMember = "Title";
                                cmbTitle.SelectedIndex = -1;
                            }
                            string dfstr = "select Default_Title from APOS_DefaultTitle";
                            da = new SqlDataAdapter(dfstr, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_DefaultTitle");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow row = ds.Tables["APOS_DefaultTitle"].Rows[0];
                                cmbTitle.Text = row["Default_Title"].ToString();
                            }

                            // The previous customer's details are cleared so they do not stay
                            // beside a number that matches nobody.
                            txtCustName.Text = "";
                            txtAddress.Text = "";
                            txtCard.Text = "";
                            cmbCity.Text = "";
                            string tcode = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                            da = new SqlDataAdapter(tcode, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            // Fill opens con itself here, since the previous query closed it.
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                            }
                        }

                    }
                    else //card
                    {
                        // Same lookup as the phone branch, keyed on Cust_Identifier; a found card
                        // value is also written back into txtCard.
                        con.Open();
                        var chkcard = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                        cmd = new SqlCommand(chkcard, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCustPhoneNo.Text.Trim());
                        SqlDataReader dr = cmd.ExecuteReader();
                        var f = (dr != null && dr.HasRows) ? true : false;
                        con.Close();
                        if (f)
                        {
                            string pstr = "select Cust_Code,Cust_Name,Cust_EmailId,Cust_Identifier,Cust_City from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                            da = new SqlDataAdapter(pstr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtCustPhoneNo.Text.Trim());
                            ds = new DataSet();

                            con.Open();
                            da.Fill(ds, "APOS_Customer");
                            con.Close();
                            DataRow dr1 = ds.Tables["APOS_Customer"].Rows[0];
                            txtCustCode.Text = dr1["Cust_Code"].ToString();
                            txtCustName.Text = dr1["Cust_Name"].ToString();
                            txtAddress.Text = dr1["Cust_EmailId"].ToString();
                            txtCard.Text = dr1["Cust_Identifier"].ToString();
                            cmbCity.Text = dr1["Cust_City"].ToString();
                        }
                        if (f == false)
                        {
                            string tstr = "select Title from APOS_Title";
                            da = new SqlDataAdapter(tstr, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Title");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cmbTitle.DataSource = ds.Tables[0];
                                cmbTitle.ValueMember = "Title";
                                cmbTitle.SelectedIndex = -1;
                            }
                            string dfstr = "select Default_Title from APOS_DefaultTitle";
                            da = new SqlDataAdapter(dfstr, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_DefaultTitle");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow row = ds.Tables["APOS_DefaultTitle"].Rows[0];
                                cmbTitle.Text = row["Default_Title"].ToString();
                            }

                            txtCustName.Text = "";
                            txtAddress.Text = "";
                            txtCard.Text = "";
                            cmbCity.Text = "";
                            string tcode = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                            da = new SqlDataAdapter(tcode, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    // Errors are swallowed: the ToString result is discarded, so a failed lookup
                    // shows nothing and may leave the fields partly filled.
                    sqlEx.ToString();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            /// <summary>
            /// Accepts digits and control characters such as Backspace; any other typed character
            /// is dropped by setting Handled.
            /// </summary>
            private void txtCustPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))//if digit entered then pass
                {
                    e.Handled = true;
                }
            }
            /// <summary>
            /// Same digits-only filter for the credit limit box, so no decimal point can be typed.
            /// </summary>
            private void txtCrLimit_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (!char.IsControl(e.KeyChar)
     && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
            {
                // Allow only control characters (e.g. backspace), letters and whitespace.
                if (!char.IsLetter(e.KeyChar) &&
                    !char.IsControl(e.KeyChar) &&
                    !char.IsWhiteSpace(e.KeyChar))
                {
                    // Set this flag to notify the system not to process this key.
                    e.Handled = true;
                }
            }
            /// <summary>
            /// Digits and control characters only, so the total amount can be typed only as a whole
            /// number.
            /// </summary>
            private void txtTotalAmount_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))//if digit entered then pass
                {
                    e.Handled = true;
                }
            }
            /// <summary>
            /// When disctype is "Fixed", every key in txtDisc is marked handled; for any other
            /// value keys pass through.
            /// </summary>
            private void txtDisc_KeyDown(object sender, KeyEventArgs e)
            {
                if (disctype == "Fixed")
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            private void txtRate_TextChanged(object sender, EventArgs e)
            {
            }
            /// <summary>
            /// Allows digits, control characters and one decimal point: a '.' is dropped once the
            /// text already contains one, so "12.5" cannot become "12.5.". The point may be typed
            /// anywhere, including first.
            /// </summary>
            private void txtCreditCard_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == '.')
                {
                    if (txtCreditCard.Text.Contains(".") == true)
                    {
                        e.Handled = true;
                    }
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                    e.Handled = true;
            }
            /// <summary>
            /// Same one-decimal-point filter as txtCreditCard, here for the customer credit box.
            /// </summary>
            private void txtCustCredit_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == '.')
                {
                    if (txtCustCredit.Text.Contains(".") == true)
                    {
                        e.Handled = true;
                    }
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                    e.Handled = true;
            }
            /// <summary>
            /// Same one-decimal-point filter, here for the cheque amount.
            /// </summary>
            private void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == '.')
                {
                    if (txtCheque.Text.Contains(".") == true)
                    {
                        e.Handled = true;
                    }
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                    e.Handled = true;
            }
            
            /// <summary>
            /// Every typed character is dropped, so the settlement mode can be picked from the list
            /// but not typed.
            /// </summary>
            private void cmbSettMode_KeyPress(object sender, KeyPressEventArgs e)
            {
                e.Handled = true;
            }
            /// <summary>
            /// Only the Delete key is marked handled on the POS combo; other keys are left alone.
            /// </summary>
            private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }

            /// <summary>
            /// Every typed character is dropped, so this combo's value can only be picked from its
            /// list.
            /// </summary>
            private void cmbOOperation_KeyPress(object sender, KeyPressEventArgs e)
            {
                e.Handled = true;
            }
            /// <summary>
            /// Delete is marked handled, as for the other combos.
            /// </summary>
            private void cmbOOperation_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }
           
            /// <summary>
            /// Typed characters are dropped, so the value can only be picked from the list.
            /// </summary>
            private void cmbOBooking_KeyPress(object sender, KeyPressEventArgs e)
            {
                e.Handled = true;
            }
            /// <summary>
            /// Delete is marked handled here as well.
            /// </summary>
            private void cmbOBooking_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }

            /// <summary>
            /// When no equals 1, every typed character is dropped and the customer code cannot be
            /// changed by typing; otherwise typing is allowed.
            /// </summary>
            private void txtCustCode_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (no == 1)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }

            /// <summary>
            /// Delete is marked handled independently of the no check in KeyPress.
            /// </summary>
            private void txtCustCode_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }

            /// <summary>
            /// Only the Delete key is marked handled on the order number box.
            /// </summary>
            private void txtOrderNo_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }

            /// <summary>
            /// Only the Delete key is marked handled on the subtotal box, whose text ROWSELECTION
            /// rewrites.
            /// </summary>
            private void txtSTotal_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }

            /// <summary>
            /// Only the Delete key is marked handled on the discount total box, which ROWSELECTION
            /// fills as "-0.00".
            /// </summary>
            private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
            }
        }
    }
