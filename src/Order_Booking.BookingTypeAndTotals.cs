/*
 * Recalls a pending booked order into the entry form and keeps the form's total and payment boxes
 * in step with what the user types. Choosing an order number reads its pending lines into the grid
 * and works out the next serial number. It then sums the subtotal, net, discount, VAT, taxable and
 * non-taxable amounts from fixed grid column positions, rounds the net amount by the form's
 * rounding settings, and fills the order header and customer fields from two more queries. The
 * item-code handler checks the typed text against the item master, and the key-press handlers
 * either lock the computed boxes or limit the numeric ones to certain keys. The advance, discount
 * and total boxes depend on each other through their change handlers, and the New button resets
 * all of it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace POS
{
    public partial class Order_Booking : Form
    {
        #region Events

        /// <summary>
        /// Reloads the chosen order. The Order_Status='P' filter brings in only pending lines.
        /// Ordering by len(S_No) and then S_No keeps text serials in numeric order, so "10" comes
        /// after "9" instead of after "1".
        /// </summary>
        private void cmbOBooking_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The item entry boxes are cleared before loading, so nothing typed for the
                // previous order stays in them.
                txtSNo.Text = "";
                txtCode.Text = "";
                txtDescription.Text = "";
                txtRate.Text = "0";
                numericUpDown3.Value = 1;
                txtDisc.Text = "0";
                PRODUCTPIC.Image = null;
                // mdate falls back to date here and is replaced by the stored order Date only if a
                // header row is found below.
                mdate = date;
                string s = "select S_No,Item_Code,Item_Description,Rate,Quantity,SubTotal,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Type,FreeWith,Tax_Code,Item_Rate,VT,VT_Value,ST,ST_Value,MRP,Sale_Person,SCommPer,SCommAmt from APOS_OrderBooking where POS_Code=@POS_Code and Order_No=@Order_No and Order_Status='P' and Session=@Session and Firm=@Firm order by len(S_No),S_No ";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Order_No", cmbOBooking.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                // Fill opens and closes the connection itself when it is closed, so this first
                // query needs no explicit Open.
                da.Fill(dt);

                // With auto-generation off, only the grid columns mapped below by index show data.
                // These indices must match the designer layout, because every total below reads
                // cells by the same positions: 5 SubTotal, 6 NetAmount, 16 Discount, 17 VAT, 18
                // Taxable_Amt, 19 Tax_Code and 28 NonTax_Amt.
                dataGridView1.AutoGenerateColumns = false;


                dataGridView1.Columns[0].Name = "S_No";
                dataGridView1.Columns[0].DataPropertyName = "S_No";
                dataGridView1.Columns[1].Name = "Item_Code";
                dataGridView1.Columns[1].DataPropertyName = "Item_Code";
                dataGridView1.Columns[2].Name = "Item_Description";
                dataGridView1.Columns[2].DataPropertyName = "Item_Description";
                dataGridView1.Columns[3].Name = "Rate";
                dataGridView1.Columns[3].DataPropertyName = "Rate";
                dataGridView1.Columns[4].Name = "Quantity";
                dataGridView1.Columns[4].DataPropertyName = "Quantity";
                dataGridView1.Columns[5].Name = "SubTotal";
                dataGridView1.Columns[5].DataPropertyName = "SubTotal";
                dataGridView1.Columns[6].Name = "NetAmount";
                dataGridView1.Columns[6].DataPropertyName = "NetAmount";

                dataGridView1.Columns[14].Name = "Discount_Percentage";
                dataGridView1.Columns[14].DataPropertyName = "Discount_Percentage";
                dataGridView1.Columns[15].Name = "VAT_Percentage";
                dataGridView1.Columns[15].DataPropertyName = "VAT_Percentage";
                dataGridView1.Columns[16].Name = "Discount";
                dataGridView1.Columns[16].DataPropertyName = "Discount";
                dataGridView1.Columns[17].Name = "VAT";
                dataGridView1.Columns[17].DataPropertyName = "VAT";
                dataGridView1.Columns[18].Name = "Taxable_Amt";
                dataGridView1.Columns[18].DataPropertyName = "Taxable_Amt";
                dataGridView1.Columns[19].Name = "Tax_Code";
                dataGridView1.Columns[19].DataPropertyName = "Tax_Code";

                dataGridView1.Columns[26].Name = "Type";
                dataGridView1.Columns[26].DataPropertyName = "Type";
                dataGridView1.Columns[27].Name = "FreeWith";
                dataGridView1.Columns[27].DataPropertyName = "FreeWith";
                dataGridView1.Columns[28].Name = "NonTax_Amt";
                dataGridView1.Columns[28].DataPropertyName = "NonTax_Amt";
                dataGridView1.Columns[29].Name = "Item_Rate";
                dataGridView1.Columns[29].DataPropertyName = "Item_Rate";
                dataGridView1.Columns[30].Name = "VT";
                dataGridView1.Columns[30].DataPropertyName = "VT";
                dataGridView1.Columns[31].Name = "VT_Value";
                dataGridView1.Columns[31].DataPropertyName = "VT_Value";
                dataGridView1.Columns[32].Name = "ST";
                dataGridView1.Columns[32].DataPropertyName = "ST";
                dataGridView1.Columns[33].Name = "ST_Value";
                dataGridView1.Columns[33].DataPropertyName = "ST_Value";
                dataGridView1.Columns[34].Name = "MRP";
                dataGridView1.Columns[34].DataPropertyName = "MRP";
                dataGridView1.Columns[36].Name = "Sale_Person";
                dataGridView1.Columns[36].DataPropertyName = "Sale_Person";
                dataGridView1.Columns[37].Name = "SCommPer";
                dataGridView1.Columns[37].DataPropertyName = "SCommPer";
                dataGridView1.Columns[38].Name = "SCommAmt";
                dataGridView1.Columns[38].DataPropertyName = "SCommAmt";
                dataGridView1.DataSource = dt;

                dataGridView1.ClearSelection();


                if (dataGridView1.Rows.Count > 0)
                {
                    int max = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    max++;
                    txtSNo.Text = max.ToString();
                }
                else
                {
                    // An order with no pending lines stops here, so the totals, header and
                    // customer boxes keep whatever they held before.
                    return;
                }

                if (dataGridView1.Rows.Count > 0)
                {
                    // Selecting and focusing the last line, and scrolling down one row when there
                    // are several, brings the latest entry into view.
                    int x = dataGridView1.Rows.Count - 1;
                    dataGridView1.Rows[x].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[x].Cells[0];
                    if (dataGridView1.Rows.Count > 1)
                    {
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                    }
                }

                // The subtotal is the plain sum of column 5 over all lines.
                double txtValue = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    txtValue = txtValue + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value);
                }
                txtSTotal.Text = txtValue.ToString("0.00");


                double txt9 = 0;
                double txt10 = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    txt9 = txt9 + Convert.ToDouble(dataGridView1.Rows[i].Cells[6].Value);
                }

                // Rounding works on the two digits after the point of the net total. For example,
                // a net of 123.45 splits into "123" and "45", so values becomes 45.
                string[] decValues;
                decValues = txt9.ToString("0.00").Split('.');
                values = Convert.ToDouble(decValues[1]);
                // With a roundvalue of 50, "Low" turns 123.45 into 123.00 with getroundvalue -0.45
                // but leaves 123.60 unchanged. "Both" does the same for 123.45 and also turns
                // 123.60 into 124.00 with getroundvalue 0.40. "High" rounds only 123.60 up and
                // leaves 123.45 alone. Any other valuetype means no rounding and a getroundvalue
                // of 0.
                if (valuetype == "Low")
                {
                    if (values < roundvalue)
                    {
                        txt10 = System.Math.Floor(txt9);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        txt10 = txt9;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    if (values < roundvalue)
                    {
                        txt10 = System.Math.Floor(txt9);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        txt10 = System.Math.Ceiling(txt9);
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    if (values >= roundvalue)
                    {
                        txt10 = System.Math.Ceiling(txt9);
                        getroundvalue = (100 - values) / 100;
                    }
                    else
                    {
                        txt10 = txt9;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    txt10 = txt9;
                    getroundvalue = 0;
                }
                txtNAmount.Text = txt10.ToString("0.00");


                double txtValue1 = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    txtValue1 = txtValue1 + Convert.ToDouble(dataGridView1.Rows[i].Cells[16].Value);
                }
                // The custom format puts a literal minus sign in front, so a discount sum of 25
                // shows as "-25.00".
                txtDiscount.Text = txtValue1.ToString("-0.00");

                double txt12 = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    txt12 = txt12 + Convert.ToDouble(dataGridView1.Rows[i].Cells[17].Value);
                }
                txtVAT.Text = txt12.ToString("0.00");


                // Lines whose Tax_Code is "NT" add nothing to the taxable total, and all other
                // lines add their Taxable_Amt from column 18.
                double txt13 = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    taxcode1 = dataGridView1.Rows[i].Cells[19].Value.ToString();
                    if (taxcode1 == "NT")
                    {
                        txt13 = txt13 + 0;
                    }
                    else
                    {
                        txt13 = txt13 + Convert.ToDouble(dataGridView1.Rows[i].Cells[18].Value);
                    }
                }
                txtTaxAmt.Text = txt13.ToString("0.00");

                double txt16 = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    txt16 = txt16 + Convert.ToDouble(dataGridView1.Rows[i].Cells[28].Value);
                }
                // The non-taxable sum is kept only in the nonTaxAmt field and is not shown in any
                // box by this method.
                nonTaxAmt = txt16.ToString("0.00");

                // Unlike the line query, the header query has no POS_Code filter. Its result is
                // stored under the table name APOS_Billing, which the row check below reads.
                s = "select Order_No,Amount,Date,Discount,SubTotal,VAT,Taxable_Amt,Advance_Amt,Delivery_Message,Billing_Instruction,Service_ChargeAmt,Service_ChargePer from APOS_OrderPrint  where Order_No =@Order_No and Order_Status='P' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", cmbOBooking.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // The connection is opened before Fill, so Fill leaves it open and the Close that
                // follows is what releases it; the customer query below works the same way.
                con.Open();
                da.Fill(ds, "APOS_Billing");
                con.Close();
                // Only the first matching header row is used. With none, the order number,
                // advance, instructions, service charge and mdate keep their earlier values.
                if (ds.Tables["APOS_Billing"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Billing"].Rows[0];
                    txtOrderNo.Text = dr["Order_No"].ToString();
                    txtAdvanceAmt.Text = dr["Advance_Amt"].ToString();
                    txtBInst.Text = dr["Billing_Instruction"].ToString();
                    txtDMsg.Text = dr["Delivery_Message"].ToString();
                    txtSChrgAmt.Text = dr["Service_ChargeAmt"].ToString();
                    txtSChrgPer.Text = dr["Service_ChargePer"].ToString();
                    mdate = dr["Date"].ToString();
                }
                // Customer details are matched on order number, POS code, Location and Session,
                // without the Firm filter used by the other two queries.
                string si = "Select Cust_Code,Cust_Name,EmailId,Address,Mobile_No,Credit_Limit,OB_Date,OB_Time,OD_Date,OD_Time from APOS_CustOrder where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session";
                da = new SqlDataAdapter(si, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", cmbOBooking.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_CustOrder");
                con.Close();
                if (ds.Tables["APOS_CustOrder"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_CustOrder"].Rows[0];
                    // Mobile_No goes to the phone box, Credit_Limit to txtCard, EmailId to
                    // txtAddress and Address to cmbCity. The two dates and two times are set on
                    // four separate pickers through their text.
                    txtCustCode.Text = dr["Cust_Code"].ToString();
                    txtCustName.Text = dr["Cust_Name"].ToString();
                    txtCustPhoneNo.Text = dr["Mobile_No"].ToString();
                    txtCard.Text = dr["Credit_Limit"].ToString();
                    txtAddress.Text = dr["EmailId"].ToString();
                    cmbCity.Text = dr["Address"].ToString();
                    dateTimePicker2.Text = dr["OB_Date"].ToString();
                    dateTimePicker3.Text = dr["OD_Date"].ToString();
                    dateTimePicker1.Text = dr["OB_Time"].ToString();
                    dateTimePicker4.Text = dr["OD_Time"].ToString();
                }
                return;
            }
            catch (SqlException sqlEx)
            {
                // Both catch blocks show the same message for database and other failures, and the
                // exception text is not displayed. The finally block closes the connection in
                // every case.
                sqlEx.ToString();
                MessageBox.Show("RunTime Error 40052", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40052", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The code is looked up twice, once as an Item_Code and once as a Description. The item
        /// fields are cleared, and a row edit cancelled, only when neither lookup finds a row, as
        /// ReturnForm's does; a row picked for editing writes a known code here.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs on each text change, so every keystroke costs two queries. The first
                // query treats the text as an item code within the firm and POS code.
                con.Open();
                string sq8 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm and POS_Code=@POS_Code";
                cmd = new SqlCommand(sq8, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader rd = null;
                rd = cmd.ExecuteReader();
                // HasRows is read before the connection closes, because closing the connection
                // also ends the open reader.
                bool available = rd != null && rd.HasRows;
                con.Close();
                con.Open();
                bool available1 = false;
                // The second query tries the same text as a Description, so typing a full item
                // description also counts as a match.
                string sq10 = "select Item_Code from APOS_Item_Master where Description=@Description and Firm=@Firm and POS_Code=@POS_Code";
                cmd = new SqlCommand(sq10, con);
                cmd.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader rd1 = null;
                rd1 = cmd.ExecuteReader();
                available1 = rd1 != null && rd1.HasRows;
                con.Close();
                if (!(available) && !(available1))
                {
                    // Resetting the quantity to 1 and clearing the price, discount, stock,
                    // salesperson and picture leaves the entry row ready for a new item.
                    txtDescription.Text = "";
                    txtRate.Text = "0";
                    txtDisc.Text = "0";
                    txtQOH.Text = "";
                    numericUpDown3.Value = 1;
                    PRODUCTPIC.Image = null;
                    txtSP.Text = "";
                    modindex = -1;
                }

                return;
            }
            catch (SqlException sqlEx)
            {
                // A failed lookup returns without any message and leaves the item fields as they
                // were.
                sqlEx.ToString();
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


        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key makes the order number read-only from the keyboard, so its text
            // is set only by code such as the order load.
            e.Handled = true;
        }

        private void txtSTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The computed boxes that follow are locked the same way, because their values come
            // from the grid sums.
            e.Handled = true;
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtTaxAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtOtherTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtNAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDiscount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace pass, so the discount percentage can
            // be typed only as a whole number.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            // A decimal point is accepted only when none is present yet, so with "12.5" in the box
            // a second '.' is rejected. Any other key passes only if it is a digit or a control
            // key.
            if (ch == '.')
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

        private void txtTAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys are allowed, with no decimal point.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtAdvanceAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The total after the advance discount is the advance minus advance × percent / 100. For
        /// example, an advance of 500 and a discount of 10 give 500 − 50 = 450.00.
        /// </summary>
        private void txtDiscount1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A discount needs an advance first. Without one, the user is told and the
                // discount box is emptied.
                if (txtAdvanceAmt.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Advance Amount");
                    txtDiscount1.Text = "";
                }
                else if (txtDiscount1.Text.Trim() == "")
                {
                    // Clearing the discount clears the total instead of showing the undiscounted
                    // advance.
                    txtTotalAmount.Text = "";
                }
                else
                {
                    txtTotalAmount.Text = ((Convert.ToDouble(txtAdvanceAmt.Text.Trim()) - Convert.ToDouble(txtAdvanceAmt.Text.Trim()) * Convert.ToDouble(txtDiscount1.Text.Trim()) / 100)).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                // Conversion failures are swallowed, so the total keeps its last value.
                ex.ToString();
            }
        }

        private void txtAdvanceAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An advance is kept only while a net amount is shown. If the net box is empty,
                // any typed advance is wiped.
                if (txtNAmount.Text.Trim() == "")
                {
                    txtAdvanceAmt.Text = "";
                }
                else
                {
                    // Otherwise the net amount text is only trimmed. That changes the text, and
                    // raises its change event, only when it had surrounding spaces.
                    txtNAmount.Text = txtNAmount.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Starts a blank order: the serial restarts at "1", both order-date pickers go back to
        /// date, and the grid is emptied.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
         
            txtRemark.Text = "";
            txtCustCode.Text = "";
            txtCustName.Text = "";
            txtCustPhoneNo.Text = "";
            txtCard.Text = "";
            txtAddress.Text = "";
            txtSNo.Text = "1";
            txtCode.Text = "";
            txtDescription.Text = "";
            txtRate.Text = "";
            numericUpDown3.Value = 1;
            txtDisc.Text = "";
            txtOrderNo.Text = "";
            txtSTotal.Text = "";
            txtDisc.Text = "";
            txtTaxAmt.Text = "";
            txtOtherTax.Text = "";
            txtNAmount.Text = "";
            txtAdvanceAmt.Text = "";
            txtDiscount1.Text = "";
            txtTotalAmount.Text = "";
            txtDiscount.Text = "";
            txtVAT.Text = "";
            txtDMsg.Text = "";
            txtBInst.Text = "";
            txtSChrgAmt.Text = "";
            txtSChrgPer.Text = "";
            txtSP.Text = "";
            PRODUCTPIC.Image = null;
            dateTimePicker2.Text = date;
            dateTimePicker3.Text = date;
            // DataSource must be released before Rows.Clear, because a data-bound grid does not
            // allow its rows to be cleared directly.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }
        #endregion
    }
}
