/*
 * Adds the item typed in the entry boxes to the order grid, or rewrites a grid line, and then
 * recomputes the order totals. It first reads the machine's tax-free setting and the item's tax
 * structure from the database into shared fields such as vat, vat1, vat2, taxon, stax and cumtype.
 * It then takes one of three paths: rewrite the row at modindex, append a new billed row when no
 * matching billed row exists, or merge the entered quantity into the matching row. Each path
 * computes discount, taxable base, tax with the configured cent rounding, net amount and
 * commission, writes them to the grid or its bound DataTable, and then adds, updates or removes
 * the linked free-item row. Unless a free-item step returns early, it then sums the grid columns
 * into the total boxes, rounds the net total, clears the entry boxes and resets modindex to -1.
 * Any exception ends the method with an error box, and the finally block closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
namespace POS
{
	public partial class Order_Booking : System.Windows.Forms.Form
	{
        /// <summary>
        /// Needs txtCode to hold a code present in APOS_Item_Master, because the first row of that
        /// lookup is read without a count check. txtRate, txtDisc and the total boxes must parse as
        /// numbers. A modindex other than -1 selects the edit path, and dataGridView1 must be bound
        /// to a DataTable for the paths that add rows. The free-item fields freeitem, billed, fqty,
        /// iqoh, ifqty, fdescription and frate are read as they stand when the method is called.
        /// </summary>
        public void addModifyItemGrid()
        {
            // Every failure below, from a missing item row to a box that does not parse, lands in
            // one of the two catch blocks. Grid cells or rows already written by then stay as they
            // are, and the totals and entry boxes are not refreshed.
            try
            {
                // inc1 becomes the next serial number, which each path computes at its end as the
                // highest value in grid column 0 plus one.
                int inc1 = 0;
                // The tax-free switch is kept per machine: the query filters on mname, and an
                // empty string replaces a null mname so the parameter always has a value.
                string sql_Tax_S = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(sql_Tax_S, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname ?? "");
                ds = new DataSet();
                // The explicit Open and Close bracket the fill. If Fill throws, the finally block
                // at the end of the method closes the connection instead.
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                string getTaxFreeAttribute;
                // No row for this machine counts as "False", so tax factors apply normally. Active
                // is compared as text; when the column is a bit, its text is "True" or "False".
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    getTaxFreeAttribute = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    getTaxFreeAttribute = "False";
                }
                //For Tax
                string sql = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";
                // Each lookup replaces the shared da and ds fields, so nothing from the previous
                // query is left in them.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();
                // Rows[0] is read without a count check. An item code that is not in
                // APOS_Item_Master throws here, and the catch block shows the error before any
                // grid change.
                DataRow itemRow = ds.Tables["APOS_Item_Master"].Rows[0];
                // taxcode is a field. It is written to column 19 of the line, and the tax-amount
                // total at the end skips rows whose column 19 is "NT".
                taxcode = itemRow["Tax"].ToString();
                string stax = "";
                string sql_s = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                da = new SqlDataAdapter(sql_s, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                ds = new DataSet();
                // This fill and the next two run without an explicit Open; SqlDataAdapter.Fill
                // opens a closed connection itself and closes it again when done.
                da.Fill(ds);
                // A tax code with no structure row falls to the else at the bottom, which gives
                // the line a rate of 0 and the type "N-NonTaxable".
                if (ds.Tables[0].Rows.Count > 0)
                {
                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                    // "On Tax" marks a compound structure. Its Tax_Serial_No points at another
                    // structure row, matched by S_No, whose factor becomes vat1, and the item's
                    // own factor becomes vat2.
                    if (taxon == "On Tax")
                    {
                        string sql5 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(sql5, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                        ds = new DataSet();
                        da.Fill(ds);
                        // Rows[0] is read here without a check because the count test above
                        // already found a row for the same Tax_Structure_Code.
                        tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or empty means there is no linked structure, so the else
                        // below sets the combined rate to 0 and skips both factor reads.
                        if (tsn != "0" && tsn != "")
                        {
                            // This reads the linked row. Its STax, Cummulative_Type and Tax_Type
                            // become stax, cumtype and Structaxtype, which steer the tax
                            // computation for the whole line.
                            string sql1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                            da = new SqlDataAdapter(sql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // taxon1 is read only by the On Tax branches further down, where
                                // it chooses between the full value and the discounted value as
                                // the base.
                                taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                string getfactor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                // The tax-free switch takes precedence over the stored factor. If
                                // Active holds text other than "True" or "False", neither branch
                                // runs and vat1 keeps the value it had before this call.
                                if (getTaxFreeAttribute == "True")
                                {
                                    vat1 = 0;
                                }
                                else if (getTaxFreeAttribute == "False")
                                {
                                    if (getfactor == "")
                                    {
                                        vat1 = 0;
                                    }
                                    else
                                    {
                                        vat1 = Convert.ToDouble(getfactor);
                                    }
                                }
                            }
                            else
                            {
                                // Without a linked row, the first factor is 0 and the type is
                                // "N-NonTaxable", but the item's own factor read below still
                                // applies.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            // Now the item's own structure row. Its STax, Cummulative_Type and
                            // TaxOnDiscount go to stax1, cumtype1 and taxod, which steer the
                            // second component calVAT2.
                            string sql2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new SqlDataAdapter(sql2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Tax_Structure");
                            con.Close();
                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                DataRow taxRow = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                // taxon is read again from the first row for the same structure
                                // code that supplied it above.
                                taxon = taxRow["TaxOn"].ToString();
                                stax1 = taxRow["STax"].ToString();
                                cumtype1 = taxRow["Cummulative_Type"].ToString();
                                Structaxtype1 = taxRow["Tax_Type"].ToString();
                                // taxod is compared with "Y" later. It decides whether an Extra
                                // second component gets cent rounding.
                                taxod = taxRow["TaxOnDiscount"].ToString();
                                string getfactor = taxRow["Factor"].ToString();
                                // The same tax-free rule as for vat1: "True" forces 0, "False"
                                // uses the factor, and any other text leaves vat2 unchanged.
                                if (getTaxFreeAttribute == "True")
                                {
                                    vat2 = 0;
                                }
                                else if (getTaxFreeAttribute == "False")
                                {
                                    if (getfactor == "")
                                    {
                                        vat2 = 0;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(getfactor);
                                    }
                                }
                            }
                            // The combined rate is the sum of both factors. A linked factor of 5
                            // and an own factor of 2 give vat = 7, which taxes the whole base at 7
                            // percent, while calVAT1 and calVAT2 later split that tax into its 5
                            // and 2 percent parts.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            // With no linked serial the rate is 0. taxon is still "On Tax", so the
                            // On Tax branches below can still run, now with vat 0.
                            vat = 0;
                        }
                    }
                    else
                    {
                        // A simple structure: one row supplies the base (taxon), the price mode
                        // (stax, where "Extra" adds tax on top of the price and "Inclusive" backs
                        // the tax out of it), the cumulative type ("Percentage" or "Amount") and
                        // the factor.
                        string sql2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Tax_Structure");
                        con.Close();
                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            DataRow taxRow = ds.Tables["APOS_Tax_Structure"].Rows[0];
                            taxon = taxRow["TaxOn"].ToString();
                            stax = taxRow["STax"].ToString();
                            cumtype = taxRow["Cummulative_Type"].ToString();
                            Structaxtype = taxRow["Tax_Type"].ToString();
                            string getfactor = taxRow["Factor"].ToString();
                            // Same tax-free rule as above: "True" gives 0, "False" uses the factor
                            // or 0 when it is empty, and any other text keeps the previous vat.
                            if (getTaxFreeAttribute == "True")
                            {
                                vat = 0;
                            }
                            else if (getTaxFreeAttribute == "False")
                            {
                                if (getfactor == "")
                                {
                                    vat = 0;
                                }
                                else
                                {
                                    vat = Convert.ToDouble(getfactor);
                                }
                            }
                        }
                        else
                        {
                            // A code whose structure row has no rows here is treated as
                            // non-taxable, with rate 0.
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // An item whose tax code has no structure row is sold without tax and typed
                    // "N-NonTaxable".
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }

                //..End Tax
                string itemcode = txtCode.Text.Trim();
                // The rate entered is the line's Item_Rate (column 29), which the search below matches.
                itemrateget = txtRate.Text.Trim();
                // -1 means no matching billed row. The loop below sets rowIndex to a matching row,
                // and a value other than -1 selects the merge path further down when no row is
                // being edited.
                rowIndex = -1;
                // The loop does not stop at the first match, so with several matching rows the
                // last one wins. It also copies that row's quantity into getcquan, which the merge
                // path adds to the entered quantity.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // All four must match. The same code entered at a different rate, with a
                    // different description, or present only as a "Free" row starts a new line
                    // instead of merging.
                    if ((row.Cells[1].Value.ToString().Equals(itemcode) && row.Cells[2].FormattedValue.ToString().Equals(txtDescription.Text.Trim()) && row.Cells[29].FormattedValue.ToString().Equals(txtRate.Text.Trim()) && row.Cells[26].Value.ToString().Equals("Billed")))
                    {
                        rowIndex = row.Index;
                        code = dataGridView1[1, rowIndex].Value.ToString();
                        // The quantity cell's text must be a whole number for Convert.ToInt32.
                        // Text such as "2.5" throws and ends in the catch block.
                        getcquan = Convert.ToInt32(dataGridView1[4, rowIndex].Value.ToString());
                        itemdesc = dataGridView1[2, rowIndex].Value.ToString();
                        billtype = dataGridView1[26, rowIndex].Value.ToString();
                    }
                }
                // Any modindex other than -1 selects this edit path, even when the search above
                // found a matching billed row. The method sets modindex back to -1 after the
                // totals, so the next call starts clean.
                if (modindex != -1 && modindex.ToString() != "")
                {
                    // In this path the entered quantity replaces the row's quantity; it is not
                    // added to the old one.
                    double qty = Convert.ToDouble(numericUpDown3.Value);
                    // txtRate must parse as a number. For Inclusive items this typed price still
                    // contains the tax, which the branches below back out.
                    double lineRate = Convert.ToDouble(txtRate.Text.Trim());

                    // txtDisc holds one or two percentages. "10" gives discount1 10 and discount3
                    // 0, "10+5" gives 10 and 5, and an empty box gives 0 for both. Text that does
                    // not parse throws and ends in the catch block.
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        discount1 = 0;
                        discount3 = 0;
                    }
                    else if (txtDisc.Text.Contains("+"))
                    {
                        discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring((txtDisc.Text.Trim().IndexOf("+") + 1)));
                        if (string.IsNullOrEmpty(discount3.ToString()))
                        {
                            discount3 = 0;
                        }
                        else
                        {
                            discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring((txtDisc.Text.Trim().IndexOf("+") + 1)));
                        }
                    }
                    else
                    {
                        discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                        discount3 = 0;
                    }

                    // Each conversion throws a FormatException when its box holds text that is not
                    // a number. That sends control to the catch block before any cell of the row
                    // is written.
                    Convert.ToDouble(txtSTotal.Text.Trim());
                    Convert.ToDouble(txtDiscount.Text.Trim());
                    Convert.ToDouble(txtTaxAmt.Text.Trim());
                    Convert.ToDouble(txtVAT.Text.Trim());
                    Convert.ToDouble(txtNAmount.Text.Trim());
                    // lineTotal is the gross for the line, rate times quantity: 120 × 3 = 360.
                    double lineTotal = lineRate * qty;
                    txtSTotal.Text = lineTotal.ToString("0.00");
                    // The two discounts apply one after the other. On a 1000 line with "10+5",
                    // caldiscount1 = 100 and caldiscount2 = 900. The second discount is 5% of 900
                    // = 45, so totalDiscount = 145, not 150.
                    caldiscount1 = Convert.ToDouble(lineTotal * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(lineTotal - caldiscount1);
                    totalDiscount = Convert.ToDouble(caldiscount2 * discount3 / 100) + caldiscount1;
                    // taxable and totalVAT start at 0, so a structure that matches none of the
                    // branches below gives an untaxed line. The nontax step later moves any base
                    // to the non-taxable column when totalVAT is 0.
                    double taxable = 0;
                    totalVAT = 0;
                    // Under "Percentage", vat is a rate. The "Amount" block after this one treats
                    // vat as a fixed tax sum for the line.
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            // Extra on the value: the base is the undiscounted lineTotal, so a 360
                            // line at 5% carries 18 tax even when a discount applies.
                            if (stax == "Extra")
                            {
                                taxable = lineTotal;
                                totalVAT = lineTotal * vat / 100;
                                value = totalVAT;
                                // The tax is formatted with two decimals, and the digits after the
                                // period are read as a whole number from 0 to 99. For 12.37 the
                                // parts are "12" and "37", so values is 37. The split relies on
                                // the current culture formatting with a period; otherwise val[1]
                                // does not exist and the catch block runs.
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                // taxtype and roundtax are fields; roundtax is compared with the
                                // two-digit cents. With roundtax 50: "Low" floors 12.37 to 12 and
                                // keeps 12.62; "Both" floors 12.37 to 12 and raises 12.62 to 13;
                                // "High" keeps 12.37 and raises 12.62 to 13. Any other taxtype
                                // keeps the exact value.
                                if (taxtype == "Low")
                                {
                                    // round is the fraction rebuilt from the cents, 0.37 for 37,
                                    // and round1 adds it to its running sum across calls.
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        // With "Low", cents at or above the threshold are kept, so
                                        // 12.62 stays 12.62; only amounts below the threshold lose
                                        // their cents.
                                        totalVAT = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        // "Both" always lands on a whole number, up or down
                                        // depending on the threshold: 18.50 with roundtax 50
                                        // becomes 19.
                                        totalVAT = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    // "High" only raises: cents at or above roundtax go to the
                                    // next whole number, and lower cents stay as they are.
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else
                                {
                                    // A taxtype that is none of the three names leaves the tax
                                    // exactly as computed, still with its fractional cents.
                                    totalVAT = value;
                                }
                            }
                            // Inclusive backs the tax out of the gross: base = gross / (100 + vat)
                            // × 100. A gross of 210 at 5% gives a base of 200 and a tax of 10.
                            // Both branches use the undiscounted gross.
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {
                                    // total is a field shared with the new-line path; this branch
                                    // sets it to the gross as well.
                                    total = Convert.ToDouble(lineRate * qty);
                                    taxable = (Convert.ToDouble(lineRate * qty) / (100 + vat)) * 100;
                                    totalVAT = taxable * vat / 100;
                                }
                                else
                                {
                                    taxable = (Convert.ToDouble(lineRate * qty) / (100 + vat)) * 100;
                                    totalVAT = taxable * vat / 100;
                                }
                                // The backed-out tax goes through the same cent rounding as the
                                // Extra case above.
                                value = totalVAT;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);

                                if (taxtype == "Low")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else
                                {
                                    totalVAT = value;
                                }
                            }
                        }
                        // On Discounted Value taxes what is left after both discounts. A 1000 line
                        // with a 145 discount at 5% gives a base of 855 and a tax of 42.75.
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                taxable = lineTotal - totalDiscount;
                                value = taxable * vat / 100;
                                // In these branches the floor or ceiling is applied to taxable ×
                                // vat / 100 directly, and round takes the whole-number cents, 37
                                // for 0.37, before it is added to round1.
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(taxable * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = taxable * vat / 100;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(taxable * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(taxable * vat / 100);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(taxable * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = taxable * vat / 100;
                                    }
                                }
                                else
                                {
                                    round = values;
                                    round1 = round1 + round;
                                    totalVAT = taxable * vat / 100;
                                }
                            }
                            // Inclusive on the discounted value. Without discounts the whole gross
                            // is the source of the base. With a discount, the discount comes off
                            // the gross first: 1050 with 50 off at 5% gives (1000 / 105) × 100 ≈
                            // 952.38 base and ≈ 47.62 tax.
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {
                                    lineTotal = Convert.ToDouble(lineRate * qty);
                                    taxable = ((Convert.ToDouble(lineRate * qty) / (100 + vat)) * 100);
                                    totalVAT = taxable * vat / 100;
                                }
                                else
                                {
                                    taxable = ((Convert.ToDouble(lineRate * qty) - totalDiscount) / (100 + vat)) * 100;
                                    totalVAT = taxable * vat / 100;
                                }
                                // round is reset to 0 before the cents are read. The cents and the
                                // floor or ceiling are then taken from totalVAT as computed just
                                // above.
                                round = 0;
                                value = taxable * vat / 100;
                                value = totalVAT;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = value;
                                    }
                                }
                                else
                                {
                                    round = values;
                                    round1 = round1 + round;
                                    totalVAT = value;
                                }
                            }
                        }
                        // Compound tax: the combined rate vat gives the line tax, and calVAT1
                        // keeps the part due to the linked factor vat1. taxon1, from the linked
                        // row, chooses between the full and the discounted base.
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Here the base is lineTotal, the full line total before
                                    // discount.
                                    taxable = lineTotal;
                                    // With vat 7 and vat1 5 on a 200 line, totalVAT is 14 and
                                    // calVAT1 is 10. No cent rounding is applied in this branch.
                                    totalVAT = lineTotal * vat / 100;
                                    calVAT1 = taxable * vat1 / 100;
                                }
                                // The base backs the combined rate out of the undiscounted gross,
                                // the same way in both branches. 214 at vat 7 gives base 200 and
                                // tax 14, and calVAT1 is 10 at vat1 5.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        taxable = ((Convert.ToDouble(lineRate * qty) / (100 + vat)) * 100);
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    else
                                    {
                                        taxable = ((Convert.ToDouble(lineRate * qty) / (100 + vat)) * 100);
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    // Only totalVAT goes through the cent rounding; calVAT1 keeps
                                    // its exact value.
                                    value = totalVAT;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values >= roundtax)
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                            }
                            // Discounted base for the compound case. stax here is the linked row's
                            // STax, read when the structure was loaded.
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    taxable = lineTotal - totalDiscount;
                                    value = taxable * vat / 100;
                                    // calVAT1 comes from the same discounted base and stays
                                    // unrounded; the rounding below changes only totalVAT.
                                    calVAT1 = taxable * vat1 / 100;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor(taxable * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = taxable * vat / 100;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor(taxable * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling(taxable * vat / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling(taxable * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = taxable * vat / 100;
                                        }
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = taxable * vat / 100;
                                    }
                                }
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        taxable = ((Convert.ToDouble(lineRate * qty) / (100 + vat)) * 100);
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    else
                                    {
                                        // The discount comes off the gross before the combined
                                        // rate is backed out, so totalVAT and calVAT1 share the
                                        // discounted base.
                                        taxable = ((Convert.ToDouble(lineRate * qty) - totalDiscount) / (100 + vat)) * 100;
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    // The cent rounding below works on totalVAT only, so the split
                                    // part calVAT1 can differ from its share of the rounded total.
                                    value = totalVAT;

                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values >= roundtax)
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                            }
                            // taxod is the TaxOnDiscount flag of the item's own structure. With
                            // "Y", an Extra second component goes through cent rounding; without
                            // it, an Extra component is kept exact. Both cases use the base
                            // taxable chosen above and the own factor vat2.
                            if (taxod == "Y")
                            {
                                if (stax1 == "Extra")
                                {
                                    // For a 200 base at vat2 2, value is 4.00 and the cents are 0,
                                    // so every taxtype leaves calVAT2 at 4.
                                    value = taxable * vat2 / 100;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(taxable * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = taxable * vat2 / 100;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(taxable * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(taxable * vat2 / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(taxable * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = taxable * vat2 / 100;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }

                                }
                                // For an Inclusive own structure both branches compute the same
                                // product. The usual cent rounding then picks floor, ceiling or
                                // the exact value.
                                if (stax1 == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    else
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    // The cents come from the unrounded second component, and the
                                    // rounded result replaces calVAT2.
                                    value = calVAT2;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }
                                }
                            }
                            else
                            {
                                // Without the flag, an Extra second component is the plain
                                // product, while an Inclusive one is still rounded below.
                                if (stax1 == "Extra")
                                {
                                    // For example, a 855 discounted base at vat2 2 gives calVAT2 =
                                    // 17.1, kept with its fraction.
                                    calVAT2 = taxable * vat2 / 100;
                                }
                                if (stax1 == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    else
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    value = calVAT2;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }
                                }
                            }
                        }
                    }
                    // "Amount" treats vat as a fixed tax for the line, not a rate: a vat of 15
                    // adds 15 whatever the quantity. Under On Value the sum is used as it is, with
                    // no rounding.
                    if (cumtype == "Amount")
                    {
                        if (taxon == "On Value")
                        {
                            taxable = lineTotal;
                            // The taxable base is the full gross; the fixed sum is not scaled by
                            // it.
                            totalVAT = vat;
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                taxable = lineTotal - totalDiscount;
                                // The cents of the fixed sum drive the rounding: 15.40 with
                                // roundtax 50 and "Both" becomes 15, and 15.60 becomes 16.
                                string[] val = vat.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else
                                {
                                    totalVAT = vat;
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                // Under "Amount" Inclusive, the fixed tax is backed out of the
                                // price. The taxable base is the discounted total less the fixed
                                // sum, and the net amount below adds the tax back.
                                taxable = (lineTotal - totalDiscount - vat);
                                // The fixed sum goes through the same rounding as for Extra.
                                // taxable stays as computed just above, so with a gross of 500, a
                                // discount of 20 and a fixed 15, the base is 465 and the net
                                // amount 480.
                                string[] val = vat.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else
                                {
                                    totalVAT = vat;
                                }
                            }
                        }
                    }
                    //cal
                    if (stax == "Inclusive")
                    {
                        // For Inclusive prices the net is the backed-out base plus the possibly
                        // rounded tax; without rounding it returns the gross, 200 + 10 = 210. Both
                        // branches compute the same value.
                        if (discount1 == 0 && discount3 == 0)
                        {
                            value = taxable + totalVAT;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = taxable + totalVAT;
                            subvalue1 = value.ToString("0.00");
                        }
                    }
                    else
                    {
                        // For Extra prices the net is the gross less the discount plus the tax:
                        // 1000 − 145 + 42.75 = 897.75.
                        value = lineTotal - totalDiscount + totalVAT;
                        subvalue1 = value.ToString("0.00");
                    }
                    double subValue = 0;
                    // Each branch below stores the cents of the net in values. The net total
                    // rounding at the end reads values again only after recomputing it from the
                    // summed grid.
                    if (stax == "Inclusive")
                    {
                        if (taxcode == "NT")
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                        else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                        else
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                    }
                    else if (taxcode == "NT")
                    {
                        string[] val = value.ToString("0.00").Split('.');
                        values = Convert.ToDouble(val[1]);
                    }
                    else
                    {
                        string[] val = value.ToString("0.00").Split('.');
                        values = Convert.ToDouble(val[1]);
                    }
                    // The net passes through its two-decimal text, so subValue is value rounded to
                    // cents before it reaches the box and the grid.
                    subValue = Convert.ToDouble(subvalue1);
                    txtNAmount.Text = subValue.ToString("0.00");
                    // A line with no tax moves its base to the non-taxable amount: taxable 150 and
                    // tax 0 give nontax "150.00" and taxable 0, so the same money is not counted
                    // in both columns.
                    if (totalVAT == 0)
                    {
                        nontax = taxable.ToString("0.00");
                        taxable = 0;
                    }
                    else
                    {
                        nontax = "0.00";
                    }
                    // Commission is a percentage of the net: a net of 500 at spcomm 2 gives 10,
                    // stored as "10.00" in column 38.
                    spcommamt = subValue * spcomm / 100;
                    //..End
                    dataGridView1[1, modindex].Value = txtCode.Text.Trim();
                    dataGridView1[2, modindex].Value = txtDescription.Text.Trim();
                    // For Inclusive prices without a first discount, the rate cell shows the
                    // per-unit base rounded to a whole number: a base of 200 over 3 units gives
                    // 67. With a first discount it shows the gross per unit. Extra lines keep the
                    // typed rate text. Math.Round rounds halves to the even neighbour.
                    if (stax == "Inclusive")
                    {
                        if (discount1 == 0)
                        {
                            dataGridView1[3, modindex].Value = Math.Round(taxable / Convert.ToDouble(numericUpDown3.Value));
                        }
                        else
                        {
                            dataGridView1[3, modindex].Value = Math.Round(lineTotal / Convert.ToDouble(numericUpDown3.Value));
                        }
                    }
                    else
                    {
                        dataGridView1[3, modindex].Value = txtRate.Text.Trim();
                    }
                    // The entered quantity replaces the row's old quantity.
                    dataGridView1[4, modindex].Value = numericUpDown3.Value;
                    // Column 5 holds the same value the new-line path stores as SubTotal: the base
                    // for Inclusive prices without a first discount, otherwise the gross. The
                    // totals at the end sum it into txtSTotal.
                    if (stax == "Inclusive")
                    {
                        if (discount1 == 0)
                        {
                            dataGridView1[5, modindex].Value = Math.Round(taxable, 2);
                        }
                        else
                        {
                            dataGridView1[5, modindex].Value = Math.Round(lineTotal, 2);
                        }
                    }
                    else
                    {
                        dataGridView1[5, modindex].Value = Math.Round(lineTotal, 2);
                    }
                    // Column 6 holds the line's net amount. The end of the method sums this column
                    // into txtNAmount before the total rounding.
                    dataGridView1[6, modindex].Value = subValue.ToString("0.00");
                    // Column 14 keeps the discount as typed, such as "10+5", or "0" for an empty
                    // box; column 16 holds the computed amount.
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        dataGridView1[14, modindex].Value = "0";
                    }
                    else
                    {
                        dataGridView1[14, modindex].Value = txtDisc.Text.Trim();
                    }
                    // The discount amount in column 16 is summed at the end and shown in
                    // txtDiscount with a minus sign.
                    dataGridView1[16, modindex].Value = totalDiscount.ToString("0.00");
                    // The tax, rounded to two places, is summed into txtVAT at the end.
                    dataGridView1[17, modindex].Value = Math.Round(totalVAT, 2);
                    // For untaxed lines taxable is already 0 here. Column 18 is summed into
                    // txtTaxAmt, skipping rows whose column 19 is "NT".
                    dataGridView1[18, modindex].Value = taxable.ToString("0.00");
                    dataGridView1[19, modindex].Value = taxcode;
                    // Column 28 carries the non-taxable amount, which the totals step sums into
                    // nonTaxAmt.
                    dataGridView1[28, modindex].Value = nontax;
                    // The typed rate goes back into column 29, which the billed-row search
                    // compares against.
                    dataGridView1[29, modindex].Value = itemrateget;
                    // Only compound structures fill the split columns with both factors and their
                    // component sums rounded to two places. Other lines get "NT" and "0.00" in all
                    // four.
                    if (taxon == "On Tax")
                    {
                        dataGridView1[30, modindex].Value = vat1;
                        dataGridView1[31, modindex].Value = Math.Round(calVAT1, 2);
                        dataGridView1[32, modindex].Value = vat2;
                        dataGridView1[33, modindex].Value = Math.Round(calVAT2, 2);
                    }
                    else
                    {
                        dataGridView1[30, modindex].Value = "NT";
                        dataGridView1[31, modindex].Value = "0.00";
                        dataGridView1[32, modindex].Value = "NT";
                        dataGridView1[33, modindex].Value = "0.00";
                    }
                    // MRP and the sale person are stored as typed. The commission percent and its
                    // amount follow in columns 37 and 38.
                    dataGridView1[34, modindex].Value = txtMRP.Text.Trim();
                    dataGridView1[36, modindex].Value = txtSP.Text.Trim();
                    dataGridView1[37, modindex].Value = spcomm;
                    dataGridView1[38, modindex].Value = spcommamt.ToString("0.00");
                    //FOR FREE QTY
                    billtype = "";
                    // Looks for the free row of freeitem; as in the billed search, the last match
                    // wins. The loop reuses rowIndex, which this edit path does not use for its
                    // own line.
                    foreach (DataGridViewRow row1 in dataGridView1.Rows)
                    {
                        if (row1.Cells[1].Value.ToString().Equals(freeitem) && row1.Cells[26].Value.ToString().Equals("Free"))
                        {
                            rowIndex = row1.Index;
                            code = dataGridView1[1, rowIndex].Value.ToString();
                            // quan takes the free row's current quantity; the cell text must parse
                            // as a number.
                            quan = Convert.ToDouble(dataGridView1[4, rowIndex].Value.ToString());
                            billtype = dataGridView1[26, rowIndex].Value.ToString();
                        }
                    }
                    // The free-item offer applies only when iqoh and ifqty are both neither empty
                    // nor "0". These and billed and fqty are text fields and are compared as
                    // strings.
                    if (iqoh != "" && iqoh != "0" && ifqty != "" && ifqty != "0")
                    {
                        // When a free row for freeitem exists, it is resized or removed. Otherwise
                        // the else-if below may add a new one.
                        if (code == freeitem && billtype == "Free")
                        {
                            // billed and fqty define the offer: fqty free units for each full set
                            // of billed units bought. Either being empty or "0" turns the step
                            // off.
                            if (billed != "0" && billed != "" && fqty != "0" && fqty != "")
                            {
                                // Only whether freeitem exists in the item master affects the
                                // flow. The free row's description and rate come from the
                                // fdescription and frate fields.
                                string sql3 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                                da = new SqlDataAdapter(sql3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                // When freeitem is not in the item master, no free row changes and
                                // the method goes on to the serial and totals.
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    itemRow = ds.Tables["APOS_Item_Master"].Rows[0];
                                    // bname counts full sets by integer division: 7 units with
                                    // billed 3 gives 2, so the free quantity is fqty × 2. A billed
                                    // that is not a whole number throws into the catch block.
                                    int bname = Convert.ToInt32(numericUpDown3.Value) / Convert.ToInt32(billed);
                                    // Fewer units than one set: the free row linked to this item
                                    // is removed instead of resized.
                                    if (bname == 0)
                                    {
                                        // The linked free row is the one of type "Free" for
                                        // freeitem whose column 27 holds the current item code;
                                        // the last such row wins.
                                        foreach (DataGridViewRow row7 in dataGridView1.Rows)
                                        {
                                            if (row7.Cells[26].Value.ToString().Equals("Free") && row7.Cells[1].Value.ToString().Equals(freeitem) && row7.Cells[27].Value.ToString().Equals(txtCode.Text.Trim()))
                                            {
                                                rowIndex = row7.Index;
                                                freewith = dataGridView1[27, rowIndex].Value.ToString();
                                            }
                                        }
                                        // freewith is a field, and the delete runs only when it
                                        // equals the current code. The row is removed by deleting
                                        // its bound DataRow through the DataRowView.
                                        if (txtCode.Text.Trim() == freewith)
                                        {
                                            ((DataRowView)dataGridView1.Rows[rowIndex].DataBoundItem).Delete();
                                        }
                                    }
                                    else if ((Convert.ToDouble(billed) * bname) <= Convert.ToDouble(numericUpDown3.Value))
                                    {
                                        // The existing free row is rewritten in place with the new
                                        // quantity, zero amounts and "NT" tax, and is linked to
                                        // this item through column 27.
                                        dataGridView1[1, rowIndex].Value = freeitem;
                                        dataGridView1[2, rowIndex].Value = fdescription;
                                        dataGridView1[3, rowIndex].Value = frate;
                                        // fqty 1 with bname 2 gives a free quantity of "2"; the
                                        // value is stored as text.
                                        dataGridView1[4, rowIndex].Value = (Convert.ToDouble(fqty) * bname).ToString();
                                        dataGridView1[5, rowIndex].Value = "0";
                                        dataGridView1[6, rowIndex].Value = "0";
                                        dataGridView1[16, rowIndex].Value = "0";
                                        dataGridView1[17, rowIndex].Value = "0";
                                        dataGridView1[18, rowIndex].Value = "0";
                                        dataGridView1[19, rowIndex].Value = "NT";
                                        dataGridView1[26, rowIndex].Value = "Free";
                                        dataGridView1[27, rowIndex].Value = txtCode.Text.Trim();
                                        dataGridView1[29, rowIndex].Value = "0";
                                        dataGridView1[30, rowIndex].Value = "NT";
                                        dataGridView1[31, rowIndex].Value = "0.00";
                                        dataGridView1[32, rowIndex].Value = "NT";
                                        dataGridView1[33, rowIndex].Value = "0.00";
                                        dataGridView1[34, rowIndex].Value = "0.00";
                                        dataGridView1[36, rowIndex].Value = "0";
                                        dataGridView1[37, rowIndex].Value = "0";
                                        dataGridView1[38, rowIndex].Value = "0.00";
                                    }
                                    else
                                    {
                                        // Returning here skips the serial update, the totals and
                                        // the reset of the entry boxes and modindex.
                                        return;
                                    }
                                }
                            }
                        }
                        else if (billed != "0" && billed != "" && fqty != "0" && fqty != "")
                        {
                            // No free row exists yet, so a new one is added when the quantity
                            // covers at least one full set.
                            string sql3 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                            da = new SqlDataAdapter(sql3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Item_Master");
                            con.Close();
                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                            {
                                itemRow = ds.Tables["APOS_Item_Master"].Rows[0];
                                int bname = Convert.ToInt32(numericUpDown3.Value) / Convert.ToInt32(billed);
                                // bname 0, for example 2 units against billed 3, adds no free row.
                                if (bname != 0)
                                {
                                    if ((Convert.ToDouble(billed) * bname) <= Convert.ToDouble(numericUpDown3.Value))
                                    {
                                        // The free row goes into the grid's bound DataTable. If
                                        // DataSource is not a DataTable, tbl is null and NewRow
                                        // throws into the catch block.
                                        DataTable tbl = dataGridView1.DataSource as DataTable;
                                        DataRow newrw;
                                        newrw = tbl.NewRow();
                                        // This path does not advance txtSNo before adding the free
                                        // row, so the free row takes the serial the box holds, and
                                        // the recount below moves past it.
                                        newrw["S_No"] = txtSNo.Text.Trim();
                                        newrw["Item_Code"] = freeitem;
                                        newrw["Item_Description"] = fdescription;
                                        newrw["Rate"] = frate;
                                        newrw["Quantity"] = (Convert.ToDouble(fqty) * bname).ToString();
                                        newrw["SubTotal"] = "0";
                                        newrw["NetAmount"] = "0";
                                        newrw["Discount_Percentage"] = "0";
                                        newrw["VAT_Percentage"] = "0";
                                        newrw["Discount"] = "0";
                                        newrw["VAT"] = "0";
                                        newrw["Taxable_Amt"] = "0";
                                        newrw["Tax_Code"] = "NT";
                                        // Type "Free" and FreeWith, the billed code, are the keys
                                        // the later searches use to find, resize or remove this
                                        // row.
                                        newrw["Type"] = "Free";
                                        newrw["FreeWith"] = txtCode.Text.Trim();
                                        newrw["NonTax_Amt"] = "0.00";
                                        newrw["Item_Rate"] = "0.00";
                                        newrw["VT"] = "NT";
                                        newrw["VT_Value"] = "0.00";
                                        newrw["ST"] = "NT";
                                        newrw["ST_Value"] = "0.00";
                                        newrw["MRP"] = "0.00";
                                        // On this path the free row copies the sale person typed
                                        // for the billed line.
                                        newrw["Sale_Person"] = txtSP.Text.Trim();
                                        newrw["SCommPer"] = "0";
                                        newrw["SCommAmt"] = "0.00";
                                        tbl.Rows.Add(newrw);

                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    //End
                    inc1 = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    // The next serial is the highest value in column 0 plus one: rows numbered 1,
                    // 2 and 5 give 6. A cell that is not a whole number throws.
                    inc1++;
                    // txtSNo shows the serial the next added line will take.
                    txtSNo.Text = inc1.ToString();
                }
                else if (rowIndex == -1)
                {
                    // New-line path: rate and quantity go into the shared fields, and total below
                    // holds the gross.
                    rate = Convert.ToDouble(txtRate.Text.Trim());
                    quantity = Convert.ToDouble(numericUpDown3.Value);

                    // Same two-part discount parsing as the edit path: "10+5" gives 10 and 5, "10"
                    // gives 10 and 0, and empty gives 0 and 0.
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        discount1 = 0;
                        discount3 = 0;
                    }
                    else if (txtDisc.Text.Contains("+"))
                    {
                        discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring((txtDisc.Text.Trim().IndexOf("+") + 1)));
                        if (string.IsNullOrEmpty(discount3.ToString()))
                        {
                            discount3 = 0;
                        }
                        else
                        {
                            discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring((txtDisc.Text.Trim().IndexOf("+") + 1)));
                        }
                    }
                    else
                    {
                        discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                        discount3 = 0;
                    }

                    // The gross for a new line: a rate of 250 and a quantity of 4 give 1000.
                    total = rate * quantity;
                    double discountA = 0;
                    caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    // discountA is the sequential discount: on 1000 with "10+5", 100 + 45 = 145.
                    discountA = Convert.ToDouble(caldiscount2 * discount3 / 100) + caldiscount1;

                    double uamt = 0;
                    // uamt starts as the gross less the first discount only, 900 on 1000 with
                    // "10+5". If no tax branch below replaces it, vatA stays 0 and this value
                    // becomes the line's non-taxable amount.
                    uamt = Convert.ToDouble(total - ((total * discount1) / 100));
                    Convert.ToDecimal(uamt);

                    // vatA holds the line tax in this path, as totalVAT does in the other two.
                    double vatA = 0;
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {

                            // Extra on the value: the base is the full gross, and no cent rounding
                            // is applied to this tax.
                            if (stax == "Extra")
                            {
                                uamt = total;
                                vatA = total * vat / 100;

                            }

                            // The tax is backed out of the gross in both branches, without the
                            // discount: 105 at 5% gives base 100 and tax 5.
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {
                                    // Sets the shared total field to the gross, which is the value
                                    // it already holds from above.
                                    total = Convert.ToDouble(rate * quantity);
                                    uamt = (Convert.ToDouble(rate * quantity) / (100 + vat)) * 100;
                                    vatA = uamt * vat / 100;
                                }
                                else
                                {
                                    uamt = (Convert.ToDouble(rate * quantity) / (100 + vat)) * 100;
                                    vatA = uamt * vat / 100;

                                }
                                // The backed-out tax then goes through the taxtype rounding with
                                // the roundtax threshold on its cents.
                                value = vatA;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(value);
                                    }
                                    else
                                    {
                                        vatA = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(value);
                                    }
                                    else
                                    {
                                        vatA = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values >= roundtax)
                                    {
                                        vatA = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        vatA = value;
                                    }
                                }
                                else
                                {
                                    vatA = value;
                                }

                            }
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // Discounted base: gross less both discounts, 1000 − 145 = 855.
                                uamt = total - discountA;
                                // At 5%, value is 42.75. The cents 75 decide the floor or ceiling
                                // against roundtax, and round keeps the whole-number cents.
                                value = uamt * vat / 100;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = Math.Floor(uamt * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = uamt * vat / 100;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = Math.Floor(uamt * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = Math.Ceiling(uamt * vat / 100);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = Math.Ceiling(uamt * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = uamt * vat / 100;
                                    }
                                }
                                else
                                {
                                    round = values;
                                    round1 = round1 + round;
                                    vatA = uamt * vat / 100;
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {
                                    total = Convert.ToDouble(rate * quantity);
                                    uamt = ((Convert.ToDouble(rate * quantity) / (100 + vat)) * 100);
                                    vatA = uamt * vat / 100;
                                }
                                else
                                {
                                    // With a discount, the discount comes off the gross before the
                                    // tax is backed out: (1050 − 50) / 105 × 100 ≈ 952.38.
                                    uamt = ((Convert.ToDouble(rate * quantity) - discountA) / (100 + vat)) * 100;
                                    vatA = uamt * vat / 100;
                                }
                                // The cent rounding acts on the backed-out tax, and the base uamt
                                // keeps its exact value.
                                value = vatA;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(value);
                                    }
                                    else
                                    {
                                        vatA = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(value);
                                    }
                                    else
                                    {
                                        vatA = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values >= roundtax)
                                    {
                                        vatA = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        vatA = value;
                                    }
                                }
                                else
                                {
                                    vatA = value;
                                }

                            }
                        }
                        // Compound case for a new line: vatA uses the combined rate, and calVAT1
                        // records the linked factor's part of the same base.
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // With vat 7 and vat1 5 on a 200 gross, vatA is 14 and calVAT1
                                    // is 10, with no rounding.
                                    uamt = total;
                                    vatA = total * vat / 100;
                                    calVAT1 = uamt * vat1 / 100;

                                }
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        // Both branches back the combined rate out of the
                                        // undiscounted gross, so a discount does not change the
                                        // base here.
                                        uamt = (Convert.ToDouble(rate * quantity) / (100 + vat)) * 100;
                                        vatA = uamt * vat / 100;
                                        calVAT1 = uamt * vat1 / 100;
                                    }
                                    else
                                    {
                                        uamt = (Convert.ToDouble(rate * quantity) / (100 + vat)) * 100;
                                        vatA = uamt * vat / 100;
                                        calVAT1 = uamt * vat1 / 100;
                                    }
                                    value = vatA;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            vatA = Math.Floor(value);
                                        }
                                        else
                                        {
                                            vatA = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            vatA = Math.Floor(value);
                                        }
                                        else
                                        {
                                            vatA = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values >= roundtax)
                                        {
                                            vatA = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            vatA = value;
                                        }
                                    }
                                    else
                                    {
                                        vatA = value;
                                    }

                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Discounted compound base: gross less both discounts. calVAT1
                                    // is the exact linked part, and vatA is rounded below.
                                    uamt = total - discountA;
                                    value = uamt * vat / 100;
                                    calVAT1 = uamt * vat1 / 100;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            vatA = Math.Floor(uamt * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            vatA = uamt * vat / 100;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            vatA = Math.Floor(uamt * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            vatA = Math.Ceiling(uamt * vat / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            vatA = Math.Ceiling(uamt * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            vatA = uamt * vat / 100;
                                        }
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        vatA = uamt * vat / 100;
                                    }
                                }
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        uamt = (Convert.ToDouble(rate * quantity) / (100 + vat)) * 100;
                                        vatA = uamt * vat / 100;
                                        calVAT1 = uamt * vat1 / 100;
                                    }
                                    else
                                    {
                                        // The discount comes off the gross before the combined
                                        // rate is backed out; vatA and calVAT1 share this base.
                                        uamt = ((Convert.ToDouble(rate * quantity) - discountA) / (100 + vat)) * 100;
                                        vatA = uamt * vat / 100;
                                        calVAT1 = uamt * vat1 / 100;
                                    }
                                    value = vatA;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            vatA = Math.Floor(value);
                                        }
                                        else
                                        {
                                            vatA = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            vatA = Math.Floor(value);
                                        }
                                        else
                                        {
                                            vatA = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values >= roundtax)
                                        {
                                            vatA = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            vatA = value;
                                        }
                                    }
                                    else
                                    {
                                        vatA = value;
                                    }
                                }
                            }
                            // taxod "Y" rounds an Extra second component by its cents. Without the
                            // flag, an Extra component stays exact, while an Inclusive one is
                            // rounded either way.
                            if (taxod == "Y")
                            {
                                if (stax1 == "Extra")
                                {
                                    // For a 200 base at vat2 2, value is 4.00, so no rounding
                                    // changes it.
                                    value = uamt * vat2 / 100;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(uamt * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = uamt * vat2 / 100;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(uamt * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(uamt * vat2 / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(uamt * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = uamt * vat2 / 100;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = uamt * vat2 / 100;
                                    }
                                }
                                // An Inclusive own structure gives the same product in both
                                // branches, then the usual cent rounding.
                                if (stax1 == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        calVAT2 = uamt * vat2 / 100;
                                    }
                                    else
                                    {
                                        calVAT2 = uamt * vat2 / 100;
                                    }
                                    value = calVAT2;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }
                                }
                            }
                            else
                            {
                                // Without the flag, an Extra second component is the plain product
                                // of base and vat2.
                                if (stax1 == "Extra")
                                {
                                    calVAT2 = uamt * vat2 / 100;
                                }
                                if (stax1 == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        calVAT2 = uamt * vat2 / 100;
                                    }
                                    else
                                    {
                                        calVAT2 = uamt * vat2 / 100;
                                    }
                                    value = calVAT2;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }
                                }
                            }
                        }
                    }
                    // "Amount" uses vat as a fixed sum for the line: a factor of 15 adds 15
                    // regardless of quantity.
                    if (cumtype == "Amount")
                    {
                        if (taxon == "On Value")
                        {
                            // On Value: the base is the gross and the fixed sum is taken as it is.
                            uamt = total;
                            vatA = vat;
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // On Discounted Value with Extra: only the fixed sum is rounded,
                                // and the base keeps the value it had before this block.
                                string[] val = vat.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        vatA = vat;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        vatA = Math.Ceiling(vat);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        vatA = Math.Ceiling(vat);
                                    }
                                    else
                                    {
                                        vatA = vat;
                                    }
                                }
                                else
                                {
                                    vatA = vat;
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                // Inclusive with a fixed sum backs it out of the discounted gross:
                                // 500 gross, 20 discount and a fixed 15 give a base of 465 and a
                                // net of 480.
                                uamt = total - discountA - vat;
                                string[] val = vat.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        vatA = vat;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        vatA = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        vatA = Math.Ceiling(vat);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        vatA = Math.Ceiling(vat);
                                    }
                                    else
                                    {
                                        vatA = vat;
                                    }
                                }
                                else
                                {
                                    vatA = vat;
                                }
                            }
                        }
                    }
                    //cal
                    if (stax == "Inclusive")
                    {
                        // For Inclusive prices the net is base plus tax; both branches compute the
                        // same value.
                        if (discount1 == 0 && discount3 == 0)
                        {
                            value = uamt + vatA;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = uamt + vatA;
                            subvalue1 = value.ToString("0.00");
                        }
                    }
                    else
                    {
                        // For Extra prices the net is gross less discount plus tax: 1000 − 145 +
                        // 42.75 = 897.75.
                        value = total - discountA + vatA;
                        subvalue1 = value.ToString("0.00");
                    }
                    // As in the edit path, the branches below store the net's cents in values; the
                    // net itself comes from subvalue1.
                    double subValue = 0;
                    if (stax == "Inclusive")
                    {
                        if (taxcode == "NT")
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                        else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                        else
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                    }
                    else if (taxcode == "NT")
                    {
                        string[] val = value.ToString("0.00").Split('.');
                        values = Convert.ToDouble(val[1]);
                    }
                    else
                    {
                        string[] val = value.ToString("0.00").Split('.');
                        values = Convert.ToDouble(val[1]);
                    }
                    // subValue is the net rounded to two decimals through its text form.
                    subValue = Convert.ToDouble(subvalue1);
                    txtNAmount.Text = subValue.ToString("0.00");
                    // With no tax, the base moves to the non-taxable amount and Taxable_Amt
                    // becomes 0; for example 150 becomes nontax "150.00".
                    if (vatA == 0)
                    {
                        nontax = uamt.ToString("0.00");
                        uamt = 0;
                    }
                    else
                    {
                        nontax = "0.00";
                    }
                    // Commission from the net: 897.75 at spcomm 0 gives 0; a net of 500 at 2 gives
                    // 10.
                    spcommamt = subValue * spcomm / 100;
                    //..End
                    DataTable tbl = dataGridView1.DataSource as DataTable;
                    // The new line is added as a DataRow of the bound table, and the grid shows it
                    // through the binding. S_No takes txtSNo, which holds the next serial.
                    DataRow newrw;
                    newrw = tbl.NewRow();
                    newrw["S_No"] = txtSNo.Text.Trim();
                    newrw["Item_Code"] = txtCode.Text.Trim();
                    newrw["Item_Description"] = txtDescription.Text.Trim();
                    if (stax == "Inclusive")
                    {
                        if (discount1 == 0)
                        {
                            // For Inclusive prices without a first discount, the rate is the base
                            // per unit rounded to a whole number: 200 over 3 gives 67. With a
                            // first discount it is the gross per unit.
                            newrw["Rate"] = Math.Round(uamt / Convert.ToDouble(numericUpDown3.Value));
                        }
                        else
                        {
                            newrw["Rate"] = Math.Round(total / Convert.ToDouble(numericUpDown3.Value));
                        }
                    }
                    else
                    {
                        newrw["Rate"] = txtRate.Text.Trim();
                    }
                    // Quantity is stored as the spinner's decimal value.
                    newrw["Quantity"] = numericUpDown3.Value;
                    if (stax == "Inclusive")
                    {
                        if (discount1 == 0)
                        {
                            // SubTotal is the backed-out base for Inclusive prices without a first
                            // discount, otherwise the gross rounded to two places.
                            newrw["SubTotal"] = Math.Round(uamt, 2);
                        }
                        else
                        {
                            newrw["SubTotal"] = Math.Round(total, 2);
                        }
                    }
                    else
                    {
                        newrw["SubTotal"] = Math.Round(total, 2);
                    }
                    // NetAmount is the rounded net as text, for example "897.75".
                    newrw["NetAmount"] = subValue.ToString("0.00");
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        newrw["Discount_Percentage"] = "0";
                    }
                    else
                    {
                        // Discount_Percentage keeps the typed text, so "10+5" is stored as it was
                        // entered.
                        newrw["Discount_Percentage"] = txtDisc.Text.Trim();
                    }
                    // VAT_Percentage holds the combined rate, 7.00 for a 5 + 2 compound structure.
                    newrw["VAT_Percentage"] = vat.ToString("0.00");
                    // Discount holds the computed amount, not the percentage: "145.00" for the
                    // example above.
                    newrw["Discount"] = discountA.ToString("0.00");
                    newrw["VAT"] = Math.Round(vatA, 2);
                    // After the nontax step, Taxable_Amt is 0 for untaxed lines.
                    newrw["Taxable_Amt"] = Math.Round(uamt, 2);
                    newrw["Tax_Code"] = taxcode;
                    // Type "Billed" makes the line a target for the billed-row search, so a later
                    // identical entry merges into it.
                    newrw["Type"] = "Billed";
                    newrw["NonTax_Amt"] = nontax;
                    // Item_Rate keeps the typed rate, which the billed-row search compares with
                    // txtRate.
                    newrw["Item_Rate"] = itemrateget;
                    // Only compound structures fill VT, VT_Value, ST and ST_Value with the factors
                    // and their component sums. Other lines get "NT" and "0.00".
                    if (taxon == "On Tax")
                    {
                        newrw["VT"] = vat1;
                        newrw["VT_Value"] = Math.Round(calVAT1, 2);
                        newrw["ST"] = vat2;
                        newrw["ST_Value"] = Math.Round(calVAT2, 2);
                    }
                    else
                    {
                        newrw["VT"] = "NT";
                        newrw["VT_Value"] = "0.00";
                        newrw["ST"] = "NT";
                        newrw["ST_Value"] = "0.00";
                    }
                    // MRP and the sale person are stored as typed, and the commission comes from
                    // the net amount above.
                    newrw["MRP"] = txtMRP.Text.Trim();
                    newrw["Sale_Person"] = txtSP.Text.Trim();
                    newrw["SCommPer"] = spcomm;
                    newrw["SCommAmt"] = spcommamt.ToString("0.00");
                    tbl.Rows.Add(newrw);
                    // The serial advances right after the billed row is added, so the free row
                    // below takes the following number: billed row 6, free row 7.
                    inc1 = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    inc1++;
                    txtSNo.Text = inc1.ToString();
                    //ForFree
                    if (iqoh != "" && iqoh != "0" && ifqty != "" && ifqty != "0" && (billed != "0" && billed != "" && fqty != "0" && fqty != ""))
                    {
                        // On this path no existing free row is looked up; a new free row is added
                        // whenever the offer fields are set and at least one full set is bought.
                        string sql3 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                        da = new SqlDataAdapter(sql3, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            itemRow = ds.Tables["APOS_Item_Master"].Rows[0];
                            // 10 units with billed 4 gives 2 full sets, so fqty 1 gives a free
                            // quantity of 2.
                            int bname = Convert.ToInt32(numericUpDown3.Value) / Convert.ToInt32(billed);
                            if (bname != 0)
                            {
                                // billed × bname never exceeds the quantity for positive values,
                                // since bname is the floor of quantity over billed.
                                if ((Convert.ToDouble(billed) * bname) <= Convert.ToDouble(numericUpDown3.Value))
                                {
                                    // tbl is taken again from the grid's DataSource before the
                                    // free row is added.
                                    tbl = dataGridView1.DataSource as DataTable;

                                    newrw = tbl.NewRow();
                                    // The free row takes the serial advanced after the billed row.
                                    newrw["S_No"] = txtSNo.Text.Trim();
                                    newrw["Item_Code"] = freeitem;
                                    newrw["Item_Description"] = fdescription;
                                    newrw["Rate"] = frate;
                                    newrw["Quantity"] = (Convert.ToDouble(fqty) * bname).ToString();
                                    newrw["SubTotal"] = "0";
                                    newrw["NetAmount"] = "0";
                                    newrw["Discount_Percentage"] = "0";
                                    newrw["VAT_Percentage"] = "0";
                                    newrw["Discount"] = "0";
                                    newrw["VAT"] = "0";
                                    newrw["Taxable_Amt"] = "0";
                                    newrw["Tax_Code"] = "NT";
                                    newrw["Type"] = "Free";
                                    newrw["FreeWith"] = txtCode.Text.Trim();
                                    newrw["NonTax_Amt"] = "0.00";
                                    newrw["Item_Rate"] = "0.00";
                                    newrw["VT"] = "NT";
                                    newrw["VT_Value"] = "0.00";
                                    newrw["ST"] = "NT";
                                    newrw["ST_Value"] = "0.00";
                                    newrw["MRP"] = "0.00";
                                    newrw["Sale_Person"] = txtSP.Text.Trim();
                                    // As on the other free-row paths, the free row stores zero
                                    // commission.
                                    newrw["SCommPer"] = "0";
                                    newrw["SCommAmt"] = "0.00";
                                    tbl.Rows.Add(newrw);

                                }
                                else
                                {
                                    // Returning here skips the final serial recount, the totals
                                    // and the reset of the entry boxes.
                                    return;
                                }
                            }
                        }
                    }
                    //End
                    inc1 = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    // The serial is recounted after the free row, so the next line follows it.
                    inc1++;
                    txtSNo.Text = inc1.ToString();
                }
                else
                {
                    // Merge path: the new quantity is the entered amount plus the row's existing
                    // quantity, 2 + 3 = 5.
                    double p1 = Convert.ToDouble(numericUpDown3.Value) + getcquan;
                    double lineRate = Convert.ToDouble(txtRate.Text.Trim());

                    // Same discount parsing as the other paths. The typed discount replaces the
                    // row's old discount for the whole merged quantity.
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        discount1 = 0;
                        discount3 = 0;
                    }
                    else if (txtDisc.Text.Contains("+"))
                    {
                        discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring((txtDisc.Text.Trim().IndexOf("+") + 1)));
                        if (string.IsNullOrEmpty(discount3.ToString()))
                        {
                            discount3 = 0;
                        }
                        else
                        {
                            discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring((txtDisc.Text.Trim().IndexOf("+") + 1)));
                        }
                    }
                    else
                    {
                        discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                        discount3 = 0;
                    }

                    // As in the edit path, these conversions throw on box text that is not a
                    // number, which ends in the catch block before the row changes.
                    Convert.ToDouble(txtSTotal.Text.Trim());
                    Convert.ToDouble(txtDiscount.Text.Trim());
                    Convert.ToDouble(txtTaxAmt.Text.Trim());
                    Convert.ToDouble(txtVAT.Text.Trim());
                    Convert.ToDouble(txtNAmount.Text.Trim());
                    // lineTotal uses the merged quantity: a rate of 120 over 5 units gives 600.
                    double lineTotal = lineRate * p1;
                    // The subtotal box briefly shows this line's gross; the totals step at the end
                    // overwrites it with the grid sum.
                    txtSTotal.Text = lineTotal.ToString("0.00");
                    caldiscount1 = Convert.ToDouble(lineTotal * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(lineTotal - caldiscount1);
                    // Discounts are recomputed on the merged gross: 600 with "10+5" gives 60 + 27
                    // = 87.
                    totalDiscount = Convert.ToDouble(caldiscount2 * discount3 / 100) + caldiscount1;

                    double taxable = 0;
                    totalVAT = 0;
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            // Extra on the value with cent rounding: 600 at 5% gives 30.00, so no
                            // rounding changes it.
                            if (stax == "Extra")
                            {
                                taxable = lineTotal;
                                totalVAT = lineTotal * vat / 100;
                                value = totalVAT;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else
                                {
                                    totalVAT = value;
                                }
                            }
                            // Inclusive backs the tax out of the merged gross without the
                            // discount: 630 at 5% gives base 600 and tax 30.
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {
                                    total = Convert.ToDouble(lineRate * p1);
                                    taxable = (Convert.ToDouble(lineRate * p1) / (100 + vat)) * 100;
                                    totalVAT = taxable * vat / 100;
                                }
                                else
                                {
                                    taxable = (Convert.ToDouble(lineRate * p1) / (100 + vat)) * 100;
                                    totalVAT = taxable * vat / 100;
                                }
                                value = totalVAT;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);

                                if (taxtype == "Low")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());
                                    round1 = round1 + round;
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                                else
                                {
                                    totalVAT = value;
                                }

                            }

                        }
                        // The base is the merged gross less both discounts: 600 − 87 = 513, taxed
                        // at vat.
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                taxable = lineTotal - totalDiscount;
                                value = taxable * vat / 100;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(taxable * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = taxable * vat / 100;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(taxable * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(taxable * vat / 100);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(taxable * vat / 100);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = taxable * vat / 100;
                                    }
                                }
                                else
                                {
                                    round = values;
                                    round1 = round1 + round;
                                    totalVAT = taxable * vat / 100;
                                }
                            }
                            // With discounts, the discount is taken off the merged gross before
                            // the tax is backed out.
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {
                                    lineTotal = Convert.ToDouble(lineRate * p1);
                                    taxable = ((Convert.ToDouble(lineRate * p1) / (100 + vat)) * 100);
                                    totalVAT = taxable * vat / 100;
                                }
                                else
                                {
                                    // For example, (630 − 30) / 105 × 100 ≈ 571.43 base and ≈
                                    // 28.57 tax.
                                    taxable = ((Convert.ToDouble(lineRate * p1) - totalDiscount) / (100 + vat)) * 100;
                                    totalVAT = taxable * vat / 100;
                                }
                                round = 0;
                                value = taxable * vat / 100;
                                value = totalVAT;
                                string[] val = value.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = value;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Floor(value);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(value);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = value;
                                    }
                                }
                                else
                                {
                                    round = values;
                                    round1 = round1 + round;
                                    totalVAT = value;
                                }
                            }
                        }
                        // Compound tax on the merged line: totalVAT uses the combined rate, and
                        // calVAT1 is the linked part.
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // The base here is lineTotal, the merged line's full total
                                    // before discount.
                                    taxable = lineTotal;
                                    totalVAT = lineTotal * vat / 100;
                                    calVAT1 = taxable * vat1 / 100;

                                }
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        // Both branches back the combined rate out of the
                                        // undiscounted merged gross.
                                        taxable = ((Convert.ToDouble(lineRate * p1) / (100 + vat)) * 100);
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    else
                                    {
                                        taxable = ((Convert.ToDouble(lineRate * p1) / (100 + vat)) * 100);
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    value = totalVAT;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values >= roundtax)
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Discounted compound base; calVAT1 stays exact, and only
                                    // totalVAT is rounded below.
                                    taxable = lineTotal - totalDiscount;
                                    value = taxable * vat / 100;
                                    calVAT1 = taxable * vat1 / 100;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor(taxable * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = taxable * vat / 100;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor(taxable * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling(taxable * vat / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling(taxable * vat / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = taxable * vat / 100;
                                        }
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = taxable * vat / 100;
                                    }
                                }
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        taxable = ((Convert.ToDouble(lineRate * p1) / (100 + vat)) * 100);
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    else
                                    {
                                        // The discount comes off the merged gross before the
                                        // combined rate is backed out.
                                        taxable = ((Convert.ToDouble(lineRate * p1) - totalDiscount) / (100 + vat)) * 100;
                                        totalVAT = taxable * vat / 100;
                                        calVAT1 = taxable * vat1 / 100;
                                    }
                                    value = totalVAT;

                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values.ToString());
                                        round1 = round1 + round;
                                        if (values >= roundtax)
                                        {
                                            totalVAT = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }
                                    }
                                    else
                                    {
                                        totalVAT = value;
                                    }
                                }
                            }
                            // Second component on the merged line. taxod "Y" rounds an Extra
                            // component, while an Inclusive one is rounded in both branches of the
                            // flag.
                            if (taxod == "Y")
                            {
                                if (stax1 == "Extra")
                                {
                                    value = taxable * vat2 / 100;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(taxable * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = taxable * vat2 / 100;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(taxable * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(taxable * vat2 / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(taxable * vat2 / 100);
                                        }
                                        else
                                        {
                                            calVAT2 = taxable * vat2 / 100;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }

                                }
                                if (stax1 == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    else
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    value = calVAT2;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }
                                }
                            }
                            else
                            {
                                // Without the flag, an Extra second component stays the exact
                                // product of base and vat2.
                                if (stax1 == "Extra")
                                {
                                    calVAT2 = taxable * vat2 / 100;
                                }
                                if (stax1 == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    else
                                    {
                                        calVAT2 = taxable * vat2 / 100;
                                    }
                                    value = calVAT2;
                                    string[] val = value.ToString("0.00").Split('.');
                                    values = Convert.ToDouble(val[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            calVAT2 = Math.Floor(value);
                                        }
                                        else
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {
                                        if (values >= roundtax)
                                        {
                                            calVAT2 = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            calVAT2 = value;
                                        }
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }
                                }
                            }
                        }
                    }
                    // Fixed-sum tax: the same sum applies however many units were merged into the
                    // line.
                    if (cumtype == "Amount")
                    {
                        if (taxon == "On Value")
                        {
                            taxable = lineTotal;
                            totalVAT = vat;
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                taxable = lineTotal - totalDiscount;
                                string[] val = vat.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else
                                {
                                    totalVAT = vat;
                                }
                            }
                            if (stax == "Inclusive")
                            {
                                // Inclusive fixed sum on the merged line: 600 gross, 87 discount
                                // and a fixed 15 give a base of 498 and a net of 513.
                                taxable = (lineTotal - totalDiscount - vat);
                                string[] val = vat.ToString("0.00").Split('.');
                                values = Convert.ToDouble(val[1]);
                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        totalVAT = Math.Floor(vat);
                                    }
                                    else
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        totalVAT = Math.Ceiling(vat);
                                    }
                                    else
                                    {
                                        totalVAT = vat;
                                    }
                                }
                                else
                                {
                                    totalVAT = vat;
                                }
                            }
                        }
                    }
                    //cal
                    if (stax == "Inclusive")
                    {
                        // Inclusive net is base plus tax; both branches compute the same value.
                        if (discount1 == 0 && discount3 == 0)
                        {
                            value = taxable + totalVAT;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = taxable + totalVAT;
                            subvalue1 = value.ToString("0.00");
                        }
                    }
                    else
                    {
                        // Extra net on the merged line: 600 − 87 + 25.65 = 538.65 at 5% on 513.
                        value = lineTotal - totalDiscount + totalVAT;
                        subvalue1 = value.ToString("0.00");
                    }
                    double subValue = 0;
                    if (stax == "Inclusive")
                    {
                        if (taxcode == "NT")
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                        else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                        else
                        {
                            string[] val = value.ToString("0.00").Split('.');
                            values = Convert.ToDouble(val[1]);
                        }
                    }
                    else if (taxcode == "NT")
                    {
                        string[] val = value.ToString("0.00").Split('.');
                        values = Convert.ToDouble(val[1]);
                    }
                    else
                    {
                        string[] val = value.ToString("0.00").Split('.');
                        values = Convert.ToDouble(val[1]);
                    }
                    // subValue is the net rounded to two decimals through its text form.
                    subValue = Convert.ToDouble(subvalue1);
                    txtNAmount.Text = subValue.ToString("0.00");
                    // An untaxed merged line moves its base to the non-taxable column and zeroes
                    // taxable.
                    if (totalVAT == 0)
                    {
                        nontax = taxable.ToString("0.00");
                        taxable = 0;
                    }
                    else
                    {
                        nontax = "0.00";
                    }
                    // Commission comes from the merged net: 538.65 at spcomm 0 gives 0; a net of
                    // 500 at 2 gives 10.
                    spcommamt = subValue * spcomm / 100;
                    //..End
                    dataGridView1[1, rowIndex].Value = txtCode.Text.Trim();
                    // The merged line is written to rowIndex, the row the billed search found.
                    // These writes must come before the free-row loop below, which reuses
                    // rowIndex.
                    dataGridView1[2, rowIndex].Value = txtDescription.Text.Trim();
                    if (stax == "Inclusive")
                    {
                        if (discount1 == 0)
                        {
                            // Per-unit rate over the merged quantity: a base of 600 over 5 gives
                            // 120.
                            dataGridView1[3, rowIndex].Value = Math.Round(taxable / p1);
                        }
                        else
                        {
                            dataGridView1[3, rowIndex].Value = Math.Round(lineTotal / p1);
                        }
                    }
                    else
                    {
                        dataGridView1[3, rowIndex].Value = txtRate.Text.Trim();
                    }
                    // Column 4 gets the merged quantity p1, a double.
                    dataGridView1[4, rowIndex].Value = p1;
                    if (stax == "Inclusive")
                    {
                        if (discount1 == 0)
                        {
                            // The subtotal cell follows the same rule as the other paths: base for
                            // Inclusive without a first discount, otherwise the merged gross.
                            dataGridView1[5, rowIndex].Value = Math.Round(taxable, 2);
                        }
                        else
                        {
                            dataGridView1[5, rowIndex].Value = Math.Round(lineTotal, 2);
                        }
                    }
                    else
                    {
                        dataGridView1[5, rowIndex].Value = Math.Round(lineTotal, 2);
                    }
                    // Column 6 takes the merged net, which the totals step sums.
                    dataGridView1[6, rowIndex].Value = subValue.ToString("0.00");
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        dataGridView1[14, rowIndex].Value = "0";
                    }
                    else
                    {
                        dataGridView1[14, rowIndex].Value = txtDisc.Text.Trim();
                    }
                    dataGridView1[16, rowIndex].Value = totalDiscount.ToString("0.00");
                    // The merged tax, rounded to two places, replaces the row's old tax.
                    dataGridView1[17, rowIndex].Value = Math.Round(totalVAT, 2);
                    dataGridView1[18, rowIndex].Value = taxable.ToString("0.00");
                    dataGridView1[19, rowIndex].Value = taxcode;
                    dataGridView1[28, rowIndex].Value = nontax;
                    dataGridView1[29, rowIndex].Value = itemrateget;
                    // Compound split columns are refreshed for the merged line; other lines get
                    // "NT" and "0.00".
                    if (taxon == "On Tax")
                    {
                        dataGridView1[30, rowIndex].Value = vat1;
                        dataGridView1[31, rowIndex].Value = Math.Round(calVAT1, 2);
                        dataGridView1[32, rowIndex].Value = vat2;
                        dataGridView1[33, rowIndex].Value = Math.Round(calVAT2, 2);
                    }
                    else
                    {
                        dataGridView1[30, rowIndex].Value = "NT";
                        dataGridView1[31, rowIndex].Value = "0.00";
                        dataGridView1[32, rowIndex].Value = "NT";
                        dataGridView1[33, rowIndex].Value = "0.00";
                    }
                    dataGridView1[34, rowIndex].Value = txtMRP.Text.Trim();
                    // The sale person and commission are overwritten with the current entry's
                    // values.
                    dataGridView1[36, rowIndex].Value = txtSP.Text.Trim();
                    dataGridView1[37, rowIndex].Value = spcomm;
                    dataGridView1[38, rowIndex].Value = spcommamt.ToString("0.00");
                    //FOR FREE QTY
                    foreach (DataGridViewRow row1 in dataGridView1.Rows)
                    {
                        // This search reuses rowIndex. billtype keeps the "Billed" value from the
                        // first search unless a free row for freeitem is found here.
                        if (row1.Cells[1].Value.ToString().Equals(freeitem) && row1.Cells[26].Value.ToString().Equals("Free"))
                        {
                            rowIndex = row1.Index;
                            code = dataGridView1[1, rowIndex].Value.ToString();
                            quan = Convert.ToDouble(dataGridView1[4, rowIndex].Value.ToString());
                            billtype = dataGridView1[26, rowIndex].Value.ToString();
                        }
                    }
                    // The offer applies only when iqoh and ifqty are both neither empty nor "0".
                    if (iqoh != "" && iqoh != "0" && ifqty != "" && ifqty != "0")
                    {

                        // An existing free row for freeitem is resized or removed; otherwise the
                        // else-if below may add one.
                        if (code == freeitem && billtype == "Free")
                        {
                            if (billed != "0" && billed != "" && fqty != "0" && fqty != "")
                            {
                                string sql3 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                                da = new SqlDataAdapter(sql3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    itemRow = ds.Tables["APOS_Item_Master"].Rows[0];
                                    // Full sets are counted on the merged quantity: 5 units with
                                    // billed 2 gives 2 sets.
                                    int bname = Convert.ToInt32(p1) / Convert.ToInt32(billed);
                                    if (bname == 0)
                                    {
                                        // The linked free row is the one of type "Free" for
                                        // freeitem whose column 27 holds the current code; the
                                        // last match wins.
                                        foreach (DataGridViewRow row7 in dataGridView1.Rows)
                                        {
                                            if (row7.Cells[26].Value.ToString().Equals("Free") && row7.Cells[1].Value.ToString().Equals(freeitem) && row7.Cells[27].Value.ToString().Equals(txtCode.Text.Trim()))
                                            {
                                                rowIndex = row7.Index;
                                                freewith = dataGridView1[27, rowIndex].Value.ToString();
                                            }
                                        }
                                        if (txtCode.Text.Trim() == freewith)
                                        {
                                            // This path removes the free row from the grid's row
                                            // collection by index.
                                            dataGridView1.Rows.RemoveAt(rowIndex);
                                        }
                                    }
                                    else if ((Convert.ToDouble(billed) * bname) <= Convert.ToDouble(p1))
                                    {
                                        // The free row is rewritten in place for the merged
                                        // quantity, with zero amounts and "NT" tax.
                                        dataGridView1[1, rowIndex].Value = freeitem;
                                        dataGridView1[2, rowIndex].Value = fdescription;
                                        dataGridView1[3, rowIndex].Value = frate;
                                        dataGridView1[4, rowIndex].Value = (Convert.ToDouble(fqty) * bname).ToString();
                                        dataGridView1[5, rowIndex].Value = "0";
                                        dataGridView1[6, rowIndex].Value = "0";
                                        dataGridView1[16, rowIndex].Value = "0";
                                        dataGridView1[17, rowIndex].Value = "0";
                                        dataGridView1[18, rowIndex].Value = "0";
                                        dataGridView1[19, rowIndex].Value = "NT";
                                        dataGridView1[26, rowIndex].Value = "Free";
                                        dataGridView1[27, rowIndex].Value = txtCode.Text.Trim();
                                        dataGridView1[29, rowIndex].Value = "0";
                                        dataGridView1[30, rowIndex].Value = "NT";
                                        dataGridView1[31, rowIndex].Value = "0.00";
                                        dataGridView1[32, rowIndex].Value = "NT";
                                        dataGridView1[33, rowIndex].Value = "0.00";
                                        dataGridView1[34, rowIndex].Value = "0.00";
                                        // On this path the free row's sale person cell is set to
                                        // empty text.
                                        dataGridView1[36, rowIndex].Value = "";
                                        dataGridView1[37, rowIndex].Value = "0";
                                        dataGridView1[38, rowIndex].Value = "0.00";
                                    }
                                    else
                                    {
                                        // Returning here skips the serial recount, the totals and
                                        // the reset of the entry boxes.
                                        return;
                                    }
                                }
                            }
                        }
                        else if (billed != "0" && billed != "" && fqty != "0" && fqty != "")
                        {
                            // No free row exists yet for this item, so a new one is added when a
                            // full set is covered.
                            string sql3 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                            da = new SqlDataAdapter(sql3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Item_Master");
                            con.Close();
                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                            {
                                itemRow = ds.Tables["APOS_Item_Master"].Rows[0];
                                // For example, 5 merged units with billed 2 and fqty 1 add a free
                                // row for 2 units.
                                int bname = Convert.ToInt32(p1) / Convert.ToInt32(billed);
                                if (bname != 0)
                                {
                                    if ((Convert.ToDouble(billed) * bname) <= Convert.ToDouble(p1))
                                    {
                                        // The free row is added to the bound DataTable, which must
                                        // be the grid's DataSource.
                                        DataTable tbl = dataGridView1.DataSource as DataTable;
                                        DataRow newrw;
                                        newrw = tbl.NewRow();
                                        // txtSNo was not advanced on this path before the free
                                        // row, so the free row takes the serial the box holds.
                                        newrw["S_No"] = txtSNo.Text.Trim();
                                        newrw["Item_Code"] = freeitem;
                                        newrw["Item_Description"] = fdescription;
                                        newrw["Rate"] = frate;
                                        newrw["Quantity"] = (Convert.ToDouble(fqty) * bname).ToString();
                                        newrw["SubTotal"] = "0";
                                        newrw["NetAmount"] = "0";
                                        newrw["Discount_Percentage"] = "0";
                                        newrw["VAT_Percentage"] = "0";
                                        newrw["Discount"] = "0";
                                        newrw["VAT"] = "0";
                                        newrw["Taxable_Amt"] = "0";
                                        newrw["Tax_Code"] = "NT";
                                        newrw["Type"] = "Free";
                                        newrw["FreeWith"] = txtCode.Text.Trim();
                                        newrw["NonTax_Amt"] = "0.00";
                                        newrw["Item_Rate"] = "0.00";
                                        newrw["VT"] = "NT";
                                        newrw["VT_Value"] = "0.00";
                                        newrw["ST"] = "NT";
                                        newrw["ST_Value"] = "0.00";
                                        newrw["MRP"] = "0.00";
                                        // The free row added on this path gets an empty sale
                                        // person and zero commission.
                                        newrw["Sale_Person"] = "";
                                        newrw["SCommPer"] = "0";
                                        newrw["SCommAmt"] = "0.00";
                                        tbl.Rows.Add(newrw);
                                    }
                                    else
                                    {
                                        // Returning here leaves the totals and entry boxes as they
                                        // were before the free-row step.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    //End
                    inc1 = dataGridView1.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    // Next serial after any free row added or removed above.
                    inc1++;
                    txtSNo.Text = inc1.ToString();
                }
                // The order subtotal sums column 5 over all rows; free rows add 0.
                double col = 0;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    col = col + Convert.ToDouble(dataGridView1.Rows[j].Cells[5].Value);
                }
                // Overwrites the per-line gross shown earlier with the order subtotal.
                txtSTotal.Text = col.ToString("0.00");
                double result = 0;
                double result1 = 0;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    // Sums every line's net from column 6, free rows adding 0.
                    result = result + Convert.ToDouble(dataGridView1.Rows[j].Cells[6].Value);
                }
                // The order net's cents decide the total rounding, in the same way as for line
                // tax.
                string[] totalParts = result.ToString("0.00").Split('.');
                values = Convert.ToDouble(totalParts[1]);

                // valuetype and roundvalue work like taxtype and roundtax but on the order net.
                // getroundvalue records the adjustment: 1234.37 with roundvalue 50 and "Both"
                // gives 1234 and −0.37, while 1234.62 gives 1235 and 0.38.
                if (valuetype == "Low")
                {
                    if (values < roundvalue)
                    {
                        result1 = Math.Floor(result);
                        // Rounding down records a negative adjustment equal to the dropped cents:
                        // 37 gives −0.37.
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        result1 = result;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    if (values < roundvalue)
                    {
                        result1 = Math.Floor(result);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        result1 = Math.Ceiling(result);
                        // Rounding up records the cents added: 62 gives (100 − 62) / 100 = 0.38.
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    if (values >= roundvalue)
                    {
                        result1 = Math.Ceiling(result);
                        getroundvalue = (100 - values) / 100;
                    }
                    else
                    {
                        // "High" below the threshold keeps the exact net and records no
                        // adjustment.
                        result1 = result;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    result1 = result;
                    getroundvalue = 0;
                }
                // The net box shows the rounded order net, replacing the line net set earlier.
                txtNAmount.Text = result1.ToString("0.00");

                double getdvalue = 0;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    getdvalue = getdvalue + Convert.ToDouble(dataGridView1.Rows[j].Cells[16].Value);
                }
                // The format "-0.00" puts a literal minus in front, so a discount total of 145
                // shows as "-145.00".
                txtDiscount.Text = getdvalue.ToString("-0.00");
                double getvat = 0;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    getvat = getvat + Convert.ToDouble(dataGridView1.Rows[j].Cells[17].Value);
                }
                // The order tax is the sum of each line's rounded tax from column 17.
                txtVAT.Text = getvat.ToString("0.00");
                double gettaxamt = 0;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    // Rows coded "NT", such as free rows, add nothing to the taxable total.
                    taxcode1 = dataGridView1.Rows[j].Cells[19].Value.ToString();
                    if (taxcode1 == "NT")
                    {
                        gettaxamt = gettaxamt + 0;
                    }
                    else
                    {
                        gettaxamt = gettaxamt + Convert.ToDouble(dataGridView1.Rows[j].Cells[18].Value);
                    }
                }
                // The taxable total sums column 18 over every row not coded "NT".
                txtTaxAmt.Text = gettaxamt.ToString("0.00");
                double nontAmt = 0;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    nontAmt = nontAmt + Convert.ToDouble(dataGridView1.Rows[j].Cells[28].Value);
                }
                // nonTaxAmt holds the sum of column 28 as text with two decimals.
                nonTaxAmt = nontAmt.ToString("0.00");
                // The entry boxes are cleared so the next item starts empty.
                txtCode.Text = "";
                txtDescription.Text = "";
                txtRate.Text = "";
                numericUpDown3.Value = 1;
                txtMRP.Text = "";
                // The discount box is reset to "0", which parses as no discount on the next entry.
                txtDisc.Text = "0";
                // Resetting modindex makes the next call use the new-line or merge path unless a
                // row is chosen for editing again.
                modindex = -1;
                txtSP.Text = "";
                // The product picture is cleared together with the entry boxes.
                PRODUCTPIC.Image = null;
                dataGridView1.ClearSelection();

                // With rows present, the last row is selected and made the current cell.
                if (dataGridView1.Rows.Count > 0)
                {
                    int rIndex = dataGridView1.Rows.Count - 1;
                    dataGridView1.Rows[rIndex].Selected = true;
                    // Setting CurrentCell also moves the grid's focus cell to the first column of
                    // the last row.
                    dataGridView1.CurrentCell = dataGridView1.Rows[rIndex].Cells[0];
                    if (dataGridView1.Rows.Count > 1)
                    {
                        // With more than one row, the view scrolls down by one row so the newest
                        // line stays visible.
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                // Focus returns to the code box for the next item.
                txtCode.Focus();
            }
            catch (SqlException msg)
            {
                // Database errors show the same fixed error box as other failures; the exception
                // text is not displayed.
                msg.ToString();
                MessageBox.Show("RunTime Error 40003", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception msg)
            {
                // Any other failure, such as a parse error or a missing item row, ends here with
                // the same error box.
                msg.ToString();
                MessageBox.Show("RunTime Error 40003", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // SqlConnection.Close does nothing on a closed connection, so this runs safely
                // after the explicit closes above.
                con.Close();
            }
        }
	}
}
