/*
 * Enters one item line into the return grid dgvRETURN, either rewriting the row with the same item
 * code and description or adding a new one. PassEntry first finds that row. It then asks
 * APOS_Wastage or APOS_Return whether the reference is stored and reads the tax structure from
 * APOS_Tax_Structure. It loads form fields, calls StaxStructure(), writes the results into the
 * grid, clears the entry controls and re-adds the totals. Intermediate values live in form fields
 * (rowIndex, taxon, stax, sfact and more), so each step reads what earlier steps or earlier calls
 * left there. The shared connection con is closed again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS {
    public partial class ReturnForm : Form {
        public void PassEntry(string iqoh, string ipur, string fulldesc, string icode, string iamt, string iuom, string itax) {
            // Every failure lands in the catch blocks at the end, which show the exception's message. A
            // bad number, a null cell or an SQL error partway through leaves the grid as far as it
            // got, and the entry fields keep their text when the failure comes before the clearing
            // step.
            try {
                // Find matching row by code and description
                bool matched = false;
                // Scans every grid row and compares cell 1 with icode and cell 2 with fulldesc by
                // ordinal, case-sensitive equality, so "Pen" and "pen" count as different items
                // and lead to the add-a-row branch. The loop has no break: when rows 1 and 4 both
                // match, rowIndex, code, idesc and getQty end up from row 4. An empty grid leaves
                // matched false. A cell 1 or 2 holding null throws NullReferenceException from
                // ToString.
                foreach (DataGridViewRow row in dgvRETURN.Rows) {
                    if (row.Cells[1].Value.ToString().Equals(icode) && row.Cells[2].Value.ToString().Equals(fulldesc)) {
                        // rowIndex is the grid's display index. Cases 1 and 2 map it to the
                        // DataTable row bound to that grid row before writing.
                        rowIndex = row.Index;
                        matched = true;
                        code = dgvRETURN.Rows[rowIndex].Cells[1].Value.ToString();
                        idesc = dgvRETURN.Rows[rowIndex].Cells[2].Value.ToString();
                        // getQty is the quantity the matched row already shows in cell 5, parsed
                        // from its text. It is later compared as text, not as a number, against
                        // iqoh in the wastage branch and against the spinner value otherwise. Cell
                        // 5 holding "abc" throws FormatException here, before anything is written.
                        getQty = Convert.ToDouble(dgvRETURN.Rows[rowIndex].Cells[5].Value.ToString());
                    }
                }

                // code and idesc are fields, not locals. matched ensures they were set by this
                // call's loop and not left from an earlier call when no row matched this time.
                if (matched && code == icode && idesc == fulldesc) {
                    // Check if reference exists in Wastage table
                    con.Open();
                    // The connection is opened by hand because SqlCommand.ExecuteReader needs an
                    // open connection, whereas the SqlDataAdapter.Fill calls further down open a
                    // closed connection themselves and close it again.
                    bool hasWastage = false;
                    // Reference number, POS code and session go in as parameters, while firm is
                    // spliced in as a quoted literal with each single quote doubled, so a firm
                    // value of A'B becomes 'A''B' in the text and the literal stays closed. A null
                    // firm would throw NullReferenceException from Replace.
                    string strSql = "select Reference_No from APOS_Wastage where Reference_No=@Reference_No " +
                        "and POS_Code=@POS_Code and Session=@Session " +
                        "and Firm='" + firm.Replace("'", "''") + "'";
                    // cmd is a form field and is replaced on each query; AddWithValue types each
                    // parameter from the .NET value it is given, so the trimmed reference and POS
                    // code go in as strings.
                    cmd = new SqlCommand(strSql, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    SqlDataReader reader = null;
                    reader = cmd.ExecuteReader();
                    // Only the existence of a matching APOS_Wastage row matters and no column is
                    // read. A stored reference sends the update through the bound DataTable in
                    // cases 1 and 2, an unstored one through the grid's cell indexer in cases 3
                    // and 4.
                    hasWastage = reader != null && reader.HasRows;
                    // Closing here, before the tax lookups, lets the first SqlDataAdapter.Fill in
                    // each branch find the connection closed, open it itself and close it
                    // afterwards.
                    con.Close();

                    if (hasWastage) {
                        // Compares the double getQty, turned into text with the current culture,
                        // against the raw iqoh string. A row quantity of 2 gives "2", so iqoh "2"
                        // takes case 1 while iqoh "2.00" takes case 2. Both branches run the same
                        // lookups and write the same columns from the same fields.
                        if (getQty.ToString().Equals(iqoh)) {
                            // Case 1: Same quantity as selected item
                            string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            // The first lookup reads only TaxOn for the item's structure code. The
                            // connection is closed at this point, so Fill opens and closes it
                            // itself; ds is replaced by a fresh DataSet before each query so
                            // Tables[0] refers to the result just read.
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                            ds = new DataSet();
                            da.Fill(ds);
                            // Without a TaxOn row the item is treated as non-taxable further down:
                            // sfact becomes "0" and Structaxtype "N-NonTaxable", while taxon and
                            // stax keep whatever values they held before this call.
                            if (ds.Tables[0].Rows.Count > 0) {
                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                // The exact text "On Tax" selects the two-factor path, which adds
                                // the factor of a linked structure row to this structure's own
                                // factor. Any other TaxOn value, including one differing only in
                                // case or spacing, takes the single-factor path.
                                if (taxon == "On Tax") {
                                    string sqlTxtTax1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTxtTax1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // Reads Tax_Serial_No from the first row without checking the
                                    // row count; the earlier lookup on the same code just returned
                                    // a row, but an empty result here would throw
                                    // IndexOutOfRangeException. A database null turns into ""
                                    // through DBNull.ToString().
                                    tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                    // tsn names the S_No of a second APOS_Tax_Structure row. "0"
                                    // or an empty value means there is none, and the structure's
                                    // own factor is used alone.
                                    if (tsn != "0" && tsn != "") {
                                        // Get tax1 details
                                        string sqlTax1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                        da = new SqlDataAdapter(sqlTax1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        // When no row carries that S_No, vat1, stax, cumtype,
                                        // Structaxtype and taxon1 are not assigned and keep the
                                        // values left by an earlier call, and the sum at the end
                                        // of this path then uses that older vat1.
                                        if (ds.Tables[0].Rows.Count > 0) {
                                            // On this path stax and Structaxtype come from the
                                            // linked row, and those are the values the Inclusive
                                            // and N-NonTaxable tests below read; the structure's
                                            // own STax and Tax_Type go into stax1 and
                                            // Structaxtype1.
                                            taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            if (factor == "")
                                                vat1 = 0;
                                            else
                                                vat1 = Convert.ToDouble(factor);
                                        }

                                        // Get tax2 details
                                        string sqlTax2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        // The second query reads the structure's own row by code,
                                        // and within this method only this two-factor path fills
                                        // taxod from TaxOnDiscount.
                                        da = new SqlDataAdapter(sqlTax2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        // This Fill finds the connection already open, and Fill
                                        // leaves an open connection open, so without the Close
                                        // that follows con would stay open until the finally
                                        // block.
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            // taxon is overwritten with this row's TaxOn, the same
                                            // column the first lookup read for this code, and the
                                            // VT and ST column choice below is made on this value.
                                            taxon = row["TaxOn"].ToString();
                                            stax1 = row["STax"].ToString();
                                            cumtype1 = row["Cummulative_Type"].ToString();
                                            Structaxtype1 = row["Tax_Type"].ToString();
                                            taxod = row["TaxOnDiscount"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "")
                                                vat2 = 0;
                                            else
                                                vat2 = Convert.ToDouble(factor);
                                        }

                                        // The combined factor is the sum of both rates, held as
                                        // text: vat1 5 and vat2 2.5 give sfact "7.5", which is
                                        // parsed back into vat before StaxStructure() runs.
                                        sfact = (vat1 + vat2).ToString();
                                    } else {
                                        // Single tax structure
                                        string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        // With no linked structure, this row's STax, Tax_Type and
                                        // Factor fill stax, Structaxtype and sfact, and vat1 and
                                        // vat2 are left as they were.
                                        da = new SqlDataAdapter(sqlTax, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        // Unlike the path for other TaxOn values, there is no else
                                        // here: if the code returns no row, sfact and Structaxtype
                                        // keep their previous values instead of falling back to
                                        // "0" and N-NonTaxable.
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax = row["STax"].ToString();
                                            cumtype = row["Cummulative_Type"].ToString();
                                            Structaxtype = row["Tax_Type"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "") sfact = "0";
                                            else sfact = factor;
                                        }
                                    }
                                } else {
                                    // Tax not computed on tax
                                    string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    // For a TaxOn value other than "On Tax" only this row's own
                                    // Factor is used, and vat1 and vat2 are left untouched.
                                    da = new SqlDataAdapter(sqlTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax = row["STax"].ToString();
                                        cumtype = row["Cummulative_Type"].ToString();
                                        Structaxtype = row["Tax_Type"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") sfact = "0";
                                        else sfact = factor;
                                    } else {
                                        // No structure row for this code gives a zero factor and
                                        // marks the item N-NonTaxable, which makes the rate and
                                        // Cal_Amt writes below take ipur and total whatever stax
                                        // holds.
                                        sfact = "0";
                                        Structaxtype = "N-NonTaxable";
                                    }
                                }
                            } else {
                                sfact = "0";
                                Structaxtype = "N-NonTaxable";
                            }

                            // Calculate amounts
                            getamt = Convert.ToDouble(iamt);
                            // getamt, amt and total all receive the same parsed iamt, and total is
                            // the value written to Cal_Amt whenever calamt is not used. A
                            // non-numeric iamt throws FormatException here, after the lookups but
                            // before the grid is touched.
                            amt = Convert.ToDouble(iamt);
                            total = Convert.ToDouble(iamt);
                            quantity = Convert.ToDouble(iqoh);
                            rate1 = Convert.ToDouble(ipur);
                            // vat holds sfact as a double, 7.5 for the two-factor sum in the
                            // example above, or the structure's single factor.
                            vat = Convert.ToDouble(sfact);

                            // A blank or whitespace-only discount box counts as 0. Any other text
                            // must parse as a number under the current culture; "10%" throws
                            // FormatException.
                            if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                discount1 = 0;
                            else
                                discount1 = Convert.ToDouble(txtPDisc.Text.Trim());

                            // All fields above are assigned before this call, and the row values
                            // written next come from calamt, subvalue, tax1, ctaxamt, caldiscount,
                            // nontax, tax2 and tax3, none of which this method assigns before
                            // writing them.
                            StaxStructure();

                            // The cast yields null when the grid is not bound to a DataTable, and
                            // the next use of dt then throws NullReferenceException, so cases 1
                            // and 2 need a bound grid.
                            DataTable dt = dgvRETURN.DataSource as DataTable;
                            dt.NewRow();
                            // For a DataTable binding the grid row's DataBoundItem is a
                            // DataRowView, whose Row is then located in dt.Rows. If the view is
                            // sorted so that table row 3 shows first, grid index 0 maps to table
                            // index 3; writing dt.Rows[0] instead would change a different item.
                            rowIndex = dt.Rows.IndexOf(((DataRowView)dgvRETURN.Rows[rowIndex].DataBoundItem).Row);
                            // The matched row takes its serial number from txtSNo rather than
                            // keeping its old one: with txtSNo at "7" a row numbered 3 becomes 7,
                            // and the next serial computed below is 8 if 7 is now the highest.
                            dt.Rows[rowIndex]["S_No"] = txtSNo.Text.Trim();
                            dt.Rows[rowIndex]["Item_Code"] = icode;
                            dt.Rows[rowIndex]["Item_Description"] = fulldesc;
                            dt.Rows[rowIndex]["Unit"] = iuom;
                            // The rate depends on stax from the tax lookup. For an Inclusive,
                            // taxable structure it is calamt divided by the quantity and rounded
                            // to a whole number; otherwise ipur is stored as given. The discount1
                            // == 0 test picks between two branches that write the same value.
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) {
                                        dt.Rows[rowIndex]["Rate"] = ipur;
                                    } else {
                                        // Math.Round with no digits argument rounds to the nearest
                                        // integer and sends halves to the even neighbour: calamt
                                        // 105 over quantity 2 gives 52.5, stored as 52, while 107
                                        // over 2 gives 53.5, stored as 54. A quantity of 0 divides
                                        // a double by zero and yields infinity or NaN rather than
                                        // an exception.
                                        dt.Rows[rowIndex]["Rate"] = Math.Round(calamt / Convert.ToDouble(iqoh));
                                    }
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) {
                                        dt.Rows[rowIndex]["Rate"] = ipur;
                                    } else {
                                        dt.Rows[rowIndex]["Rate"] = Math.Round(calamt / Convert.ToDouble(iqoh));
                                    }
                                }
                            } else {
                                dt.Rows[rowIndex]["Rate"] = ipur;
                            }
                            // Quantity, Tax, Pur_Cost and Unit are stored as the caller's strings,
                            // while the computed amounts are stored as text with two decimals.
                            dt.Rows[rowIndex]["Quantity"] = iqoh;
                            // subvalue with two decimals, 12.5 as "12.50", fills Amount; cases 3
                            // and 4 write the same value to grid column 6, which is the column the
                            // bill total adds up.
                            dt.Rows[rowIndex]["Amount"] = subvalue.ToString("0.00");
                            dt.Rows[rowIndex]["Tax"] = itax;
                            dt.Rows[rowIndex]["Remark"] = txtRemark.Text.Trim();
                            // Cal_Vat holds tax1, and the tax total below adds this column from
                            // every row through grid column 9.
                            dt.Rows[rowIndex]["Cal_Vat"] = tax1.ToString("0.00");
                            // Cal_Amt follows the same choice as the rate: calamt for an Inclusive
                            // taxable structure, otherwise total, which is the caller's amount
                            // iamt.
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) {
                                        dt.Rows[rowIndex]["Cal_Amt"] = total.ToString("0.00");
                                    } else {
                                        dt.Rows[rowIndex]["Cal_Amt"] = calamt.ToString("0.00");
                                    }
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) {
                                        dt.Rows[rowIndex]["Cal_Amt"] = total.ToString("0.00");
                                    } else {
                                        dt.Rows[rowIndex]["Cal_Amt"] = calamt.ToString("0.00");
                                    }
                                }
                            } else {
                                dt.Rows[rowIndex]["Cal_Amt"] = total.ToString("0.00");
                            }
                            dt.Rows[rowIndex]["Pur_Cost"] = ipur;
                            // Tax_Amt, DiscAmt and NonTax_Amt come from ctaxamt, caldiscount and
                            // nontax, fields this method does not assign; DiscPer stores
                            // discount1, the parsed discount box value.
                            dt.Rows[rowIndex]["Tax_Amt"] = ctaxamt.ToString("0.00");
                            dt.Rows[rowIndex]["DiscPer"] = discount1;
                            dt.Rows[rowIndex]["DiscAmt"] = caldiscount.ToString("0.00");
                            dt.Rows[rowIndex]["NonTax_Amt"] = nontax;
                            // The split columns are filled only when taxon is exactly "On Tax": VT
                            // and ST get the two factors, VT_Value and ST_Value get tax2 and tax3,
                            // and otherwise they read "NT" and "0.00". When the lookup found no
                            // TaxOn row, taxon still holds the previous call's value and decides
                            // this test.
                            if (taxon == "On Tax") {
                                dt.Rows[rowIndex]["VT"] = vat1;
                                dt.Rows[rowIndex]["VT_Value"] = tax2.ToString("0.00");
                                dt.Rows[rowIndex]["ST"] = vat2;
                                dt.Rows[rowIndex]["ST_Value"] = tax3.ToString("0.00");
                            } else {
                                dt.Rows[rowIndex]["VT"] = "NT";
                                dt.Rows[rowIndex]["VT_Value"] = "0.00";
                                dt.Rows[rowIndex]["ST"] = "NT";
                                dt.Rows[rowIndex]["ST_Value"] = "0.00";
                            }

                            // Clear fields
                            txtCode.Text = "";
                            // The entry controls are emptied only after the row is written.
                            // txtRemark, txtRefNo and cmbPOS are not cleared, so the remark,
                            // reference and POS code carry over to the next entry.
                            txtIDesc.Text = "";
                            txtUnit.Text = "";
                            txtRate.Text = "";
                            txtPDisc.Text = "";
                            // Resetting the spinner to 1 also sets what the next call compares
                            // getQty with when the reference has no APOS_Wastage row.
                            numericUpDown1.Value = 1;
                            // modrowIndex returns to -1 here and in cases 2 to 4; cases 5 and 6
                            // leave it as it was.
                            modrowIndex = -1;
                            txtAmt.Text = "";
                            cmbTax.Text = "";
                            txtSNo.Focus();

                            // Update S.No
                            int maxValue = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                            // The next serial is one more than the largest value in grid column 0,
                            // not the row count: serials 1, 2 and 5 give 6. Convert.ToInt32 parses
                            // text such as "5", treats null as 0 and throws FormatException for
                            // "5.0"; the grid holds at least the matched row, so Max has an
                            // element to work on.
                            maxValue = maxValue + 1;
                            txtSNo.Text = maxValue.ToString();

                            // Recalculate totals
                            totalQty = 0; TBillAmnt = 0; totalTax = 0;
                            for (int y = 0; y < dgvRETURN.Rows.Count; y++) {
                                totalQty = totalQty + Convert.ToDouble(dgvRETURN.Rows[y].Cells[5].Value);
                                TBillAmnt = TBillAmnt + Convert.ToDouble(dgvRETURN.Rows[y].Cells[6].Value);
                                totalTax = totalTax + Convert.ToDouble(dgvRETURN.Rows[y].Cells[9].Value);
                            }
                            txtTQty.Text = totalQty.ToString("0.00");
                            txtTTax.Text = totalTax.ToString("0.00");
                            txtBTotal.Text = TBillAmnt.ToString("0.00");

                            dgvRETURN.ClearSelection();
                        } else {
                            // Case 2: Different quantity than wastage item
                            string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            // Case 2 is the wastage case where iqoh differs as text from the row's
                            // quantity. It repeats case 1 step for step: the same lookup chain
                            // into the same fields, the same mapping from grid index to table row
                            // and the same column writes.
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0) {
                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                if (taxon == "On Tax") {
                                    string sqlTxtTax1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTxtTax1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // As in case 1, an empty result from this second read of the
                                    // same code throws IndexOutOfRangeException, and the catch
                                    // reports it before any grid value has changed.
                                    tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                    if (tsn != "0" && tsn != "") {
                                        string sqlTax1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                        da = new SqlDataAdapter(sqlTax1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        if (ds.Tables[0].Rows.Count > 0) {
                                            taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            // The linked row's factor becomes vat1, and an empty
                                            // Factor gives 0 instead of a parse error.
                                            if (factor == "") vat1 = 0; else vat1 = Convert.ToDouble(factor);
                                        }
                                        string sqlTax2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(sqlTax2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        // The structure's own row supplies vat2, its STax,
                                        // Cummulative_Type and Tax_Type into stax1, cumtype1 and
                                        // Structaxtype1, and TaxOnDiscount into taxod.
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax1 = row["STax"].ToString();
                                            cumtype1 = row["Cummulative_Type"].ToString();
                                            Structaxtype1 = row["Tax_Type"].ToString();
                                            taxod = row["TaxOnDiscount"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "") vat2 = 0; else vat2 = Convert.ToDouble(factor);
                                        }
                                        // sfact holds the sum as text in the current culture and
                                        // vat later parses it back under the same culture, so a
                                        // comma decimal separator does not break the round trip.
                                        sfact = (vat1 + vat2).ToString();
                                    } else {
                                        string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(sqlTax, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        // If this code has no row, sfact and Structaxtype are not
                                        // reassigned here, unlike the non-On-Tax path further down
                                        // this chain.
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax = row["STax"].ToString();
                                            cumtype = row["Cummulative_Type"].ToString();
                                            Structaxtype = row["Tax_Type"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "") sfact = "0"; else sfact = factor;
                                        }
                                    }
                                } else {
                                    string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax = row["STax"].ToString();
                                        cumtype = row["Cummulative_Type"].ToString();
                                        Structaxtype = row["Tax_Type"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") sfact = "0"; else sfact = factor;
                                    } else {
                                        // No structure row gives a zero factor and non-taxable
                                        // status, but stax is not reset, so the Inclusive tests
                                        // below still see its previous value.
                                        sfact = "0"; Structaxtype = "N-NonTaxable";
                                    }
                                }
                            } else {
                                // No TaxOn row at all falls back the same way, leaving taxon,
                                // stax, vat1 and vat2 as they were.
                                sfact = "0"; Structaxtype = "N-NonTaxable";
                            }
                            getamt = Convert.ToDouble(iamt);
                            amt = Convert.ToDouble(iamt);
                            total = Convert.ToDouble(iamt);
                            quantity = Convert.ToDouble(iqoh);
                            rate1 = Convert.ToDouble(ipur);
                            // All inputs are parsed before StaxStructure(), so a parse failure
                            // here stops the method before any grid write.
                            vat = Convert.ToDouble(sfact);
                            if (string.IsNullOrEmpty(txtPDisc.Text.Trim())) discount1 = 0;
                            else discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                            StaxStructure();

                            DataTable dt = dgvRETURN.DataSource as DataTable;
                            dt.NewRow();
                            // rowIndex is overwritten with the table index; cases 5 and 6 never
                            // read it, and the match loop sets it again on the next matched call.
                            rowIndex = dt.Rows.IndexOf(((DataRowView)dgvRETURN.Rows[rowIndex].DataBoundItem).Row);
                            // Writes go to named DataTable columns, the grid shows them through
                            // its binding, and the totals loop below reads them back from the grid
                            // cells.
                            dt.Rows[rowIndex]["S_No"] = txtSNo.Text.Trim();
                            dt.Rows[rowIndex]["Item_Code"] = icode;
                            dt.Rows[rowIndex]["Item_Description"] = fulldesc;
                            dt.Rows[rowIndex]["Unit"] = iuom;
                            // stax here is whatever the lookup chain left: from the linked row on
                            // the two-factor path, from the structure's own row otherwise, or from
                            // an earlier call when no row was found.
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) { dt.Rows[rowIndex]["Rate"] = ipur; }
                                    else { dt.Rows[rowIndex]["Rate"] = Math.Round(calamt / Convert.ToDouble(iqoh)); }
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) { dt.Rows[rowIndex]["Rate"] = ipur; }
                                    else { dt.Rows[rowIndex]["Rate"] = Math.Round(calamt / Convert.ToDouble(iqoh)); }
                                }
                            } else { dt.Rows[rowIndex]["Rate"] = ipur; }
                            dt.Rows[rowIndex]["Quantity"] = iqoh;
                            // subvalue becomes the Amount column, whose grid cells feed the bill
                            // total.
                            dt.Rows[rowIndex]["Amount"] = subvalue.ToString("0.00");
                            dt.Rows[rowIndex]["Tax"] = itax;
                            dt.Rows[rowIndex]["Remark"] = txtRemark.Text.Trim();
                            // Cal_Vat stores tax1 with two decimals; tax1 still holds that value
                            // after this case, while cases 3 and 4 reset it to 0 once written.
                            dt.Rows[rowIndex]["Cal_Vat"] = tax1.ToString("0.00");
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) { dt.Rows[rowIndex]["Cal_Amt"] = total.ToString("0.00"); }
                                    else { dt.Rows[rowIndex]["Cal_Amt"] = calamt.ToString("0.00"); }
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) { dt.Rows[rowIndex]["Cal_Amt"] = total.ToString("0.00"); }
                                    else { dt.Rows[rowIndex]["Cal_Amt"] = calamt.ToString("0.00"); }
                                }
                            } else { dt.Rows[rowIndex]["Cal_Amt"] = total.ToString("0.00"); }
                            dt.Rows[rowIndex]["Pur_Cost"] = ipur;
                            dt.Rows[rowIndex]["Tax_Amt"] = ctaxamt.ToString("0.00");
                            dt.Rows[rowIndex]["DiscPer"] = discount1;
                            dt.Rows[rowIndex]["DiscAmt"] = caldiscount.ToString("0.00");
                            dt.Rows[rowIndex]["NonTax_Amt"] = nontax;
                            // Only the exact TaxOn text "On Tax" fills the split tax columns with
                            // vat1, vat2, tax2 and tax3.
                            if (taxon == "On Tax") {
                                dt.Rows[rowIndex]["VT"] = vat1;
                                dt.Rows[rowIndex]["VT_Value"] = tax2.ToString("0.00");
                                dt.Rows[rowIndex]["ST"] = vat2;
                                dt.Rows[rowIndex]["ST_Value"] = tax3.ToString("0.00");
                            } else {
                                dt.Rows[rowIndex]["VT"] = "NT";
                                dt.Rows[rowIndex]["VT_Value"] = "0.00";
                                dt.Rows[rowIndex]["ST"] = "NT";
                                dt.Rows[rowIndex]["ST_Value"] = "0.00";
                            }
                            txtCode.Text = "";
                            txtIDesc.Text = "";
                            txtUnit.Text = "";
                            txtRate.Text = "";
                            txtPDisc.Text = "";
                            // The clearing steps match case 1 apart from their order, which has no
                            // effect since none of them reads another.
                            modrowIndex = -1;
                            numericUpDown1.Value = 1;
                            txtAmt.Text = "";
                            cmbTax.Text = "";
                            txtSNo.Focus();
                            // Case 2 recomputes the next serial the same way as case 1, since the
                            // matched row's serial was just replaced by txtSNo.
                            int maxValue = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                            maxValue = maxValue + 1;
                            txtSNo.Text = maxValue.ToString();
                            totalQty = 0; TBillAmnt = 0; totalTax = 0;
                            // Each total adds every grid row, including the row just rewritten
                            // through the table.
                            for (int y = 0; y < dgvRETURN.Rows.Count; y++) {
                                totalQty = totalQty + Convert.ToDouble(dgvRETURN.Rows[y].Cells[5].Value);
                                TBillAmnt = TBillAmnt + Convert.ToDouble(dgvRETURN.Rows[y].Cells[6].Value);
                                totalTax = totalTax + Convert.ToDouble(dgvRETURN.Rows[y].Cells[9].Value);
                            }
                            txtTQty.Text = totalQty.ToString("0.00");
                            txtTTax.Text = totalTax.ToString("0.00");
                            txtBTotal.Text = TBillAmnt.ToString("0.00");
                            dgvRETURN.ClearSelection();
                        }
                    }

                    // A reference with no APOS_Wastage row leads to cases 3 and 4, which write
                    // straight into grid cells at rowIndex instead of into the DataTable.
                    if (!hasWastage) {
                        // Case 3: Quantity is numericUpDown1.Value 
                        if (getQty.ToString().Equals(numericUpDown1.Value.ToString())) {
                            // Case 3 runs when getQty's text equals the spinner value's text. The
                            // double 2 gives "2" and a decimal 2 gives "2", so they match, but a
                            // decimal holding 2.50 gives "2.50" against the double's "2.5". Case 4
                            // runs the same steps, so this test only picks between two identical
                            // paths.
                            string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0) {
                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                if (taxon == "On Tax") {
                                    string sqlTxtTax = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTxtTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // The linked structure's serial is read from the first row of
                                    // the fill just done; a database null becomes "" and selects
                                    // the single-factor path.
                                    tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                    if (tsn != "0" && tsn != "") {
                                        string sqlTax1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                        da = new SqlDataAdapter(sqlTax1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        if (ds.Tables[0].Rows.Count > 0) {
                                            taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            // vat1 falls back to 0 for an empty Factor, while
                                            // Factor text that does not parse throws
                                            // FormatException.
                                            if (factor == "") vat1 = 0; else vat1 = Convert.ToDouble(factor);
                                        }
                                        string sqlTax2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(sqlTax2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        // The second row supplies vat2 and overwrites taxon with
                                        // the same code's TaxOn.
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax1 = row["STax"].ToString();
                                            cumtype1 = row["Cummulative_Type"].ToString();
                                            Structaxtype1 = row["Tax_Type"].ToString();
                                            taxod = row["TaxOnDiscount"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "") vat2 = 0; else vat2 = Convert.ToDouble(factor);
                                        }
                                        // For factors 12 and 0 the sum text is "12", and vat below
                                        // becomes 12.
                                        sfact = (vat1 + vat2).ToString();
                                    } else {
                                        string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(sqlTax, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax = row["STax"].ToString();
                                            cumtype = row["Cummulative_Type"].ToString();
                                            Structaxtype = row["Tax_Type"].ToString();
                                            string factor = row["Factor"].ToString();
                                            // Here the structure's Factor text is kept as it is in
                                            // sfact, and an empty Factor becomes "0".
                                            if (factor == "") sfact = "0"; else sfact = factor;
                                        }
                                    }
                                } else {
                                    string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax = row["STax"].ToString();
                                        cumtype = row["Cummulative_Type"].ToString();
                                        Structaxtype = row["Tax_Type"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") sfact = "0"; else sfact = factor;
                                    } else {
                                        sfact = "0"; Structaxtype = "N-NonTaxable";
                                    }
                                }
                            } else {
                                sfact = "0"; Structaxtype = "N-NonTaxable";
                            }
                            // From here case 3 matches cases 1 and 2 up to the writes, which go to
                            // grid columns by position.
                            getamt = Convert.ToDouble(iamt);
                            amt = Convert.ToDouble(iamt);
                            total = Convert.ToDouble(iamt);
                            quantity = Convert.ToDouble(iqoh);
                            rate1 = Convert.ToDouble(ipur);
                            vat = Convert.ToDouble(sfact);
                            if (string.IsNullOrEmpty(txtPDisc.Text.Trim())) discount1 = 0;
                            else discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                            // Nothing is assigned between this call's return and the grid writes
                            // below, so the writes read the fields exactly as the call left them.
                            StaxStructure();

                            // Cells are addressed by column position at rowIndex, which here is
                            // still the grid display index from the match loop, so no mapping to a
                            // table row is needed. Column 0, the serial, is not written and keeps
                            // its value. Positions 1 to 19 follow the order of the named columns
                            // in cases 1 and 2: 4 is Rate, 5 Quantity, 6 Amount, 9 Cal_Vat and 10
                            // Cal_Amt.
                            dgvRETURN[1, rowIndex].Value = icode;
                            dgvRETURN[2, rowIndex].Value = fulldesc;
                            dgvRETURN[3, rowIndex].Value = iuom;
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[4, rowIndex].Value = ipur;
                                    else dgvRETURN[4, rowIndex].Value = Math.Round(calamt / Convert.ToDouble(iqoh));
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[4, rowIndex].Value = ipur;
                                    else dgvRETURN[4, rowIndex].Value = Math.Round(calamt / Convert.ToDouble(iqoh));
                                }
                            } else { dgvRETURN[4, rowIndex].Value = ipur; }
                            // Column 5 gets iqoh as given, and it is the quantity the next call's
                            // match loop reads into getQty.
                            dgvRETURN[5, rowIndex].Value = iqoh;
                            dgvRETURN[6, rowIndex].Value = subvalue.ToString("0.00");
                            dgvRETURN[7, rowIndex].Value = itax;
                            dgvRETURN[8, rowIndex].Value = txtRemark.Text.Trim();
                            // Column 9 holds tax1 with two decimals and is the column the tax
                            // total adds up.
                            dgvRETURN[9, rowIndex].Value = tax1.ToString("0.00");
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[10, rowIndex].Value = total.ToString("0.00");
                                    else dgvRETURN[10, rowIndex].Value = calamt.ToString("0.00");
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[10, rowIndex].Value = total.ToString("0.00");
                                    else dgvRETURN[10, rowIndex].Value = calamt.ToString("0.00");
                                }
                            } else { dgvRETURN[10, rowIndex].Value = total.ToString("0.00"); }
                            dgvRETURN[11, rowIndex].Value = ipur;
                            dgvRETURN[12, rowIndex].Value = ctaxamt.ToString("0.00");
                            dgvRETURN[13, rowIndex].Value = discount1;
                            dgvRETURN[14, rowIndex].Value = caldiscount.ToString("0.00");
                            // Column 15 gets nontax as the raw field value, without the
                            // two-decimal formatting used for the other amounts.
                            dgvRETURN[15, rowIndex].Value = nontax;
                            // Columns 16 to 19 carry the split factors and values only when taxon
                            // is exactly "On Tax".
                            if (taxon == "On Tax") {
                                dgvRETURN[16, rowIndex].Value = vat1;
                                dgvRETURN[17, rowIndex].Value = tax2.ToString("0.00");
                                dgvRETURN[18, rowIndex].Value = vat2;
                                dgvRETURN[19, rowIndex].Value = tax3.ToString("0.00");
                            } else {
                                dgvRETURN[16, rowIndex].Value = "NT";
                                dgvRETURN[17, rowIndex].Value = "0.00";
                                dgvRETURN[18, rowIndex].Value = "NT";
                                dgvRETURN[19, rowIndex].Value = "0.00";
                            }
                            // Cases 3 and 4 clear the same controls as cases 1 and 2 but do not
                            // recompute txtSNo, since no serial is written and the highest serial
                            // is unchanged.
                            txtCode.Text = "";
                            txtIDesc.Text = "";
                            txtUnit.Text = "";
                            txtRate.Text = "";
                            numericUpDown1.Value = 1;
                            txtAmt.Text = "";
                            cmbTax.Text = "";
                            txtPDisc.Text = "";
                            modrowIndex = -1;
                            txtSNo.Focus();
                            // tax1 is zeroed with the totals here, after its value is already in
                            // column 9; cases 1, 2, 5 and 6 leave tax1 holding the row's value.
                            totalQty = 0; TBillAmnt = 0; tax1 = 0; totalTax = 0;
                            // Totals come from all grid rows, so the rewritten values in columns
                            // 5, 6 and 9 replace the row's old figures in the sums.
                            for (int y = 0; y < dgvRETURN.Rows.Count; y++) {
                                totalQty = totalQty + Convert.ToDouble(dgvRETURN.Rows[y].Cells[5].Value);
                                TBillAmnt = TBillAmnt + Convert.ToDouble(dgvRETURN.Rows[y].Cells[6].Value);
                                totalTax = totalTax + Convert.ToDouble(dgvRETURN.Rows[y].Cells[9].Value);
                            }
                            txtTQty.Text = totalQty.ToString("0.00");
                            txtTTax.Text = totalTax.ToString("0.00");
                            txtBTotal.Text = TBillAmnt.ToString("0.00");
                            dgvRETURN.ClearSelection();
                        } else {
                            // Case 4: Different quantity
                            string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            // Case 4, reached when the spinner value's text differs from getQty's,
                            // repeats case 3 line for line: the same tax lookups, the same
                            // positional writes at the display index and the same totals.
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0) {
                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                if (taxon == "On Tax") {
                                    string sqlTxtTax = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTxtTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // As in the other cases, this Tax_Serial_No read relies on the
                                    // row the first lookup just found for the same code.
                                    tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                    if (tsn != "0" && tsn != "") {
                                        string sqlTax1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                        da = new SqlDataAdapter(sqlTax1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        if (ds.Tables[0].Rows.Count > 0) {
                                            taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            // An empty linked factor gives vat1 0, so the sum
                                            // below is then just vat2.
                                            if (factor == "") vat1 = 0; else vat1 = Convert.ToDouble(factor);
                                        }
                                        string sqlTax2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(sqlTax2, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax1 = row["STax"].ToString();
                                            cumtype1 = row["Cummulative_Type"].ToString();
                                            Structaxtype1 = row["Tax_Type"].ToString();
                                            taxod = row["TaxOnDiscount"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "") vat2 = 0; else vat2 = Convert.ToDouble(factor);
                                        }
                                        // For example, vat1 0 and vat2 18 make sfact "18".
                                        sfact = (vat1 + vat2).ToString();
                                    } else {
                                        string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(sqlTax, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                            DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = row["TaxOn"].ToString();
                                            stax = row["STax"].ToString();
                                            cumtype = row["Cummulative_Type"].ToString();
                                            Structaxtype = row["Tax_Type"].ToString();
                                            string factor = row["Factor"].ToString();
                                            if (factor == "") sfact = "0"; else sfact = factor;
                                        }
                                    }
                                } else {
                                    string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax = row["STax"].ToString();
                                        cumtype = row["Cummulative_Type"].ToString();
                                        Structaxtype = row["Tax_Type"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") sfact = "0"; else sfact = factor;
                                    } else {
                                        // With no structure row the item is non-taxable, so the
                                        // rate and Cal_Amt writes take ipur and total.
                                        sfact = "0"; Structaxtype = "N-NonTaxable";
                                    }
                                }
                            } else {
                                sfact = "0"; Structaxtype = "N-NonTaxable";
                            }
                            getamt = Convert.ToDouble(iamt);
                            amt = Convert.ToDouble(iamt);
                            total = Convert.ToDouble(iamt);
                            quantity = Convert.ToDouble(iqoh);
                            rate1 = Convert.ToDouble(ipur);
                            vat = Convert.ToDouble(sfact);
                            if (string.IsNullOrEmpty(txtPDisc.Text.Trim())) discount1 = 0;
                            else discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                            StaxStructure();

                            // Cell writes reuse rowIndex from the match loop without remapping,
                            // unlike cases 1 and 2, which convert it to a table index.
                            dgvRETURN[1, rowIndex].Value = icode;
                            dgvRETURN[2, rowIndex].Value = fulldesc;
                            dgvRETURN[3, rowIndex].Value = iuom;
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[4, rowIndex].Value = ipur;
                                    else dgvRETURN[4, rowIndex].Value = Math.Round(calamt / Convert.ToDouble(iqoh));
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[4, rowIndex].Value = ipur;
                                    else dgvRETURN[4, rowIndex].Value = Math.Round(calamt / Convert.ToDouble(iqoh));
                                }
                            } else { dgvRETURN[4, rowIndex].Value = ipur; }
                            // Quantity goes into column 5 as the caller's text, and the next
                            // call's match loop parses exactly this text into getQty.
                            dgvRETURN[5, rowIndex].Value = iqoh;
                            dgvRETURN[6, rowIndex].Value = subvalue.ToString("0.00");
                            dgvRETURN[7, rowIndex].Value = itax;
                            dgvRETURN[8, rowIndex].Value = txtRemark.Text.Trim();
                            dgvRETURN[9, rowIndex].Value = tax1.ToString("0.00");
                            if (stax == "Inclusive") {
                                if (discount1 == 0) {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[10, rowIndex].Value = total.ToString("0.00");
                                    else dgvRETURN[10, rowIndex].Value = calamt.ToString("0.00");
                                } else {
                                    if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[10, rowIndex].Value = total.ToString("0.00");
                                    else dgvRETURN[10, rowIndex].Value = calamt.ToString("0.00");
                                }
                            } else { dgvRETURN[10, rowIndex].Value = total.ToString("0.00"); }
                            dgvRETURN[11, rowIndex].Value = ipur;
                            dgvRETURN[12, rowIndex].Value = ctaxamt.ToString("0.00");
                            dgvRETURN[13, rowIndex].Value = discount1;
                            dgvRETURN[14, rowIndex].Value = caldiscount.ToString("0.00");
                            dgvRETURN[15, rowIndex].Value = nontax;
                            if (taxon == "On Tax") {
                                dgvRETURN[16, rowIndex].Value = vat1;
                                dgvRETURN[17, rowIndex].Value = tax2.ToString("0.00");
                                dgvRETURN[18, rowIndex].Value = vat2;
                                dgvRETURN[19, rowIndex].Value = tax3.ToString("0.00");
                            } else {
                                dgvRETURN[16, rowIndex].Value = "NT";
                                dgvRETURN[17, rowIndex].Value = "0.00";
                                dgvRETURN[18, rowIndex].Value = "NT";
                                dgvRETURN[19, rowIndex].Value = "0.00";
                            }
                            txtCode.Text = "";
                            txtIDesc.Text = "";
                            txtUnit.Text = "";
                            txtRate.Text = "";
                            // If the spinner is still 1 when the next call comes, that call takes
                            // case 3 only for a row whose quantity text is "1".
                            numericUpDown1.Value = 1;
                            txtAmt.Text = "";
                            cmbTax.Text = "";
                            txtPDisc.Text = "";
                            modrowIndex = -1;
                            txtSNo.Focus();
                            totalQty = 0; TBillAmnt = 0; tax1 = 0; totalTax = 0;
                            for (int y = 0; y < dgvRETURN.Rows.Count; y++) {
                                totalQty = totalQty + Convert.ToDouble(dgvRETURN.Rows[y].Cells[5].Value);
                                TBillAmnt = TBillAmnt + Convert.ToDouble(dgvRETURN.Rows[y].Cells[6].Value);
                                totalTax = totalTax + Convert.ToDouble(dgvRETURN.Rows[y].Cells[9].Value);
                            }
                            txtTQty.Text = totalQty.ToString("0.00");
                            txtTTax.Text = totalTax.ToString("0.00");
                            txtBTotal.Text = TBillAmnt.ToString("0.00");
                            dgvRETURN.ClearSelection();
                        }
                    }
                } else {
                    // Case 5: Code/Desc doesn't match - add new row
                    con.Open();
                    // An item with no matching row is checked against APOS_Return instead of
                    // APOS_Wastage, with the same reference, POS code, session and firm filter and
                    // the same quote doubling for firm.
                    bool hasReturn = false;
                    string retSql = "select Reference_No from APOS_Return where Reference_No=@Reference_No " +
                        "and POS_Code=@POS_Code and Session=@Session " +
                        "and Firm='" + firm.Replace("'", "''") + "'";
                    cmd = new SqlCommand(retSql, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    SqlDataReader r = null;
                    r = cmd.ExecuteReader();
                    // Existence alone decides: a stored return adds the new line as a DataRow in
                    // case 5, otherwise case 6 adds it through the grid.
                    hasReturn = r != null && r.HasRows;
                    // The connection is closed before the first Fill so the adapter opens and
                    // closes it itself.
                    con.Close();

                    if (hasReturn) {
                        // Case 5 resolves the tax structure with the same chain as cases 1 to 4,
                        // filling the same shared fields.
                        string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0) {
                            taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                            if (taxon == "On Tax") {
                                string sqlTxtTax1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(sqlTxtTax1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                ds = new DataSet();
                                da.Fill(ds);
                                // A database null serial reads as "" and, like "0", selects the
                                // single-factor path.
                                tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                if (tsn != "0" && tsn != "") {
                                    string sqlTax1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                    da = new SqlDataAdapter(sqlTax1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0) {
                                        taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                        cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                        Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                        string factor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                        if (factor == "") vat1 = 0; else vat1 = Convert.ToDouble(factor);
                                    }
                                    string sqlTax2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax2, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax1 = row["STax"].ToString();
                                        cumtype1 = row["Cummulative_Type"].ToString();
                                        Structaxtype1 = row["Tax_Type"].ToString();
                                        taxod = row["TaxOnDiscount"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") vat2 = 0; else vat2 = Convert.ToDouble(factor);
                                    }
                                    // vat1 plus vat2 is the factor for a two-level structure; when
                                    // either Factor is empty in the database, that part counts as
                                    // 0.
                                    sfact = (vat1 + vat2).ToString();
                                } else {
                                    string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax = row["STax"].ToString();
                                        cumtype = row["Cummulative_Type"].ToString();
                                        Structaxtype = row["Tax_Type"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") sfact = "0"; else sfact = factor;
                                    }
                                }
                            } else {
                                string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(sqlTax, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();
                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                    DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    taxon = row["TaxOn"].ToString();
                                    stax = row["STax"].ToString();
                                    cumtype = row["Cummulative_Type"].ToString();
                                    Structaxtype = row["Tax_Type"].ToString();
                                    string factor = row["Factor"].ToString();
                                    if (factor == "") sfact = "0"; else sfact = factor;
                                } else {
                                    sfact = "0"; Structaxtype = "N-NonTaxable";
                                }
                            }
                        } else {
                            sfact = "0"; Structaxtype = "N-NonTaxable";
                        }
                        // The same inputs as in the other cases are parsed before StaxStructure(),
                        // so a FormatException here comes before the new row exists.
                        getamt = Convert.ToDouble(iamt);
                        amt = Convert.ToDouble(iamt);
                        total = Convert.ToDouble(iamt);
                        quantity = Convert.ToDouble(iqoh);
                        rate1 = Convert.ToDouble(ipur);
                        vat = Convert.ToDouble(sfact);
                        if (string.IsNullOrEmpty(txtPDisc.Text.Trim())) discount1 = 0;
                        else discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                        StaxStructure();

                        // dt is null when the grid has no DataTable source, and NewRow then throws
                        // NullReferenceException, so case 5 needs a bound grid.
                        DataTable dt = dgvRETURN.DataSource as DataTable;
                        // NewRow builds a detached row with dt's schema and defaults. It stays out
                        // of the grid until dt.Rows.Add below, so every column is set before the
                        // row shows.
                        DataRow r2 = dt.NewRow();
                        // The serial comes from txtSNo trimmed, and each column name used here
                        // must exist in dt or the indexer throws ArgumentException.
                        r2["S_No"] = txtSNo.Text.Trim();
                        r2["Item_Code"] = icode;
                        r2["Item_Description"] = fulldesc;
                        r2["Unit"] = iuom;
                        // The rate follows the same rule as cases 1 to 4: calamt over the
                        // quantity, rounded to an integer, for an Inclusive taxable structure,
                        // otherwise ipur.
                        if (stax == "Inclusive") {
                            if (discount1 == 0) {
                                if (Structaxtype.Equals("N-NonTaxable")) { r2["Rate"] = ipur; }
                                else { r2["Rate"] = Math.Round(calamt / Convert.ToDouble(iqoh)); }
                            } else {
                                if (Structaxtype.Equals("N-NonTaxable")) { r2["Rate"] = ipur; }
                                else { r2["Rate"] = Math.Round(calamt / Convert.ToDouble(iqoh)); }
                            }
                        } else { r2["Rate"] = ipur; }
                        r2["Quantity"] = iqoh;
                        // Amount takes subvalue as two-decimal text, and these strings are what
                        // the totals loop converts back into numbers.
                        r2["Amount"] = subvalue.ToString("0.00");
                        r2["Tax"] = itax;
                        r2["Remark"] = txtRemark.Text.Trim();
                        r2["Cal_Vat"] = tax1.ToString("0.00");
                        if (stax == "Inclusive") {
                            if (discount1 == 0) {
                                if (Structaxtype.Equals("N-NonTaxable")) { r2["Cal_Amt"] = total.ToString("0.00"); }
                                else { r2["Cal_Amt"] = calamt.ToString("0.00"); }
                            } else {
                                if (Structaxtype.Equals("N-NonTaxable")) { r2["Cal_Amt"] = total.ToString("0.00"); }
                                else { r2["Cal_Amt"] = calamt.ToString("0.00"); }
                            }
                        } else { r2["Cal_Amt"] = total.ToString("0.00"); }
                        r2["Pur_Cost"] = ipur;
                        r2["Tax_Amt"] = ctaxamt.ToString("0.00");
                        r2["DiscPer"] = discount1;
                        r2["DiscAmt"] = caldiscount.ToString("0.00");
                        // NonTax_Amt stores nontax without formatting, as in the other cases.
                        r2["NonTax_Amt"] = nontax;
                        if (taxon == "On Tax") {
                            r2["VT"] = vat1;
                            r2["VT_Value"] = tax2.ToString("0.00");
                            r2["ST"] = vat2;
                            r2["ST_Value"] = tax3.ToString("0.00");
                        } else {
                            r2["VT"] = "NT";
                            r2["VT_Value"] = "0.00";
                            r2["ST"] = "NT";
                            r2["ST_Value"] = "0.00";
                        }
                        // Adding the row makes it part of the grid, so the serial and totals
                        // computed next include it.
                        dt.Rows.Add(r2);
                        // Case 5 clears the same entry controls as the earlier cases, and
                        // txtRemark again stays as typed.
                        txtCode.Text = "";
                        txtIDesc.Text = "";
                        txtUnit.Text = "";
                        txtRate.Text = "";
                        txtPDisc.Text = "";
                        numericUpDown1.Value = 1;
                        txtAmt.Text = "";
                        cmbTax.Text = "";
                        txtSNo.Focus();
                        // The next serial is the highest in column 0 plus one, and the row just
                        // added counts: entering serial 4 on a grid numbered 1 to 3 makes txtSNo
                        // 5.
                        int maxValue = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(row => Convert.ToInt32(row.Cells[0].Value));
                        maxValue = maxValue + 1;
                        txtSNo.Text = maxValue.ToString();
                        totalQty = 0; TBillAmnt = 0; totalTax = 0;
                        // Totals add every row including the new one: a grid totalling 3 and
                        // 200.00 plus a new row of quantity 1 and amount 50.00 shows 4.00 and
                        // 250.00.
                        for (int y = 0; y < dgvRETURN.Rows.Count; y++) {
                            totalQty = totalQty + Convert.ToDouble(dgvRETURN.Rows[y].Cells[5].Value);
                            TBillAmnt = TBillAmnt + Convert.ToDouble(dgvRETURN.Rows[y].Cells[6].Value);
                            totalTax = totalTax + Convert.ToDouble(dgvRETURN.Rows[y].Cells[9].Value);
                        }
                        txtTQty.Text = totalQty.ToString("0.00");
                        txtTTax.Text = totalTax.ToString("0.00");
                        txtBTotal.Text = TBillAmnt.ToString("0.00");
                        dgvRETURN.ClearSelection();
                    }

                    // Case 6 appends through the grid itself. DataGridView.Rows.Add throws
                    // InvalidOperationException on a data-bound grid, so a bound grid (a saved
                    // return loaded, then another reference entered) gets a row in its table.
                    if (!hasReturn) {
                        // Case 6: No APOS_Return for this reference
                        string query = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        // Case 6 starts with the same tax structure chain as the other cases and
                        // fills the same shared fields.
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0) {
                            taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                            if (taxon == "On Tax") {
                                string sqlTxtTax1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(sqlTxtTax1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                ds = new DataSet();
                                da.Fill(ds);
                                // The same first-row read of Tax_Serial_No as elsewhere, with no
                                // row-count check.
                                tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                if (tsn != "0" && tsn != "") {
                                    string sqlTax1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                    da = new SqlDataAdapter(sqlTax1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0) {
                                        taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                        cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                        Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                        string factor = ds.Tables[0].Rows[0]["Factor"].ToString();
                                        if (factor == "") vat1 = 0; else vat1 = Convert.ToDouble(factor);
                                    }
                                    string sqlTax2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax2, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax1 = row["STax"].ToString();
                                        cumtype1 = row["Cummulative_Type"].ToString();
                                        Structaxtype1 = row["Tax_Type"].ToString();
                                        taxod = row["TaxOnDiscount"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") vat2 = 0; else vat2 = Convert.ToDouble(factor);
                                    }
                                    sfact = (vat1 + vat2).ToString();
                                } else {
                                    string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(sqlTax, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                        DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        taxon = row["TaxOn"].ToString();
                                        stax = row["STax"].ToString();
                                        cumtype = row["Cummulative_Type"].ToString();
                                        Structaxtype = row["Tax_Type"].ToString();
                                        string factor = row["Factor"].ToString();
                                        if (factor == "") sfact = "0"; else sfact = factor;
                                    }
                                }
                            } else {
                                string sqlTax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(sqlTax, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", itax);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();
                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0) {
                                    DataRow row = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    taxon = row["TaxOn"].ToString();
                                    stax = row["STax"].ToString();
                                    cumtype = row["Cummulative_Type"].ToString();
                                    Structaxtype = row["Tax_Type"].ToString();
                                    string factor = row["Factor"].ToString();
                                    if (factor == "") sfact = "0"; else sfact = factor;
                                } else {
                                    sfact = "0"; Structaxtype = "N-NonTaxable";
                                }
                            }
                        } else {
                            sfact = "0"; Structaxtype = "N-NonTaxable";
                        }
                        getamt = Convert.ToDouble(iamt);
                        amt = Convert.ToDouble(iamt);
                        total = Convert.ToDouble(iamt);
                        quantity = Convert.ToDouble(iqoh);
                        rate1 = Convert.ToDouble(ipur);
                        vat = Convert.ToDouble(sfact);
                        if (string.IsNullOrEmpty(txtPDisc.Text.Trim())) discount1 = 0;
                        else discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                        // After StaxStructure() the new row is created and then filled cell by
                        // cell by position.
                        StaxStructure();

                        // Row is reset before the add and then pointed at the last grid row, taken
                        // as the one just added.
                        Row = 0;
                        // The two branches differ only in where the empty row is created, and both
                        // leave a blank row that the cell writes below fill in.
                        if (dgvRETURN.DataSource is DataTable) ((DataTable)dgvRETURN.DataSource).Rows.Add(); else dgvRETURN.Rows.Add();
                        // Row is the last index of the grid's rows: with three rows before the
                        // add, the new row is index 3.
                        Row = dgvRETURN.Rows.Count - 1;
                        // Column 0 gets txtSNo's text untrimmed, and columns 1 to 19 follow the
                        // same positional layout as cases 3 and 4.
                        dgvRETURN[0, Row].Value = txtSNo.Text;
                        dgvRETURN[1, Row].Value = icode;
                        dgvRETURN[2, Row].Value = fulldesc;
                        dgvRETURN[3, Row].Value = iuom;
                        // The rate keeps the same rule: an Inclusive, taxable structure stores
                        // calamt divided by the quantity and rounded, otherwise the purchase rate.
                        if (stax == "Inclusive") {
                            if (discount1 == 0) {
                                if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[4, Row].Value = ipur;
                                else dgvRETURN[4, Row].Value = Math.Round(calamt / Convert.ToDouble(iqoh));
                            } else {
                                if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[4, Row].Value = txtRate.Text.Trim();
                                else dgvRETURN[4, Row].Value = Math.Round(calamt / Convert.ToDouble(iqoh));
                            }
                        } else { dgvRETURN[4, Row].Value = ipur; }
                        dgvRETURN[5, Row].Value = iqoh;
                        dgvRETURN[6, Row].Value = subvalue.ToString("0.00");
                        dgvRETURN[7, Row].Value = itax;
                        dgvRETURN[8, Row].Value = txtRemark.Text.Trim();
                        // Column 9 takes tax1, which case 6 leaves set after the write.
                        dgvRETURN[9, Row].Value = tax1.ToString("0.00");
                        if (stax == "Inclusive") {
                            if (discount1 == 0) {
                                if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[10, Row].Value = total.ToString("0.00");
                                else dgvRETURN[10, Row].Value = calamt.ToString("0.00");
                            } else {
                                if (Structaxtype.Equals("N-NonTaxable")) dgvRETURN[10, Row].Value = total.ToString("0.00");
                                else dgvRETURN[10, Row].Value = calamt.ToString("0.00");
                            }
                        } else { dgvRETURN[10, Row].Value = total.ToString("0.00"); }
                        dgvRETURN[11, Row].Value = ipur;
                        dgvRETURN[12, Row].Value = ctaxamt.ToString("0.00");
                        dgvRETURN[13, Row].Value = discount1;
                        dgvRETURN[14, Row].Value = caldiscount.ToString("0.00");
                        dgvRETURN[15, Row].Value = nontax;
                        // The split tax columns again depend on the exact taxon text "On Tax".
                        if (taxon == "On Tax") {
                            dgvRETURN[16, Row].Value = vat1;
                            dgvRETURN[17, Row].Value = tax2.ToString("0.00");
                            dgvRETURN[18, Row].Value = vat2;
                            dgvRETURN[19, Row].Value = tax3.ToString("0.00");
                        } else {
                            dgvRETURN[16, Row].Value = "NT";
                            dgvRETURN[17, Row].Value = "0.00";
                            dgvRETURN[18, Row].Value = "NT";
                            dgvRETURN[19, Row].Value = "0.00";
                        }
                        // Clearing matches case 5, with txtRemark and modrowIndex left untouched.
                        txtCode.Text = "";
                        txtIDesc.Text = "";
                        txtUnit.Text = "";
                        txtRate.Text = "";
                        numericUpDown1.Value = 1;
                        txtAmt.Text = "";
                        cmbTax.Text = "";
                        txtPDisc.Text = "";
                        // Focus goes to txtCode here, while cases 1 to 5 send it to txtSNo.
                        txtCode.Focus();
                        // The serial and the totals are computed over every grid row, the new one
                        // included, by the same steps as in case 5.
                        int maxValue = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(row => Convert.ToInt32(row.Cells[0].Value));
                        maxValue = maxValue + 1;
                        txtSNo.Text = maxValue.ToString();
                        totalQty = 0; TBillAmnt = 0; totalTax = 0;
                        for (int y = 0; y < dgvRETURN.Rows.Count; y++) {
                            totalQty = totalQty + Convert.ToDouble(dgvRETURN.Rows[y].Cells[5].Value);
                            TBillAmnt = TBillAmnt + Convert.ToDouble(dgvRETURN.Rows[y].Cells[6].Value);
                            totalTax = totalTax + Convert.ToDouble(dgvRETURN.Rows[y].Cells[9].Value);
                        }
                        txtTQty.Text = totalQty.ToString("0.00");
                        txtTTax.Text = totalTax.ToString("0.00");
                        txtBTotal.Text = TBillAmnt.ToString("0.00");
                        dgvRETURN.ClearSelection();
                    }
                }
            } catch (System.Data.SqlClient.SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
    }
}
