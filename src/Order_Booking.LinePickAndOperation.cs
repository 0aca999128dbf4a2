/*
 * Handles picking a booked line from the order grid to edit or delete it, and switching the form
 * between new, modify and cancel operations. cmbOOperation_TextChanged resets the form and sets
 * the field type, which decides what a row-header click may do. In new mode, deleting a billed
 * line also finds and removes the free line its "ItemFixed" discount scheme added, using a chain
 * of discount-master lookups. In modify mode, a deleted line is also removed from
 * APOS_OrderBooking. After any delete, the subtotal, rounded net amount, discount, VAT, taxable
 * amount and serial numbers are rebuilt from the remaining rows. btnSave hides the row headers
 * that start these actions, and Modify and Delete show them again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class Order_Booking : Form
    {
        /// <summary>
        /// Runs when a row header is clicked, which is only possible while Modify or Delete has
        /// made the headers visible. The current cell's row is the target. A Yes/No/Cancel box
        /// picks the action: Yes loads the line into the entry fields, No deletes it, and Cancel
        /// leaves everything as it is. What each choice does depends on the form field type.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // New order: the lines exist only in the grid, so a delete touches no saved
                // booking rows. A deleted billed line must still take its scheme's free line with
                // it.
                if (type == "N")
                {
                    DialogResult result = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Yes means modify: the clicked line's values are copied into the entry fields
                    // for editing.
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The row index is kept in the form field modindex, so it outlives this
                        // handler while the line's values sit in the entry fields.
                        modindex = this.dataGridView1.CurrentCell.RowIndex;
                        // Column 26 holds the line type. Only "Billed" lines can be edited here.
                        // "Free" lines, which a discount scheme adds, are refused with a message.
                        if (dataGridView1[26, modindex].Value.ToString().Equals("Billed"))
                        {
                            txtCode.Focus();
                            this.txtSNo.Text = this.dataGridView1[0, modindex].Value.ToString();
                            this.txtCode.Text = this.dataGridView1[1, modindex].Value.ToString();
                            this.txtDescription.Text = this.dataGridView1[2, modindex].Value.ToString();
                            this.txtRate.Focus();
                            this.txtRate.Text = this.dataGridView1[3, modindex].Value.ToString();
                            // ToDecimal keeps fractional quantities. A value outside the control's
                            // Minimum and Maximum makes the Value setter throw
                            // ArgumentOutOfRangeException, which ends in the general catch.
                            this.numericUpDown3.Value = Convert.ToDecimal(this.dataGridView1[4, modindex].Value.ToString());
                            this.txtDisc.Text = this.dataGridView1[14, modindex].Value.ToString();
                            // Column 36 is read through FormattedValue, so txtSP gets the text as
                            // the grid displays it under that column's format. The other fields
                            // get the raw cell value.
                            this.txtSP.Text = this.dataGridView1[36, modindex].FormattedValue.ToString();
                            this.txtMRP.Text = this.dataGridView1[34, modindex].Value.ToString();

                            // When crate is "Y" the rate is editable, so its whole text is
                            // selected for overtyping. Otherwise focus goes to the quantity and as
                            // many characters as its value has digits are selected, e.g. two for
                            // 12.
                            if (crate == "Y")
                            {
                                this.txtRate.Select(0, this.txtRate.Text.Trim().ToString().Length);
                            }
                            else
                            {
                                this.numericUpDown3.Focus();
                                this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                            }
                        }
                        else
                        {

                            MessageBox.Show("You can't modify free item");
                        }
                    }
                    // No means delete. The local no starts the renumbering of serials at 1 after
                    // the line is gone.
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        int no = 1;
                        int rowindex = dataGridView1.CurrentCell.RowIndex;
                        // Only a billed line can be deleted directly. A free line goes only
                        // together with the billed line that produced it.
                        if (this.dataGridView1.Rows[rowindex].Cells[26].Value.ToString().Equals("Billed"))
                        {
                            string s = this.dataGridView1.Rows[rowindex].Cells[1].Value.ToString();
                            double rate = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[3].Value.ToString());
                            double qty = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[4].Value.ToString());
                            double disper = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[14].Value.ToString());
                            double disval = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[15].Value.ToString());
                            double stotal = Convert.ToDouble(this.txtSTotal.Text.Trim());
                            double discount = Convert.ToDouble(this.txtDiscount.Text.Trim());
                            double taxamt = Convert.ToDouble(this.txtTaxAmt.Text.Trim());
                            double vat = Convert.ToDouble(this.txtVAT.Text.Trim());
                            double namt = Convert.ToDouble(this.txtNAmount.Text.Trim());
                            // To find the free item tied to the deleted code s, every discount
                            // scheme of this POS is walked. Only "ItemFixed" schemes are kept, and
                            // within them the code lines that equal s.
                            string s1 = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code";
                            this.da = new SqlDataAdapter(s1, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                            this.ds = new DataSet();
                            this.dt = new DataTable();
                            // Fill opens and closes a closed connection by itself, so no Open or
                            // Close surrounds these calls. The Fill calls further down sit between
                            // an explicit Open and Close instead.
                            this.da.Fill(this.dt);
                            // foreach evaluates this.dt.AsEnumerable() once. The loop therefore
                            // keeps walking the list of discount codes even though the body
                            // replaces this.dt with new tables, and the same holds for the inner
                            // loops.
                            foreach (DataRow dr in this.dt.AsEnumerable())
                            {
                                string s2 = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                this.da = new SqlDataAdapter(s2, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Discount_Code", dr["Discount_Code"].ToString());
                                this.ds = new DataSet();
                                this.dt = new DataTable();
                                this.da.Fill(this.dt);
                                foreach (DataRow dr1 in dt.AsEnumerable())
                                {
                                    // Only "ItemFixed" schemes tie a free item to specific item
                                    // codes. Schemes with any other Applicable_On value are
                                    // skipped.
                                    if (dr1["Applicable_On"].ToString() == "ItemFixed")
                                    {
                                        string s3 = "select Code from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                        this.da = new SqlDataAdapter(s3, this.con);
                                        this.da.SelectCommand.Parameters.AddWithValue("@Discount_Code", dr["Discount_Code"].ToString());
                                        this.ds = new DataSet();
                                        this.dt = new DataTable();
                                        this.da.Fill(this.dt);
                                        foreach (DataRow dtrow in this.dt.AsEnumerable())
                                        {
                                            string code1 = dtrow["Code"].ToString();
                                            // On a match, the scheme's Billed, Free_Qty and
                                            // Free_Item values go into form fields, and the free
                                            // item's rate, stock and description are looked up. If
                                            // several schemes match, the last one processed wins.
                                            if (code1 == s)
                                            {
                                                string s4 = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code";
                                                this.da = new SqlDataAdapter(s4, this.con);
                                                this.da.SelectCommand.Parameters.AddWithValue("@Code", code1);
                                                this.da.SelectCommand.Parameters.AddWithValue("@Discount_Code", dr["Discount_Code"].ToString());
                                                this.ds = new DataSet();
                                                this.con.Open();
                                                this.da.Fill(this.ds, "APOS_Discount_Master");
                                                this.con.Close();
                                                // Rows[0] expects the scheme line that the code
                                                // query just returned. An empty result would throw
                                                // here and end in the general catch.
                                                DataRow dr2 = this.ds.Tables["APOS_Discount_Master"].Rows[0];
                                                billed = dr2["Billed"].ToString();
                                                fqty = dr2["Free_Qty"].ToString();
                                                freeitem = dr2["Free_Item"].ToString();
                                                string s5 = "Select Rate from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                                                this.da = new SqlDataAdapter(s5, this.con);
                                                this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                                                this.ds = new DataSet();
                                                this.con.Open();
                                                this.da.Fill(this.ds, "APOS_Item_Master");
                                                this.con.Close();
                                                // ds was just recreated, so Tables[0] is the table
                                                // filled above. frate is only updated when the free
                                                // item has a rate at this POS.
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    DataRow dr4 = this.ds.Tables["APOS_Item_Master"].Rows[0];
                                                    frate = dr4["Rate"].ToString();
                                                }

                                                string s6 = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location";
                                                this.da = new SqlDataAdapter(s6, this.con);
                                                this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                                // Stock is looked up per location. A null defloc is
                                                // sent as an empty string.
                                                this.da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                                                this.ds = new DataSet();
                                                this.con.Open();
                                                // The table name is only a key in the fresh DataSet.
                                                // Here it holds the purchase-master columns QOH,
                                                // Free_Qty and Item_Description.
                                                this.da.Fill(this.ds, "APOS_Item_Master");
                                                this.con.Close();
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    DataRow dr3 = this.ds.Tables["APOS_Item_Master"].Rows[0];
                                                    iqoh = dr3["QOH"].ToString();
                                                    ifqty = dr3["Free_Qty"].ToString();
                                                    fdescription = dr3["Item_Description"].ToString();
                                                }

                                            }
                                        }

                                    }
                                }
                            }
                            // billed is a form field that is assigned only when a matching scheme
                            // was found above. "0" or empty means there is no free line to remove.
                            if ((billed != "0") && (billed != ""))
                            {
                                int rown = -1;
                                // A free line belongs to this billed line when its code is the
                                // scheme's free item, its type is "Free" and column 27 holds the
                                // billed item's code. The loop keeps the last such row and copies
                                // its code and type into the form fields code and billtype.
                                foreach (DataGridViewRow dr2 in this.dataGridView1.Rows)
                                {
                                    if (dr2.Cells[1].Value.ToString().Equals(freeitem) && dr2.Cells[26].Value.ToString().Equals("Free") && dr2.Cells[27].Value.ToString().Equals(s))
                                    {
                                        rown = dr2.Index;
                                        code = dataGridView1[1, rown].Value.ToString();
                                        billtype = dataGridView1[26, rown].Value.ToString();
                                    }

                                }
                                // rown > -1 confirms that a row was found during this call, since
                                // code and billtype are form fields and can carry values from
                                // earlier calls.
                                if (code == freeitem && billtype == "Free" && rown > -1)
                                {
                                    ((DataRowView)dataGridView1.Rows[rown].DataBoundItem).Delete();
                                }
                            }
                            // The billed row is removed after its free row. All totals below are
                            // then recomputed from the rows that remain rather than adjusted by
                            // subtraction. The row is deleted from the table the grid is bound
                            // to: on a bound grid Mono's RemoveAt only drops a grid row.
                            ((DataRowView)dataGridView1.Rows[rowindex].DataBoundItem).Delete();

                            // Totals are rebuilt over the remaining rows: column 5 gives the
                            // subtotal, column 6 the gross that is rounded into the net amount, 16
                            // the discount, 17 the VAT and 18 the taxable amount.
                            double sum = 0;
                            double grand, sum1;
                            string[] test;
                            int j;

                            for (int a = 0; a < dataGridView1.Rows.Count; a++)
                            {
                                sum += Convert.ToDouble(dataGridView1.Rows[a].Cells[5].Value);
                            }
                            this.txtSTotal.Text = sum.ToString("0.00");

                            grand = 0;
                            sum1 = 0;

                            for (int b = 0; b < dataGridView1.Rows.Count; b++)
                            {
                                grand += Convert.ToDouble(dataGridView1.Rows[b].Cells[6].Value);
                            }

                            // The fractional part is taken as a whole number from the formatted
                            // text. For example, 123.45 formats to "123.45", so test[1] is "45"
                            // and values is 45. roundvalue is compared on this same 0 to 99 scale.
                            test = grand.ToString("0.00").Split('.');
                            values = Convert.ToDouble(test[1]);

                            // valuetype chooses the rounding. With roundvalue 50, a gross of
                            // 123.45 under Low or Both becomes 123.00 with getroundvalue -0.45. A
                            // gross of 123.60 under Both or High becomes 124.00 with +0.40, and
                            // under Low it stays 123.60 with 0. Any other valuetype keeps the
                            // gross unchanged.
                            if (valuetype == "Low")
                            {
                                if (values < Convert.ToDouble(roundvalue))
                                {
                                    sum1 = Math.Floor(grand);
                                    getroundvalue = -(values / 100);
                                }
                                else
                                {
                                    sum1 = grand;
                                    getroundvalue = 0;
                                }
                            }
                            else if (valuetype == "Both")
                            {
                                if (values < Convert.ToDouble(roundvalue))
                                {
                                    sum1 = Math.Floor(grand);
                                    getroundvalue = -(values / 100);
                                }
                                else
                                {
                                    sum1 = Math.Ceiling(grand);
                                    getroundvalue = (100 - values) / 100;
                                }
                            }
                            else if (valuetype == "High")
                            {
                                if (values >= Convert.ToDouble(roundvalue))
                                {
                                    sum1 = Math.Ceiling(grand);
                                    getroundvalue = (100 - values) / 100;
                                }
                                else
                                {
                                    sum1 = grand;
                                    getroundvalue = 0;
                                }
                            }
                            else
                            {
                                sum1 = grand;
                                getroundvalue = 0;
                            }

                            // The net amount shows the rounded figure, and the form field
                            // getroundvalue keeps the adjustment that was applied.
                            this.txtNAmount.Text = sum1.ToString("0.00");

                            double dis = 0;
                            for (int a1 = 0; a1 < dataGridView1.Rows.Count; a1++)
                            {
                                dis += Convert.ToDouble(dataGridView1.Rows[a1].Cells[16].Value);
                            }
                            // The "-0.00" custom format writes a literal minus before the sum, so
                            // a discount total of 12.5 shows as "-12.50".
                            this.txtDiscount.Text = dis.ToString("-0.00");

                            double totaltax = 0;
                            for (int a2 = 0; a2 < dataGridView1.Rows.Count; a2++)
                            {
                                totaltax += Convert.ToDouble(dataGridView1.Rows[a2].Cells[17].Value);
                            }
                            this.txtVAT.Text = totaltax.ToString("0.00");

                            double taxableamt = 0;
                            for (int a3 = 0; a3 < dataGridView1.Rows.Count; a3++)
                            {
                                // Lines whose tax code in column 19 is "NT" add nothing to the
                                // taxable amount. Every other line adds its column 18 value.
                                taxcode1 = dataGridView1.Rows[a3].Cells[19].Value.ToString();
                                if (taxcode1 == "NT")
                                {
                                    taxableamt += 0;
                                }
                                else
                                {
                                    taxableamt += Convert.ToDouble(dataGridView1.Rows[a3].Cells[18].Value);
                                }
                            }
                            this.txtTaxAmt.Text = taxableamt.ToString("0.00");

                            // Column 0 is rewritten 1, 2, 3 in grid order, closing the gap left by
                            // the deleted lines. txtSNo ends one past the last serial, e.g. three
                            // rows leave it at "4".
                            for (j = 0; j < dataGridView1.Rows.Count; j++)
                            {
                                dataGridView1.Rows[j].Cells[0].Value = no.ToString();
                                no++;
                                this.txtSNo.Text = no.ToString();
                            }
                            rowindex = -1;
                            this.txtCode.Focus();
                        }
                        else
                        {
                            MessageBox.Show("You can't delete free Item");
                        }


                        //now set grid on last entered value if grid is not empty
                        if (dataGridView1.Rows.Count > 0)
                        {
                            int rowindex1 = dataGridView1.Rows.Count - 1;
                            dataGridView1.Rows[rowindex1].Selected = true;
                            dataGridView1.CurrentCell = dataGridView1.Rows[rowindex1].Cells[0];
                            //now display result accordingly
                            if (dataGridView1.Rows.Count > 1)
                            {
                                // The view is shifted one row down from its current top. With a
                                // single row there is nothing to shift, hence the count check.
                                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }
                        //end of now set grid on last entered value if grid is not empty

                        if (Convert.ToInt32(dataGridView1.RowCount.ToString()) == 0)
                        {
                            // An empty grid restarts serial numbering at 1.
                            this.txtSNo.Text = "1";
                        }
                        else
                        {
                            // The next serial is one past the highest value in column 0, e.g.
                            // serials 1, 2, 3 give "4". Every column 0 cell must convert to an
                            // integer.
                            int maxvalue = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                            maxvalue += 1;
                            this.txtSNo.Text = maxvalue.ToString(); ;
                        }

                    }
                    // Cancel returns without touching the grid. The finally block still runs.
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Modify mode: the grid holds a saved order, so a deleted line is also removed
                // from APOS_OrderBooking in the database.
                if (type == "M")
                {
                    DialogResult result = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // No Billed check guards editing in this mode, so free lines can also be
                        // loaded into the entry fields.
                        modindex = this.dataGridView1.CurrentCell.RowIndex;
                        txtCode.Focus();
                        this.txtSNo.Text = this.dataGridView1[0, modindex].Value.ToString();
                        this.txtCode.Text = this.dataGridView1[1, modindex].Value.ToString();
                        this.txtDescription.Text = this.dataGridView1[2, modindex].Value.ToString();
                        this.txtRate.Focus();
                        this.txtRate.Text = this.dataGridView1[3, modindex].Value.ToString();
                        // Convert.ToInt32 needs whole-number text in column 4. Text such as "2.5"
                        // throws FormatException and ends in the general catch.
                        this.numericUpDown3.Value = Convert.ToInt32(this.dataGridView1[4, modindex].Value.ToString());
                        this.txtDisc.Text = this.dataGridView1[14, modindex].Value.ToString();
                        this.txtSP.Text = this.dataGridView1[36, modindex].FormattedValue.ToString();
                        this.txtMRP.Text = this.dataGridView1[34, modindex].Value.ToString();
                        if (crate == "Y")
                        {
                            this.txtRate.Select(0, this.txtRate.Text.Trim().ToString().Length);
                        }
                        else
                        {
                            this.numericUpDown3.Select(0, this.numericUpDown3.Value.ToString().Length);
                        }
                    }
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        int no = 1;
                        int rowindex = dataGridView1.CurrentCell.RowIndex;
                        if (this.dataGridView1.Rows[rowindex].Cells[26].Value.ToString().Equals("Billed"))
                        {
                            string s = this.dataGridView1.Rows[rowindex].Cells[1].Value.ToString();
                            // The description is kept so that the saved row can be matched on both
                            // code and description.
                            string s1 = this.dataGridView1.Rows[rowindex].Cells[2].Value.ToString();
                            double rate = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[3].Value.ToString());
                            double qty = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[4].Value.ToString());
                            double disper = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[14].Value.ToString());
                            double disval = Convert.ToDouble(this.dataGridView1.Rows[rowindex].Cells[15].Value.ToString());
                            double stotal = Convert.ToDouble(this.txtSTotal.Text.Trim());
                            double discount = Convert.ToDouble(this.txtDiscount.Text.Trim());
                            double taxamt = Convert.ToDouble(this.txtTaxAmt.Text.Trim());
                            double vat = Convert.ToDouble(this.txtVAT.Text.Trim());
                            double namt = Convert.ToDouble(this.txtNAmount.Text.Trim());
                            // The saved line is matched by item code, description, order number
                            // and POS code, and every saved row with those values is removed. The
                            // database delete runs before the grid change, so if it fails the grid
                            // is left as it was.
                            string s7 = "delete from APOS_OrderBooking where Item_Code=@Item_Code and Item_Description=@Item_Description and Order_No=@Order_No and POS_Code=@POS_Code";
                            cmd = new SqlCommand(s7, con);
                            cmd.Parameters.AddWithValue("@Item_Code", s);
                            cmd.Parameters.AddWithValue("@Item_Description", s1);
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The row is deleted from the table the grid is bound to: on a bound
                            // grid Mono's RemoveAt only drops a grid row. A free row that this item
                            // produced (type "Free", column 27 holding its code) goes with it, as in
                            // new mode.
                            ((DataRowView)dataGridView1.Rows[rowindex].DataBoundItem).Delete();
                            // ToList takes a snapshot of the matching free rows first. Deleting
                            // bound rows changes dataGridView1.Rows, which must not change while
                            // it is being enumerated.
                            foreach (DataGridViewRow fr in dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[26].Value.ToString().Equals("Free") && r.Cells[27].Value.ToString().Equals(s)).ToList())
                            {
                                ((DataRowView)fr.DataBoundItem).Delete();
                            }
                            // The totals are rebuilt from the remaining rows exactly as in new
                            // mode, over the same columns.
                            double sum = 0;
                            double grand, sum1;
                            string[] test;
                            int j;

                            for (int a = 0; a < dataGridView1.Rows.Count; a++)
                            {
                                sum += Convert.ToDouble(dataGridView1.Rows[a].Cells[5].Value);
                            }
                            this.txtSTotal.Text = sum.ToString("0.00");

                            grand = 0;
                            sum1 = 0;

                            for (int b = 0; b < dataGridView1.Rows.Count; b++)
                            {
                                grand += Convert.ToDouble(dataGridView1.Rows[b].Cells[6].Value);
                            }

                            // The rounding rule is the same as in new mode. For example, a gross
                            // of 99.70 with valuetype Both and roundvalue 50 gives values 70, a
                            // net amount of 100.00 and getroundvalue 0.30.
                            test = grand.ToString("0.00").Split('.');
                            values = Convert.ToDouble(test[1]);

                            if (valuetype == "Low")
                            {
                                if (values < Convert.ToDouble(roundvalue))
                                {
                                    sum1 = Math.Floor(grand);
                                    getroundvalue = -(values / 100);
                                }
                                else
                                {
                                    sum1 = grand;
                                    getroundvalue = 0;
                                }
                            }
                            else if (valuetype == "Both")
                            {
                                if (values < Convert.ToDouble(roundvalue))
                                {
                                    sum1 = Math.Floor(grand);
                                    getroundvalue = -(values / 100);
                                }
                                else
                                {
                                    sum1 = Math.Ceiling(grand);
                                    getroundvalue = (100 - values) / 100;
                                }
                            }
                            else if (valuetype == "High")
                            {
                                if (values >= Convert.ToDouble(roundvalue))
                                {
                                    sum1 = Math.Ceiling(grand);
                                    getroundvalue = (100 - values) / 100;
                                }
                                else
                                {
                                    sum1 = grand;
                                    getroundvalue = 0;
                                }
                            }
                            else
                            {
                                sum1 = grand;
                                getroundvalue = 0;
                            }
                            this.txtNAmount.Text = sum1.ToString("0.00");

                            double dis = 0;
                            for (int a1 = 0; a1 < dataGridView1.Rows.Count; a1++)
                            {
                                dis += Convert.ToDouble(dataGridView1.Rows[a1].Cells[16].Value);
                            }
                            this.txtDiscount.Text = dis.ToString("-0.00");

                            double totaltax = 0;
                            for (int a2 = 0; a2 < dataGridView1.Rows.Count; a2++)
                            {
                                totaltax += Convert.ToDouble(dataGridView1.Rows[a2].Cells[17].Value);
                            }
                            this.txtVAT.Text = totaltax.ToString("0.00");

                            double taxableamt = 0;
                            for (int a3 = 0; a3 < dataGridView1.Rows.Count; a3++)
                            {
                                taxcode1 = dataGridView1.Rows[a3].Cells[19].Value.ToString();
                                if (taxcode1 == "NT")
                                {
                                    taxableamt += 0;
                                }
                                else
                                {
                                    taxableamt += Convert.ToDouble(dataGridView1.Rows[a3].Cells[18].Value);
                                }
                            }
                            this.txtTaxAmt.Text = taxableamt.ToString("0.00");

                            // Serials are renumbered from 1 over the remaining rows, and txtSNo is
                            // left one past the last.
                            for (j = 0; j < dataGridView1.Rows.Count; j++)
                            {
                                dataGridView1.Rows[j].Cells[0].Value = no.ToString();
                                no++;
                                this.txtSNo.Text = no.ToString();
                            }
                            rowindex = -1;
                            this.txtCode.Focus();
                        }
                        else
                        {
                            MessageBox.Show("You can't delete free Item");
                        }

                        //now set grid on last entered value if grid is not empty
                        if (dataGridView1.Rows.Count > 0)
                        {
                            int rowindex1 = dataGridView1.Rows.Count - 1;
                            dataGridView1.Rows[rowindex1].Selected = true;
                            dataGridView1.CurrentCell = dataGridView1.Rows[rowindex1].Cells[0];
                            //now display result accordingly
                            if (dataGridView1.Rows.Count > 1)
                            {
                                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }
                        //end of now set grid on last entered value if grid is not empty

                        if (Convert.ToInt32(dataGridView1.RowCount.ToString()) == 0)
                        {
                            this.txtSNo.Text = "1";
                        }
                        else
                        {
                            // The next serial is the highest column 0 value plus one, with the
                            // same integer requirement as in new mode.
                            int maxvalue = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                            maxvalue += 1;
                            this.txtSNo.Text = maxvalue.ToString();
                        }
                    }
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // Cancel mode: lines of an order being cancelled can be neither edited nor
                // deleted.
                if (type == "C")
                {
                    MessageBox.Show("You can't perform action because of order type");
                }
            }
            catch (SqlException ex)
            {
                // Errors are caught and shown to the user, so a failed lookup or conversion ends
                // the action with a message.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on an already-closed connection does nothing. So every path, including
                // Cancel's return and caught errors, ends with the connection closed.
                con.Close();
            }
        }


        /// <summary>
        /// Finishes line entry. Hiding the row headers and the serial column removes the header
        /// click that edits or deletes lines, btnSaveOrder becomes usable, and focus moves to the
        /// advance amount.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Columns[0].Visible = false;
            btnSaveOrder.Enabled = true;
            txtAdvanceAmt.Focus();
        }

        /// <summary>
        /// Modify and Delete both only expose the row headers and the serial column. The action
        /// itself is chosen later, in the Yes/No box of the header-click handler.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            dataGridView1.RowHeadersVisible = true;
            dataGridView1.Columns[0].Visible = true;
            MessageBox.Show("Please Select Row which you want to Modify");
        }

        /// <summary>
        /// This differs from Modify only in its prompt text.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            dataGridView1.RowHeadersVisible = true;
            dataGridView1.Columns[0].Visible = true;
            MessageBox.Show("Please Select Row which you want to Delete");
        }

        /// <summary>
        /// Runs whenever the operation combo's text changes. Each of the three recognised texts
        /// sets the form field type read by the row-header handler and resets the form. Any other
        /// text changes nothing.
        /// </summary>
        private void cmbOOperation_TextChanged(object sender, EventArgs e)
        {
            if (cmbOOperation.Text == "N-New")
            {
                // A new order is not picked from the list of existing orders, so that combo is
                // disabled.
                cmbOBooking.Enabled = false;
                this.type = "N";
                this.txtSNo.Text = "1";
                this.txtOrderNo.Text = "";
                this.txtSTotal.Text = "";
                this.txtDiscount.Text = "";
                this.txtNAmount.Text = "";
                this.txtVAT.Text = "";
                this.txtTaxAmt.Text = "";
                this.txtOtherTax.Text = "";
                txtCustCode.Text = "";
                txtCustName.Text = "";
                txtCustPhoneNo.Text = "";
                txtAddress.Text = "";
                txtCard.Text = "";
                txtAdvanceAmt.Text = "";
                txtDiscount1.Text = "";
                txtTotalAmount.Text = "";
                txtDMsg.Text = "";
                txtBInst.Text = "";
                cmbCity.Text = "";
                PRODUCTPIC.Image = null;
                txtRemark.Text = "";
                // DateTime.Today carries a zero time, so the two date pickers get today's date and
                // the two time pickers get midnight.
                dateTimePicker2.Text = DateTime.Today.ToShortDateString();
                dateTimePicker3.Text = DateTime.Today.ToShortDateString();
                dateTimePicker1.Text = DateTime.Today.ToShortTimeString();
                dateTimePicker4.Text = DateTime.Today.ToShortTimeString();
                // The grid is unbound before Rows.Clear, because clearing the rows of a data-bound
                // grid throws InvalidOperationException.
                dataGridView1.DataSource = null;
                dataGridView1.Rows.Clear();
                cmbOBooking.Text = "";
                // Reads this POS's customer-code numbering: Ref_Auto says whether codes are
                // generated, and Prefix goes in front of the number.
                string s = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@Transaction_Location";
                this.da = new SqlDataAdapter(s, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                con.Open();
                this.da.Fill(this.ds, "APOS_Transaction_Type");
                con.Close();
                DataRow dr;
                // this.no is a form field, separate from the local no in the row-header handler.
                // It and refno are assigned only when a row exists, and otherwise keep their
                // earlier values.
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    dr = this.ds.Tables["APOS_Transaction_Type"].Rows[0];
                    this.no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                    this.refno = dr["Prefix"].ToString();
                }
                // With Ref_Auto 1, the code shown is the prefix followed by the highest
                // Reference_No, e.g. prefix "C" and 105 give "C105", while custcode keeps the bare
                // number. MAX over no rows returns NULL, which reads as an empty string and
                // prompts the user instead.
                if (no == 1)
                {
                    string s1 = "select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@Transaction_Location";
                    this.cmd = new SqlCommand(s1, this.con);
                    this.cmd.Parameters.AddWithValue("@Transaction_Location", this.cmbPOS.Text.Trim());
                    con.Open();
                    SqlDataReader dr1 = cmd.ExecuteReader();
                    if (dr1.Read())
                    {
                        string refno1 = dr1[0].ToString();
                        if (refno1 == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            custcode = refno1;
                            this.txtCustCode.Text = refno + refno1;
                        }
                    }
                    this.con.Close();
                }
                else
                {
                    // Without automatic numbering the code is only trimmed. It was cleared above,
                    // so it is left empty for manual entry.
                    txtCustCode.Text = txtCustCode.Text.Trim();
                }
            }

            // Modify clears the form and loads the pending orders into cmbOBooking for the user to
            // choose from.
            if (cmbOOperation.Text == "M-Modify")
            {
                cmbOBooking.Enabled = true;
                this.type = "M";
                this.txtSNo.Text = "1";
                this.txtOrderNo.Text = "";
                this.txtSTotal.Text = "";
                this.txtDiscount.Text = "";
                this.txtNAmount.Text = "";
                this.txtVAT.Text = "";
                this.txtTaxAmt.Text = "";
                this.txtOtherTax.Text = "";
                txtAdvanceAmt.Text = "";
                txtDiscount1.Text = "";
                txtTotalAmount.Text = "";
                txtDMsg.Text = "";
                txtBInst.Text = "";
                PRODUCTPIC.Image = null;
                dateTimePicker2.Text = DateTime.Today.ToShortDateString();
                dateTimePicker3.Text = DateTime.Today.ToShortDateString();
                dateTimePicker1.Text = DateTime.Today.ToShortTimeString();
                dateTimePicker4.Text = DateTime.Today.ToShortTimeString();
                // Only orders with status 'P' for this POS, order type and session are listed.
                // Ordering by length and then by text puts numeric order numbers in numeric order:
                // "2", "10", "9" come out as "2", "9", "10".
                string s = "select Order_No  from APOS_OrderPrint where POS_Code=@POS_Code and Order_Status='P' and Order_Type=@Order_Type and Session=@Session order by len(Order_No),Order_No";
                this.da = new SqlDataAdapter(s, con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Order_Type", this.cmbOType.Text.Trim());
                // A null session is sent as an empty string, so it matches only orders whose
                // Session is empty.
                this.da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                // The combo is rebound only when orders exist, and with none its earlier data
                // source stays. SelectedIndex -1 leaves no order chosen right after binding.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbOBooking.DataSource = ds.Tables[0];
                    this.cmbOBooking.DisplayMember = "Order_No";
                    this.cmbOBooking.SelectedIndex = -1;
                }
                cmbOBooking.Text = "";
                txtOrderNo.Text = "";
                txtSTotal.Text = "";
                txtDiscount.Text = "";
                txtTaxAmt.Text = "";
                txtVAT.Text = "";
                txtOtherTax.Text = "";
                txtNAmount.Text = "";
                txtCustCode.Text = "";
                txtCustName.Text = "";
                txtCustPhoneNo.Text = "";
                txtAddress.Text = "";
                cmbCity.Text = "";
                txtRemark.Text = "";
                txtCard.Text = "";
                txtAdvanceAmt.Text = "";
                // The grid is unbound before its rows are cleared, for the same reason as in new
                // mode.
                this.dataGridView1.DataSource = null;
                this.dataGridView1.Rows.Clear();
                this.cmbOBooking.Text = "";
                txtDMsg.Text = "";
                txtBInst.Text = "";
            }

            // Cancel prepares the same pending-order list as Modify, but the row-header handler
            // refuses any line edits in this mode.
            if (cmbOOperation.Text == "C-Cancel")
            {
                cmbOBooking.Enabled = true;
                this.type = "C";
                this.txtSNo.Text = "1";
                this.txtOrderNo.Text = "";
                this.txtSTotal.Text = "";
                this.txtDiscount.Text = "";
                this.txtNAmount.Text = "";
                this.txtVAT.Text = "";
                this.txtTaxAmt.Text = "";
                this.txtOtherTax.Text = "";
                txtCustCode.Text = "";
                txtCustName.Text = "";
                txtCustPhoneNo.Text = "";
                txtAddress.Text = "";
                txtCard.Text = "";
                txtAdvanceAmt.Text = "";
                txtDiscount1.Text = "";
                txtTotalAmount.Text = "";
                txtDMsg.Text = "";
                txtBInst.Text = "";
                PRODUCTPIC.Image = null;
                dateTimePicker2.Text = DateTime.Today.ToShortDateString();
                dateTimePicker3.Text = DateTime.Today.ToShortDateString();
                dateTimePicker1.Text = DateTime.Today.ToShortTimeString();
                dateTimePicker4.Text = DateTime.Today.ToShortTimeString();
                string s = "select Order_No from APOS_OrderPrint where POS_Code=@POS_Code and Order_Status='P' and Order_Type=@Order_Type and Session=@Session order by len(Order_No),Order_No";
                this.da = new SqlDataAdapter(s, con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Order_Type", this.cmbOType.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbOBooking.DataSource = ds.Tables[0];
                    this.cmbOBooking.DisplayMember = "Order_No";
                    this.cmbOBooking.SelectedIndex = -1;
                }
                cmbOBooking.Text = "";
                txtOrderNo.Text = "";
                txtSTotal.Text = "";
                txtDiscount.Text = "";
                txtTaxAmt.Text = "";
                txtVAT.Text = "";
                txtOtherTax.Text = "";
                txtNAmount.Text = "";
                txtCustCode.Text = "";
                txtCustName.Text = "";
                txtCustPhoneNo.Text = "";
                txtAddress.Text = "";
                txtCard.Text = "";
                txtDMsg.Text = "";
                txtBInst.Text = "";
                this.dataGridView1.DataSource = null;
                this.dataGridView1.Rows.Clear();
                this.dataGridView1.DataSource = null;
                this.dataGridView1.Rows.Clear();
                cmbOBooking.Text = "";
            }
        }
    }
}
