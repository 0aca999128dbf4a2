/*
 * Adds or updates one line of the dgvRETURN grid when the add button is clicked. It first checks
 * the entry boxes and confirms the item code exists for the firm. It then does one of three
 * things: edits the row at modrowIndex, appends a new line, or folds the entry into a row with the
 * same code, MRP, rate and barcode. Each path reads APOS_Tax_Structure into shared form fields,
 * sets the amount, quantity, rate, factor and discount fields, calls StaxStructure and copies
 * results such as calamt, subvalue and tax1 into the row. It then clears the boxes, sums the grid
 * into the footer totals again and selects the last row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Management;
using System.Linq;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace POS
{
    public partial class ReturnForm : Form
    {
        #region buttonadd
        /// <summary>
        /// Click handler for the add button; it returns nothing and reports every failure through
        /// one generic error box. Fields such as tax, taxon, stax, Structaxtype, vat1, vat2, sfact
        /// and getQty belong to the form and keep their values between clicks. A path that does not
        /// assign one of them therefore leaves the value from the previous click in place.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Every exit from here, including the early returns for empty or invalid input, passes
            // through the finally block at the end that closes con.
            try
            {
                // Trim runs before the emptiness test, so a code made only of spaces counts as
                // empty; the tooltip points at txtCode, focus goes back there and no query is run.
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Item Code should not Empty", txtCode);
                    txtCode.Focus();
                    return;
                }
                else if (numericUpDown1.Value == 0)
                {
                    // A quantity of zero stops the click before any database access; unlike the
                    // quantity-on-hand checks further down, the spinner is not reset here.
                    MessageBox.Show("Quantity Should be greater than 0");
                    return;
                }
                else
                {
                    // The connection is opened just for the existence check and closed right
                    // after, so each later query and Fill starts with con closed.
                    con.Open();

                    // Looks up the trimmed item code within the current firm; no column value is
                    // read later, only whether any row came back.
                    string ic = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    cmd = new SqlCommand(ic, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // The reader is used only for its HasRows flag; no row is ever read from it.
                    SqlDataReader sdricitem = cmd.ExecuteReader();

                    // HasRows is copied into a local before con.Close, because the reader cannot
                    // be used once its connection has been closed.
                    bool icitem = sdricitem.HasRows;
                    // Closing here means the grid scan below runs with no open connection.
                    con.Close();

                    // An item code that is not in APOS_Item_Master for this firm skips all grid
                    // work and goes to the 'Item Code not found' branch at the end.
                    if (icitem == true)
                    {
                        // The untrimmed box text is kept, so the comparison with column 1 below
                        // only matches when the stored code is exactly equal, spaces included.
                        string itemCode = txtCode.Text;

                        // -1 means no grid row matches the entry; if it is still -1 after the scan
                        // and no edit is in progress, the entry becomes a new line, otherwise the
                        // user is asked whether to merge.
                        int row = -1;
                        // The scan does not stop on a hit, so when several rows match, the last
                        // one wins and supplies row, code and getQty. A row whose compared cell
                        // holds null throws NullReferenceException on ToString, which the generic
                        // catch turns into the error box.
                        foreach (DataGridViewRow row1 in dgvRETURN.Rows)
                        {
                            // A row counts as a match only when four columns agree: column 1 item
                            // code, column 20 MRP, column 11 (Pur_Cost, filled from txtRate) and
                            // column 23 barcode.
                            if (row1.Cells[1].Value.ToString().Equals(itemCode))
                            {
                                if (row1.Cells[20].Value.ToString().Equals(txtMRP.Text.Trim()))
                                {
                                    if (row1.Cells[11].Value.ToString().Equals(txtRate.Text.Trim()))
                                    {
                                        // Column 23 is compared through FormattedValue, the text
                                        // the grid shows, against storevaltxt, the value every
                                        // write path below stores in that column.
                                        if (row1.Cells[23].FormattedValue.ToString().Equals(storevaltxt))
                                        {
                                            // row receives the index of the matching line; the
                                            // merge branch at the end writes back into exactly
                                            // this row.
                                            row = row1.Index;
                                            code = dgvRETURN.Rows[row].Cells[1].Value.ToString();
                                            // getQty is assigned only on a match; when nothing
                                            // matches it keeps its value from an earlier click. It
                                            // is used both in the edit branch's quantity
                                            // comparison and as the existing part of a merged
                                            // quantity, e.g. a cell of '3' gives 3.
                                            getQty = Convert.ToDouble(dgvRETURN.Rows[row].Cells[5].Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        // Checked only after the scan, so a blank description still stops the
                        // click even when a matching row was found.
                        if (string.IsNullOrEmpty(txtIDesc.Text.Trim()))
                        {
                            tooltip.ToolTipTitle = "Empty";
                            tooltip.Show("Item Description should not Empty", txtIDesc);
                            txtIDesc.Focus();
                            return;
                        }
                        else if (Convert.ToDouble(numericUpDown1.Value) > qoh)
                        {
                            // qoh is a form field set elsewhere; a spinner value of 6 against a
                            // qoh of 5 ends here, the spinner goes back to 1 and nothing in the
                            // grid changes.
                            MessageBox.Show("Quantity Should be less than or equal to Quantity on Hand", "Wrong Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            numericUpDown1.Value = 1;

                            return;
                        }
                        else if (modrowIndex != -1 && modrowIndex.ToString() != "")
                        {
                            // This branch runs while modrowIndex holds the index of a row picked
                            // for editing; -1 means no edit is in progress. The connection opens
                            // only for the reference lookup that follows.
                            con.Open();

                            bool sdrrdr = false;
                            // The reference is looked up in APOS_Return with the POS code,
                            // session and firm, and only whether a row exists is used. A hit
                            // writes the edit through the grid's DataTable; a miss writes straight
                            // into the grid cells.
                            string wastage = "select Reference_No from APOS_Return where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            // Reference number and POS code come from the trimmed boxes, while
                            // session and firm are form fields, so the same reference under
                            // another session or firm counts as a miss.
                            cmd = new SqlCommand(wastage, con);
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdrow = null;

                            // ExecuteReader runs on the connection opened just above; only the
                            // presence of a row is taken from it.
                            sdrow = cmd.ExecuteReader();
                            // The flag is captured before con.Close, the same order as in the item
                            // check, and the reader is not touched again.
                            sdrrdr = sdrow.HasRows;

                            // Closed again before the tax lookups, whose first Fills open and
                            // close the connection on their own.
                            con.Close();

                            // Hit branch: the edited values are written by column name into the
                            // DataTable behind the grid, with modrowIndex used as the table row
                            // index.
                            if (sdrrdr)
                            {
                                // Compares the text forms of the double getQty and the spinner's
                                // decimal: 3 and 3 print '3' each and match, while a decimal
                                // carrying a trailing zero such as 3.0 prints '3.0' and does not.
                                // The final else below runs the same steps when they differ, so
                                // both lead to the same update unless the quantity exceeds qoh.
                                if (getQty.ToString().Equals(numericUpDown1.Value.ToString()))
                                {
                                    // A blank tax box becomes the code 'NT', so the lookup still
                                    // runs; if no structure row has that code, the non-taxable
                                    // defaults at the end of this chain apply.
                                    if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                    {
                                        tax = "NT";
                                    }
                                    else
                                    {
                                        tax = cmbTax.Text.Trim();
                                    }
                                    // First of up to four reads of APOS_Tax_Structure; this one
                                    // fetches only TaxOn for the chosen code, to choose between
                                    // the linked-structure path and the single-structure path.
                                    string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                    da = new SqlDataAdapter(que, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                    ds = new DataSet();
                                    // SqlDataAdapter.Fill opens a closed connection itself and
                                    // closes it again afterwards, which is why these first Fills
                                    // need no explicit Open.
                                    da.Fill(ds);
                                    // No structure row for the chosen code leads to the final else
                                    // of this chain: factor '0' and type 'N-NonTaxable', while
                                    // taxon and stax are not assigned on that path.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        // taxon is reassigned again further down from the code's
                                        // own row, so later tests see the value from the last
                                        // query that ran.
                                        taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        // Exact, case-sensitive match on 'On Tax'; any other TaxOn
                                        // value, blank included, goes to the single-structure read
                                        // in the else below.
                                        if (taxon == "On Tax")
                                        {
                                            // Tax_Serial_No points to another row of the same
                                            // table by its S_No; row 0 is read without a count
                                            // check because the previous query has just found a
                                            // row for this code.
                                            string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que1, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            // A database null converts to an empty string through
                                            // ToString, so a null serial is treated the same as
                                            // '0' by the test below.
                                            tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                            // With a linked serial, two factors are read and
                                            // added; with '0' or blank, only the code's own factor
                                            // is used.
                                            if (tsn != "0" && tsn != "")
                                            {
                                                // Reads the linked row by S_No; its STax,
                                                // Cummulative_Type and Tax_Type go into stax,
                                                // cumtype and Structaxtype, the fields the Rate,
                                                // Cal_Amt and non-taxable tests below rely on.
                                                string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                                da = new SqlDataAdapter(que2, con);
                                                da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                // If no row has that S_No, vat1, stax, cumtype and
                                                // Structaxtype are not assigned and keep their
                                                // earlier values.
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    // taxon1 holds the linked row's TaxOn; it is not
                                                    // read anywhere in this handler.
                                                    taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    // Structaxtype set from the linked row decides later
                                                    // whether the line is treated as 'N-NonTaxable'.
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    // A blank or null factor counts as 0; text that is
                                                    // not a number throws FormatException and ends the
                                                    // click in the generic error box before any row is
                                                    // changed.
                                                    if (factval == "")
                                                    {
                                                        vat1 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat1 = Convert.ToDouble(factval);
                                                    }
                                                }

                                                // Second read, now of the code's own row; its values
                                                // go into the fields ending in 1 and into taxod, so
                                                // they do not overwrite the linked row's stax and
                                                // Structaxtype, and only taxon is refreshed.
                                                string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                                da = new SqlDataAdapter(que3, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                // Here con is opened before Fill, so Fill leaves it
                                                // open and the Close right after is what closes it.
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                // The table is looked up by the name given to Fill;
                                                // with an empty result vat2 keeps its earlier value
                                                // and the sum below still runs.
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    // ds is a fresh DataSet holding only the table just
                                                    // filled, so Tables[0] and
                                                    // Tables["APOS_Tax_Structure"] refer to the same
                                                    // table.
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    // taxod receives this structure's TaxOnDiscount
                                                    // text; it is one of the fields available to
                                                    // StaxStructure when it runs.
                                                    taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat2 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat2 = Convert.ToDouble(factval);
                                                    }
                                                }
                                                // The combined factor is kept as text and parsed
                                                // back into vat later: a linked factor of 5 and an
                                                // own factor of 2 give sfact '7'.
                                                sfact = (vat1 + vat2).ToString();
                                            }
                                            else
                                            {
                                                // Serial '0' or blank: the code's own row supplies
                                                // taxon, stax, cumtype, Structaxtype and the factor,
                                                // and vat1 and vat2 are not changed on this path.
                                                string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                                da = new SqlDataAdapter(que16, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    // On this path stax and Structaxtype come from the
                                                    // chosen code itself, not from a linked structure.
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    // The factor text is copied as it stands, so a
                                                    // Factor of '12' gives sfact '12' and a blank Factor
                                                    // gives '0'.
                                                    if (factval == "")
                                                    {
                                                        sfact = "0";
                                                    }
                                                    else
                                                    {
                                                        sfact = factval;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // TaxOn is anything other than 'On Tax': one read of
                                            // the code's own row supplies every tax field,
                                            // including the factor.
                                            string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que13, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            // An empty result here falls back to factor '0' and
                                            // the non-taxable type, the same defaults used when
                                            // the code has no structure row at all.
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                            else
                                            {
                                                // Factor zero with 'N-NonTaxable' makes the Rate and
                                                // Cal_Amt tests below take the typed rate and amount
                                                // unchanged.
                                                sfact = "0";
                                                Structaxtype = "N-NonTaxable";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Reached when no structure row carries the chosen code,
                                        // for example a blank tax box turned into 'NT' with no
                                        // 'NT' row in the table.
                                        sfact = "0";
                                        Structaxtype = "N-NonTaxable";
                                    }

                                    getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                    amt = Convert.ToDouble(txtAmt.Text.Trim());
                                    total = Convert.ToDouble(txtAmt.Text.Trim());
                                    // The spinner's decimal goes through its text form into a
                                    // double, so a value of 2 becomes 2.0.
                                    quantity = Convert.ToDouble(numericUpDown1.Value.ToString());
                                    // rate1 is the typed rate as a number; Pur_Cost and
                                    // non-inclusive Rate cells still receive the box text itself.
                                    rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                    // vat is the factor chosen above, parsed from sfact; in the
                                    // linked example with 5 and 2 it is 7.
                                    vat = Convert.ToDouble(sfact);

                                    // A blank discount becomes 0; that value also picks which of
                                    // the two Inclusive sub-branches below runs.
                                    if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                    {
                                        discount1 = 0;
                                    }
                                    else
                                    {
                                        discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                    }
                                    // StaxStructure is called only after tax, amounts, quantity,
                                    // rate, vat and discount are set. The values used next
                                    // (calamt, subvalue, tax1, ctaxamt, caldiscount, nontax, tax2,
                                    // tax3, cessper and cessamt) are read right after it returns.
                                    StaxStructure();

                                    // The 'as' cast yields null when the grid is not bound to a
                                    // DataTable; the first write below would then throw
                                    // NullReferenceException and reach the generic catch.
                                    DataTable defaultDataSource = (dgvRETURN.DataSource as DataTable);
                                    defaultDataSource.NewRow();

                                    // modrowIndex indexes the table's Rows, so it reaches the
                                    // edited grid line only while the grid shows the table rows in
                                    // their stored order; an index outside the table throws
                                    // IndexOutOfRangeException.
                                    defaultDataSource.Rows[modrowIndex]["S_No"] = txtSNo.Text.Trim();
                                    // S_No above and these descriptive columns are rewritten from
                                    // the boxes, so editing txtSNo also renumbers the line.
                                    defaultDataSource.Rows[modrowIndex]["Item_Code"] = txtCode.Text.Trim();
                                    defaultDataSource.Rows[modrowIndex]["Item_Description"] = txtIDesc.Text.Trim();
                                    defaultDataSource.Rows[modrowIndex]["Unit"] = txtUnit.Text.Trim();

                                    // Rate rule: with Inclusive STax and a taxable type the stored
                                    // rate is calamt divided by the quantity, rounded to a whole
                                    // number; otherwise it is the typed rate. Both discount
                                    // sub-branches apply the same rule.
                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                defaultDataSource.Rows[modrowIndex]["Rate"] = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                // Math.Round without digits rounds to the nearest
                                                // whole number with halves going to the even
                                                // neighbour: calamt 105 over quantity 2 is 52.5,
                                                // stored as 52, while 107 over 2 is 53.5, stored as
                                                // 54.
                                                defaultDataSource.Rows[modrowIndex]["Rate"] = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                defaultDataSource.Rows[modrowIndex]["Rate"] = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                // Same rounded rate when a discount is present; e.g.
                                                // calamt 90 over quantity 4 is 22.5, stored as 22.
                                                defaultDataSource.Rows[modrowIndex]["Rate"] = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any STax other than 'Inclusive' keeps the rate exactly
                                        // as typed, as text.
                                        defaultDataSource.Rows[modrowIndex]["Rate"] = txtRate.Text.Trim();
                                    }

                                    // Quantity is stored as the spinner's text and replaces the
                                    // old quantity; it is not added to it.
                                    defaultDataSource.Rows[modrowIndex]["Quantity"] = numericUpDown1.Value.ToString();
                                    // subvalue is written with two decimals, so 104.5 is stored as
                                    // '104.50'.
                                    defaultDataSource.Rows[modrowIndex]["Amount"] = subvalue.ToString("0.00");
                                    // The Tax column records the chosen structure code, or 'NT'
                                    // when the tax box was blank.
                                    defaultDataSource.Rows[modrowIndex]["Tax"] = tax;
                                    // Remark is the only descriptive box that is not cleared after
                                    // the write below.
                                    defaultDataSource.Rows[modrowIndex]["Remark"] = txtRemark.Text.Trim();
                                    // Cal_Vat lands in grid column 9, which the totals loop sums
                                    // into totalTax.
                                    defaultDataSource.Rows[modrowIndex]["Cal_Vat"] = tax1.ToString("0.00");

                                    // Cal_Amt uses the same test as Rate: calamt for an Inclusive
                                    // taxable line, otherwise total, the amount typed in txtAmt.
                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                // An Inclusive but non-taxable line stores the typed
                                                // amount, e.g. '250.00' for an amount box of 250.
                                                defaultDataSource.Rows[modrowIndex]["Cal_Amt"] = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                // An Inclusive taxable line stores calamt with two
                                                // decimals.
                                                defaultDataSource.Rows[modrowIndex]["Cal_Amt"] = calamt.ToString("0.00");
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                defaultDataSource.Rows[modrowIndex]["Cal_Amt"] = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                defaultDataSource.Rows[modrowIndex]["Cal_Amt"] = calamt.ToString("0.00");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Exclusive or other STax values store the typed amount as
                                        // Cal_Amt.
                                        defaultDataSource.Rows[modrowIndex]["Cal_Amt"] = total.ToString("0.00");
                                    }
                                    // Pur_Cost is column 11, the one the duplicate scan compares
                                    // with txtRate, so it always keeps the typed rate even when
                                    // Rate was recalculated.
                                    defaultDataSource.Rows[modrowIndex]["Pur_Cost"] = txtRate.Text.Trim();
                                    // Tax_Amt is column 12 in the grid; the totals loop sums it
                                    // into taxamt and txtTAXAMT.
                                    defaultDataSource.Rows[modrowIndex]["Tax_Amt"] = ctaxamt.ToString("0.00");
                                    // The discount percentage is stored as the raw double, 0 when
                                    // the box was blank.
                                    defaultDataSource.Rows[modrowIndex]["DiscPer"] = discount1;
                                    // DiscAmt is caldiscount with two decimals.
                                    defaultDataSource.Rows[modrowIndex]["DiscAmt"] = caldiscount.ToString("0.00");
                                    // NonTax_Amt, column 15, is stored unformatted and summed into
                                    // nontaxamt by the totals loop.
                                    defaultDataSource.Rows[modrowIndex]["NonTax_Amt"] = nontax;
                                    // The factor columns VT and ST and their values are filled
                                    // from the fields only when taxon is 'On Tax'; otherwise both
                                    // factors read 'NT' and both values '0.00'.
                                    if (taxon == "On Tax")
                                    {
                                        // vat1 is the linked structure's factor and vat2 the
                                        // code's own, with tax2 and tax3 written beside them as
                                        // VT_Value and ST_Value.
                                        defaultDataSource.Rows[modrowIndex]["VT"] = vat1;
                                        defaultDataSource.Rows[modrowIndex]["VT_Value"] = tax2.ToString("0.00");
                                        defaultDataSource.Rows[modrowIndex]["ST"] = vat2;
                                        defaultDataSource.Rows[modrowIndex]["ST_Value"] = tax3.ToString("0.00");
                                    }
                                    else
                                    {
                                        // Non-'On Tax' lines get the text 'NT' in both factor
                                        // columns.
                                        defaultDataSource.Rows[modrowIndex]["VT"] = "NT";
                                        defaultDataSource.Rows[modrowIndex]["VT_Value"] = "0.00";
                                        defaultDataSource.Rows[modrowIndex]["ST"] = "NT";
                                        defaultDataSource.Rows[modrowIndex]["ST_Value"] = "0.00";
                                    }
                                    // MRP is column 20, one of the four columns the duplicate scan
                                    // compares, so changing it on edit changes which later entries
                                    // merge into this line.
                                    defaultDataSource.Rows[modrowIndex]["MRP"] = txtMRP.Text.Trim();
                                    // cessper is stored as the raw field value.
                                    defaultDataSource.Rows[modrowIndex]["CessPer"] = cessper;
                                    // The cess amount is rounded to two places and then formatted,
                                    // so 3.456 becomes '3.46'.
                                    defaultDataSource.Rows[modrowIndex]["CessAmt"] = Math.Round(cessamt, 2).ToString("0.00");
                                    // BARCODE is column 23; storevaltxt written here is the value
                                    // the scan's FormattedValue test compares with.
                                    defaultDataSource.Rows[modrowIndex]["BARCODE"] = storevaltxt;

                                    // The boxes are cleared only after every column is written,
                                    // because the writes above read txtCode, txtRate, txtMRP and
                                    // the spinner.
                                    txtCode.Text = "";
                                    txtIDesc.Text = "";
                                    txtUnit.Text = "";
                                    txtRate.Text = "";
                                    txtPDisc.Text = "";
                                    numericUpDown1.Value = 1;
                                    // modrowIndex goes back to -1 to end edit mode, so the next
                                    // click takes the add or merge branches instead of overwriting
                                    // this line again.
                                    modrowIndex = -1;
                                    txtAmt.Text = "";
                                    cmbTax.Text = "";
                                    txtMRP.Text = "";
                                    // Focus returns to txtSNo, ready for the next line's serial.
                                    txtSNo.Focus();
                                    // The next serial is the highest column 0 value plus one:
                                    // serials 1, 2 and 4 give 5. Convert.ToInt32 turns a null cell
                                    // into 0, but text that is not an integer throws, and by then
                                    // the line has already been updated.
                                    int max = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                                    max = max + 1;
                                    txtSNo.Text = max.ToString();

                                    // Totals are rebuilt from zero over the whole grid rather than
                                    // adjusted, so an edited line replaces its old contribution
                                    // instead of adding to it.
                                    totalQty = 0;
                                    TBillAmnt = 0;
                                    totalTax = 0;
                                    taxamt = 0;
                                    gcessamt = 0;
                                    nontaxamt = 0;
                                    // The loop walks every grid row, including any row whose cells
                                    // are still empty.
                                    for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                    {
                                        totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                        // Column 9 is Cal_Vat, which becomes totalTax.
                                        totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                        taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                        nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                        gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                    }
                                    txtTQty.Text = totalQty.ToString("0.00");
                                    txtTTax.Text = totalTax.ToString("0.00");
                                    // Bill total adds tax amounts, non-taxable amounts, cess and
                                    // the Cal_Vat sum: 100 + 0 + 2 + 12 gives '114.00'.
                                    txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                    // txtTAXAMT shows only the Tax_Amt sum, without cess or
                                    // Cal_Vat.
                                    txtTAXAMT.Text = taxamt.ToString("0.00");
                                    txtCESS.Text = gcessamt.ToString("0.00");
                                    // Selection is cleared and then moved to the last grid row,
                                    // whichever row was just edited.
                                    dgvRETURN.ClearSelection();
                                    if (dgvRETURN.Rows.Count > 0)
                                    {
                                        // m is the last row index, 0 for a one-row grid.
                                        int m = dgvRETURN.Rows.Count - 1;

                                        // Only this row ends up selected, because ClearSelection
                                        // ran first.
                                        dgvRETURN.Rows[m].Selected = true;
                                        // Setting CurrentCell to column 0 also makes that row the
                                        // grid's current row.
                                        dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                        if (dgvRETURN.Rows.Count > 1)
                                        {
                                            // With more than one row, the first displayed row
                                            // moves down by one.
                                            dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                        }
                                    }
                                }
                                else if (Convert.ToDouble(numericUpDown1.Value) > qoh)
                                {
                                    // Entered quantity differs from the stored one and exceeds
                                    // qoh: this warning shows and the table row is left as it was.
                                    MessageBox.Show("Return Quantity should be less than or equal to QOH", "Wrong Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // The spinner is reset to 1 before returning, so the next
                                    // attempt starts from one unit.
                                    numericUpDown1.Value = 1;

                                    return;
                                }
                                else
                                {
                                    // Quantity differs from the stored one and is within qoh: the
                                    // lookup, field setup and table write below repeat the
                                    // matching-quantity steps, storing the new quantity.
                                    if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                    {
                                        tax = "NT";
                                    }
                                    else
                                    {
                                        tax = cmbTax.Text.Trim();
                                    }
                                    // TaxOn picks the path again: 'On Tax' reads the linked
                                    // structure by serial number, anything else reads only this
                                    // code's own row.
                                    string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                    da = new SqlDataAdapter(que, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                    ds = new DataSet();
                                    // No explicit Open is needed; Fill opens and closes con around
                                    // this query.
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        // Only the exact text 'On Tax' takes the two-structure
                                        // path.
                                        if (taxon == "On Tax")
                                        {
                                            string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que1, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            // Example: a Tax_Serial_No of '3' sends the next query
                                            // to the row whose S_No is 3; '0' or a null serial
                                            // skips it.
                                            tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                            // Both '0' and an empty string mean there is no linked
                                            // structure.
                                            if (tsn != "0" && tsn != "")
                                            {
                                                string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                                da = new SqlDataAdapter(que2, con);
                                                da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    // On the linked path stax comes from the linked row,
                                                    // so the Inclusive test below follows the linked
                                                    // structure rather than the chosen code.
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    // Structaxtype from the linked row also decides the
                                                    // non-taxable test for Rate and Cal_Amt.
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat1 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat1 = Convert.ToDouble(factval);
                                                    }
                                                }
                                                // The code's own row is read again, including
                                                // TaxOnDiscount into taxod; its factor becomes vat2.
                                                string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                                da = new SqlDataAdapter(que3, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                // Opened explicitly, so Fill keeps the connection
                                                // open until the Close on the next line but one.
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    // taxod is set only on the linked path; the
                                                    // single-structure queries do not select
                                                    // TaxOnDiscount.
                                                    taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat2 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat2 = Convert.ToDouble(factval);
                                                    }
                                                }
                                                // With vat1 10 and a blank own factor (vat2 0),
                                                // sfact becomes '10'.
                                                sfact = (vat1 + vat2).ToString();
                                            }
                                            else
                                            {
                                                // Serial '0' or blank: only the code's own row is
                                                // read and its factor text is used directly.
                                                string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                                da = new SqlDataAdapter(que16, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    // stax on this path comes from the chosen code's own
                                                    // row.
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        sfact = "0";
                                                    }
                                                    else
                                                    {
                                                        sfact = factval;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Single-structure path for any TaxOn value other than
                                            // 'On Tax'.
                                            string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que13, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                // A blank factor becomes '0', so vat parses to 0
                                                // below.
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                            else
                                            {
                                                // Empty result: zero factor and the non-taxable
                                                // type.
                                                sfact = "0";
                                                Structaxtype = "N-NonTaxable";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The chosen code has no structure row at all, so the line
                                        // is handled as non-taxable with factor 0.
                                        sfact = "0";
                                        Structaxtype = "N-NonTaxable";
                                    }

                                    // All three amount fields parse txtAmt; a blank or non-numeric
                                    // box throws here, before any table column changes.
                                    getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                    amt = Convert.ToDouble(txtAmt.Text.Trim());
                                    total = Convert.ToDouble(txtAmt.Text.Trim());
                                    // Quantity here is the spinner value alone; only the merge
                                    // branch adds getQty.
                                    quantity = Convert.ToDouble(numericUpDown1.Value.ToString());
                                    rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                    // vat parses sfact back into a double; '7' gives 7.
                                    vat = Convert.ToDouble(sfact);

                                    if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                    {
                                        discount1 = 0;
                                    }
                                    else
                                    {
                                        // Non-numeric discount text throws FormatException before
                                        // StaxStructure runs and before the table is touched.
                                        discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                    }
                                    // Runs after all inputs are set; its results feed the table
                                    // write immediately below.
                                    StaxStructure();

                                    // The same bound-table edit as in the matching-quantity
                                    // branch; modrowIndex must still be a valid row of the table,
                                    // or the indexer throws and the error box appears.
                                    DataTable dataSource = (dgvRETURN.DataSource as DataTable);
                                    dataSource.NewRow();
                                    // Writes go to the existing row at modrowIndex; no row is
                                    // added or removed.
                                    dataSource.Rows[modrowIndex]["S_No"] = txtSNo.Text.Trim();
                                    dataSource.Rows[modrowIndex]["Item_Code"] = txtCode.Text.Trim();
                                    dataSource.Rows[modrowIndex]["Item_Description"] = txtIDesc.Text.Trim();
                                    dataSource.Rows[modrowIndex]["Unit"] = txtUnit.Text.Trim();

                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dataSource.Rows[modrowIndex]["Rate"] = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                // Example: calamt 236 with quantity 4 gives a stored
                                                // rate of 59.
                                                dataSource.Rows[modrowIndex]["Rate"] = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dataSource.Rows[modrowIndex]["Rate"] = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                dataSource.Rows[modrowIndex]["Rate"] = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dataSource.Rows[modrowIndex]["Rate"] = txtRate.Text.Trim();
                                    }
                                    // Quantity is replaced by the spinner's text; the merge branch
                                    // at the end is the only one that adds to an existing
                                    // quantity.
                                    dataSource.Rows[modrowIndex]["Quantity"] = numericUpDown1.Value.ToString();
                                    // Amount takes subvalue with two decimals, e.g. 59 becomes
                                    // '59.00'.
                                    dataSource.Rows[modrowIndex]["Amount"] = subvalue.ToString("0.00");
                                    dataSource.Rows[modrowIndex]["Tax"] = tax;
                                    dataSource.Rows[modrowIndex]["Remark"] = txtRemark.Text.Trim();
                                    // tax1 as left by StaxStructure for this line, with two
                                    // decimals.
                                    dataSource.Rows[modrowIndex]["Cal_Vat"] = tax1.ToString("0.00");

                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dataSource.Rows[modrowIndex]["Cal_Amt"] = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                dataSource.Rows[modrowIndex]["Cal_Amt"] = calamt.ToString("0.00");
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dataSource.Rows[modrowIndex]["Cal_Amt"] = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                dataSource.Rows[modrowIndex]["Cal_Amt"] = calamt.ToString("0.00");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A non-Inclusive line stores the typed amount as Cal_Amt.
                                        dataSource.Rows[modrowIndex]["Cal_Amt"] = total.ToString("0.00");
                                    }
                                    // The typed rate goes into Pur_Cost so later duplicate scans
                                    // compare against it.
                                    dataSource.Rows[modrowIndex]["Pur_Cost"] = txtRate.Text.Trim();
                                    dataSource.Rows[modrowIndex]["Tax_Amt"] = ctaxamt.ToString("0.00");
                                    dataSource.Rows[modrowIndex]["DiscPer"] = discount1;
                                    dataSource.Rows[modrowIndex]["DiscAmt"] = caldiscount.ToString("0.00");
                                    // nontax is written without formatting.
                                    dataSource.Rows[modrowIndex]["NonTax_Amt"] = nontax;
                                    if (taxon == "On Tax")
                                    {
                                        // VT holds the linked factor on the 'On Tax' path.
                                        dataSource.Rows[modrowIndex]["VT"] = vat1;
                                        dataSource.Rows[modrowIndex]["VT_Value"] = tax2.ToString("0.00");
                                        dataSource.Rows[modrowIndex]["ST"] = vat2;
                                        dataSource.Rows[modrowIndex]["ST_Value"] = tax3.ToString("0.00");
                                    }
                                    else
                                    {
                                        // 'NT' markers for lines whose taxon is not 'On Tax'.
                                        dataSource.Rows[modrowIndex]["VT"] = "NT";
                                        dataSource.Rows[modrowIndex]["VT_Value"] = "0.00";
                                        dataSource.Rows[modrowIndex]["ST"] = "NT";
                                        dataSource.Rows[modrowIndex]["ST_Value"] = "0.00";
                                    }
                                    // MRP, Pur_Cost and BARCODE together with Item_Code are the
                                    // four values a later entry must equal to be offered a merge
                                    // into this row.
                                    dataSource.Rows[modrowIndex]["MRP"] = txtMRP.Text.Trim();
                                    dataSource.Rows[modrowIndex]["CessPer"] = cessper;
                                    // The cess amount is rounded to two places before formatting.
                                    dataSource.Rows[modrowIndex]["CessAmt"] = Math.Round(cessamt, 2).ToString("0.00");
                                    dataSource.Rows[modrowIndex]["BARCODE"] = storevaltxt;

                                    txtCode.Text = "";
                                    txtIDesc.Text = "";
                                    txtUnit.Text = "";
                                    txtRate.Text = "";
                                    txtPDisc.Text = "";
                                    // Edit mode ends here, so the next click no longer targets
                                    // this row.
                                    modrowIndex = -1;
                                    numericUpDown1.Value = 1;
                                    txtAmt.Text = "";
                                    cmbTax.Text = "";
                                    txtMRP.Text = "";
                                    // Focus goes to txtSNo, matching the other table branches.
                                    txtSNo.Focus();
                                    // The next serial is again the highest column 0 value plus
                                    // one.
                                    int max = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                                    max = max + 1;
                                    txtSNo.Text = max.ToString();

                                    // Totals restart from zero and are summed again over all rows.
                                    totalQty = 0;
                                    TBillAmnt = 0;
                                    totalTax = 0;
                                    taxamt = 0;
                                    gcessamt = 0;
                                    nontaxamt = 0;
                                    // Sums Quantity (5), Cal_Vat (9), Tax_Amt (12), NonTax_Amt
                                    // (15) and CessAmt (22) over every row.
                                    for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                    {
                                        totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                        totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                        taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                        // nontaxamt enters only the bill total; it has no box of
                                        // its own here.
                                        nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                        gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                    }
                                    txtTQty.Text = totalQty.ToString("0.00");
                                    txtTTax.Text = totalTax.ToString("0.00");
                                    // Example: taxamt 50.5, nontaxamt 20, cess 1 and totalTax 6.06
                                    // give a bill total of '77.56'.
                                    txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                    txtTAXAMT.Text = taxamt.ToString("0.00");
                                    txtCESS.Text = gcessamt.ToString("0.00");
                                    dgvRETURN.ClearSelection();
                                    if (dgvRETURN.Rows.Count > 0)
                                    {
                                        // The last row becomes the selected and current one after
                                        // the edit.
                                        int m = dgvRETURN.Rows.Count - 1;

                                        dgvRETURN.Rows[m].Selected = true;
                                        dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                        if (dgvRETURN.Rows.Count > 1)
                                        {
                                            // Scrolls by one row once the grid holds more than one
                                            // line.
                                            dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                        }
                                    }
                                }
                            }
                            // Miss branch: the edit is written straight into grid cells by column
                            // index. Columns 1 to 23 are rewritten while column 0, the serial,
                            // stays as it was, and no next serial is computed afterwards.
                            if (sdrrdr == false)
                            {
                                // The same text comparison of getQty and the spinner as in the hit
                                // branch; the matching case and the final else here run the same
                                // steps.
                                if (getQty.ToString().Equals(numericUpDown1.Value.ToString()))
                                {
                                    // Blank tax again maps to 'NT' before the structure lookup.
                                    if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                    {
                                        tax = "NT";
                                    }
                                    else
                                    {
                                        tax = cmbTax.Text.Trim();
                                    }
                                    // The four-query tax lookup and its fallbacks run unchanged
                                    // from the hit branch.
                                    string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                    da = new SqlDataAdapter(que, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // A missing structure row sends this line to the non-taxable
                                    // defaults further down.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        // 'On Tax' codes take the linked-structure reads.
                                        if (taxon == "On Tax")
                                        {
                                            string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que1, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            // Row 0 exists here because TaxOn was just read from
                                            // the same code.
                                            tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                            if (tsn != "0" && tsn != "")
                                            {
                                                string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                                da = new SqlDataAdapter(que2, con);
                                                da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    // taxon1 is kept from the linked row but not used by
                                                    // the cell writes.
                                                    taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat1 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat1 = Convert.ToDouble(factval);
                                                    }
                                                }

                                                // Own-row read: factor into vat2, the other values
                                                // into the fields ending in 1 and taxod.
                                                string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                                da = new SqlDataAdapter(que3, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                // Closes the connection left open by the Fill after
                                                // the explicit Open.
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat2 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat2 = Convert.ToDouble(factval);
                                                    }
                                                }
                                                // Example: vat1 4.5 and vat2 1.5 give sfact '6'.
                                                sfact = (vat1 + vat2).ToString();
                                            }
                                            else
                                            {
                                                // No linked serial: a single read of the code's own
                                                // row, whose factor text becomes sfact.
                                                string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                                da = new SqlDataAdapter(que16, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        sfact = "0";
                                                    }
                                                    else
                                                    {
                                                        sfact = factval;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Any TaxOn other than 'On Tax' reads only the code's
                                            // own row.
                                            string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que13, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                            else
                                            {
                                                // No rows: factor '0' and non-taxable type.
                                                sfact = "0";
                                                Structaxtype = "N-NonTaxable";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The chosen code has no structure row, so the line is
                                        // treated as non-taxable.
                                        sfact = "0";
                                        Structaxtype = "N-NonTaxable";
                                    }

                                    // Amount fields come from txtAmt; a blank box throws before
                                    // any cell is written.
                                    getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                    amt = Convert.ToDouble(txtAmt.Text.Trim());
                                    total = Convert.ToDouble(txtAmt.Text.Trim());
                                    // The spinner quantity alone is used here.
                                    quantity = Convert.ToDouble(numericUpDown1.Value.ToString());
                                    rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                    vat = Convert.ToDouble(sfact);

                                    if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                    {
                                        discount1 = 0;
                                    }
                                    else
                                    {
                                        // A non-numeric discount throws before StaxStructure runs.
                                        discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                    }
                                    // StaxStructure sees the same kinds of field values as in the
                                    // table branches, and the cells below take its results.
                                    StaxStructure();

                                    // Cell indices hold the same values the table branches write
                                    // by name: 1 Item_Code, 2 Item_Description, 3 Unit, 4 Rate, 5
                                    // Quantity, 6 Amount, 7 Tax, 8 Remark, 9 Cal_Vat, 10 Cal_Amt,
                                    // 11 Pur_Cost, 12 Tax_Amt, 13 DiscPer, 14 DiscAmt, 15
                                    // NonTax_Amt, 16 VT, 17 VT_Value, 18 ST, 19 ST_Value, 20 MRP,
                                    // 21 CessPer, 22 CessAmt, 23 BARCODE.
                                    dgvRETURN[1, modrowIndex].Value = txtCode.Text.Trim();
                                    dgvRETURN[2, modrowIndex].Value = txtIDesc.Text.Trim();
                                    dgvRETURN[3, modrowIndex].Value = txtUnit.Text.Trim();

                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[4, modrowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                // Rounded rate from calamt and the spinner value:
                                                // calamt 99 over quantity 2 is 49.5, stored as 50
                                                // because halves round to the even neighbour.
                                                dgvRETURN[4, modrowIndex].Value = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[4, modrowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                dgvRETURN[4, modrowIndex].Value = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non-Inclusive lines keep the typed rate in column 4.
                                        dgvRETURN[4, modrowIndex].Value = txtRate.Text.Trim();
                                    }
                                    dgvRETURN[5, modrowIndex].Value = numericUpDown1.Value.ToString();
                                    dgvRETURN[6, modrowIndex].Value = subvalue.ToString("0.00");
                                    dgvRETURN[7, modrowIndex].Value = tax;
                                    dgvRETURN[8, modrowIndex].Value = txtRemark.Text.Trim();
                                    // tax1 goes into column 9 before it is zeroed further down, so
                                    // the zeroing does not affect this cell.
                                    dgvRETURN[9, modrowIndex].Value = tax1.ToString("0.00");
                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[10, modrowIndex].Value = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                dgvRETURN[10, modrowIndex].Value = calamt.ToString("0.00");
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[10, modrowIndex].Value = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                dgvRETURN[10, modrowIndex].Value = calamt.ToString("0.00");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A non-Inclusive line keeps the typed amount in column
                                        // 10.
                                        dgvRETURN[10, modrowIndex].Value = total.ToString("0.00");
                                    }
                                    // Column 11 keeps the typed rate for the duplicate scan.
                                    dgvRETURN[11, modrowIndex].Value = txtRate.Text.Trim();
                                    dgvRETURN[12, modrowIndex].Value = ctaxamt.ToString("0.00");
                                    // Column 13 takes the discount percentage as a number.
                                    dgvRETURN[13, modrowIndex].Value = discount1;
                                    dgvRETURN[14, modrowIndex].Value = caldiscount.ToString("0.00");
                                    // Column 15 gets nontax unformatted; the totals loop sums it.
                                    dgvRETURN[15, modrowIndex].Value = nontax;
                                    if (taxon == "On Tax")
                                    {
                                        // Column 16 holds the linked factor for 'On Tax' lines.
                                        dgvRETURN[16, modrowIndex].Value = vat1;
                                        dgvRETURN[17, modrowIndex].Value = tax2.ToString("0.00");
                                        dgvRETURN[18, modrowIndex].Value = vat2;
                                        dgvRETURN[19, modrowIndex].Value = tax3.ToString("0.00");
                                    }
                                    else
                                    {
                                        // Columns 16 to 19 show 'NT' and '0.00' for other lines.
                                        dgvRETURN[16, modrowIndex].Value = "NT";
                                        dgvRETURN[17, modrowIndex].Value = "0.00";
                                        dgvRETURN[18, modrowIndex].Value = "NT";
                                        dgvRETURN[19, modrowIndex].Value = "0.00";
                                    }
                                    // Column 20 takes the MRP text, which later scans compare.
                                    dgvRETURN[20, modrowIndex].Value = txtMRP.Text.Trim();
                                    dgvRETURN[21, modrowIndex].Value = cessper;
                                    dgvRETURN[22, modrowIndex].Value = Math.Round(cessamt, 2).ToString("0.00");
                                    // Column 23 takes storevaltxt so later scans can match the
                                    // barcode.
                                    dgvRETURN[23, modrowIndex].Value = storevaltxt;

                                    // The boxes are cleared after the writes; txtSNo keeps its
                                    // text because no next serial is computed on this path.
                                    txtCode.Text = "";
                                    txtIDesc.Text = "";
                                    txtUnit.Text = "";
                                    txtRate.Text = "";
                                    numericUpDown1.Value = 1;
                                    txtAmt.Text = "";
                                    cmbTax.Text = "";
                                    txtPDisc.Text = "";
                                    txtMRP.Text = "";
                                    // modrowIndex returns to -1, ending edit mode.
                                    modrowIndex = -1;
                                    txtSNo.Focus();

                                    totalQty = 0;
                                    TBillAmnt = 0;
                                    // tax1 is zeroed here, after its value has already been
                                    // written into column 9.
                                    tax1 = 0.00;
                                    totalTax = 0;
                                    taxamt = 0;
                                    gcessamt = 0;
                                    nontaxamt = 0;
                                    // The totals loop reads the cells just written, so the edited
                                    // line counts with its new values.
                                    for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                    {
                                        totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                        totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                        taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                        nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                        // Column 22 is CessAmt, summed into gcessamt.
                                        gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                    }
                                    txtTQty.Text = totalQty.ToString("0.00");
                                    txtTTax.Text = totalTax.ToString("0.00");
                                    // Same bill total formula as the table branches.
                                    txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                    txtTAXAMT.Text = taxamt.ToString("0.00");
                                    txtCESS.Text = gcessamt.ToString("0.00");
                                    dgvRETURN.ClearSelection();
                                    // Selection moves to the last row even though the edited row
                                    // may be elsewhere.
                                    if (dgvRETURN.Rows.Count > 0)
                                    {
                                        // m is the index of the last grid row.
                                        int m = dgvRETURN.Rows.Count - 1;
                                        dgvRETURN.Rows[m].Selected = true;
                                        dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                        if (dgvRETURN.Rows.Count > 1)
                                        {
                                            dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                        }
                                    }
                                }
                                else if (Convert.ToDouble(numericUpDown1.Value) > qoh)
                                {
                                    // Over-qoh case for a direct cell edit: this warning shows and
                                    // the cells stay untouched.
                                    MessageBox.Show("Return Quantity should be less than or equal to QOH", "Wrong Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // The spinner returns to 1 before the click ends.
                                    numericUpDown1.Value = 1;

                                    return;
                                }
                                else
                                {
                                    // Quantity differs from the stored one and is within qoh: the
                                    // same direct-cell steps as the matching case above.
                                    if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                    {
                                        tax = "NT";
                                    }
                                    else
                                    {
                                        tax = cmbTax.Text.Trim();
                                    }
                                    // TaxOn query for the chosen or default code, filled without
                                    // an explicit Open.
                                    string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                    da = new SqlDataAdapter(que, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        // taxon from this first query decides the path.
                                        taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        if (taxon == "On Tax")
                                        {
                                            string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que1, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            // Serial text, with null read as empty.
                                            tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                            if (tsn != "0" && tsn != "")
                                            {
                                                string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                                da = new SqlDataAdapter(que2, con);
                                                da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    // stax from the linked row drives the Inclusive test
                                                    // on this path.
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat1 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat1 = Convert.ToDouble(factval);
                                                    }
                                                }

                                                // The code's own row gives vat2 and taxod.
                                                string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                                da = new SqlDataAdapter(que3, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    // TaxOnDiscount is read only on the linked path.
                                                    taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    if (factval == "")
                                                    {
                                                        vat2 = 0;
                                                    }
                                                    else
                                                    {
                                                        vat2 = Convert.ToDouble(factval);
                                                    }
                                                }
                                                // Factors add up: 8 and 4 give sfact '12'.
                                                sfact = (vat1 + vat2).ToString();
                                            }
                                            else
                                            {
                                                // Serial '0' or blank: the own row only.
                                                string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                                da = new SqlDataAdapter(que16, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Tax_Structure");
                                                con.Close();
                                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                                {
                                                    DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                    stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                    cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                    Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                    string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                    // A blank factor counts as '0'.
                                                    if (factval == "")
                                                    {
                                                        sfact = "0";
                                                    }
                                                    else
                                                    {
                                                        sfact = factval;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Single-structure path for other TaxOn values.
                                            string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que13, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                            else
                                            {
                                                // Empty result: non-taxable defaults.
                                                sfact = "0";
                                                Structaxtype = "N-NonTaxable";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No structure row for the code: factor 0 and the
                                        // non-taxable type.
                                        sfact = "0";
                                        Structaxtype = "N-NonTaxable";
                                    }

                                    getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                    amt = Convert.ToDouble(txtAmt.Text.Trim());
                                    total = Convert.ToDouble(txtAmt.Text.Trim());
                                    // The spinner value alone is the quantity.
                                    quantity = Convert.ToDouble(numericUpDown1.Value.ToString());
                                    rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                    vat = Convert.ToDouble(sfact);

                                    if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                    {
                                        discount1 = 0;
                                    }
                                    else
                                    {
                                        // The discount must parse as a number or the click ends in
                                        // the error box.
                                        discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                    }
                                    // Computes the line values the cell writes below take.
                                    StaxStructure();

                                    // Columns 1 to 3 take the trimmed boxes; column 0 is not
                                    // written.
                                    dgvRETURN[1, modrowIndex].Value = txtCode.Text.Trim();
                                    dgvRETURN[2, modrowIndex].Value = txtIDesc.Text.Trim();
                                    dgvRETURN[3, modrowIndex].Value = txtUnit.Text.Trim();

                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[4, modrowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                // Example: calamt 120 over quantity 3 is 40, stored
                                                // as 40.
                                                dgvRETURN[4, modrowIndex].Value = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[4, modrowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                dgvRETURN[4, modrowIndex].Value = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The typed rate stays as text for non-Inclusive lines.
                                        dgvRETURN[4, modrowIndex].Value = txtRate.Text.Trim();
                                    }
                                    // The spinner's text replaces the old quantity in column 5.
                                    dgvRETURN[5, modrowIndex].Value = numericUpDown1.Value.ToString();
                                    // Column 6 is subvalue with two decimals.
                                    dgvRETURN[6, modrowIndex].Value = subvalue.ToString("0.00");
                                    dgvRETURN[7, modrowIndex].Value = tax;
                                    dgvRETURN[8, modrowIndex].Value = txtRemark.Text.Trim();
                                    // Column 9 is tax1 with two decimals, written before tax1 is
                                    // zeroed.
                                    dgvRETURN[9, modrowIndex].Value = tax1.ToString("0.00");
                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[10, modrowIndex].Value = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                dgvRETURN[10, modrowIndex].Value = calamt.ToString("0.00");
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype.Equals("N-NonTaxable"))
                                            {
                                                dgvRETURN[10, modrowIndex].Value = total.ToString("0.00");
                                            }
                                            else
                                            {
                                                dgvRETURN[10, modrowIndex].Value = calamt.ToString("0.00");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The typed amount goes into column 10 for non-Inclusive
                                        // lines.
                                        dgvRETURN[10, modrowIndex].Value = total.ToString("0.00");
                                    }
                                    // The typed rate goes into column 11.
                                    dgvRETURN[11, modrowIndex].Value = txtRate.Text.Trim();
                                    dgvRETURN[12, modrowIndex].Value = ctaxamt.ToString("0.00");
                                    // The discount percentage goes into column 13.
                                    dgvRETURN[13, modrowIndex].Value = discount1;
                                    dgvRETURN[14, modrowIndex].Value = caldiscount.ToString("0.00");
                                    // nontax goes into column 15 unformatted.
                                    dgvRETURN[15, modrowIndex].Value = nontax;
                                    if (taxon == "On Tax")
                                    {
                                        // The linked factor goes into column 16 for 'On Tax'
                                        // lines.
                                        dgvRETURN[16, modrowIndex].Value = vat1;
                                        dgvRETURN[17, modrowIndex].Value = tax2.ToString("0.00");
                                        dgvRETURN[18, modrowIndex].Value = vat2;
                                        dgvRETURN[19, modrowIndex].Value = tax3.ToString("0.00");
                                    }
                                    else
                                    {
                                        dgvRETURN[16, modrowIndex].Value = "NT";
                                        dgvRETURN[17, modrowIndex].Value = "0.00";
                                        // The 'NT' marker goes into column 18.
                                        dgvRETURN[18, modrowIndex].Value = "NT";
                                        dgvRETURN[19, modrowIndex].Value = "0.00";
                                    }
                                    // The MRP text goes into column 20.
                                    dgvRETURN[20, modrowIndex].Value = txtMRP.Text.Trim();
                                    dgvRETURN[21, modrowIndex].Value = cessper;
                                    // The cess amount is rounded to two places in column 22.
                                    dgvRETURN[22, modrowIndex].Value = Math.Round(cessamt, 2).ToString("0.00");
                                    dgvRETURN[23, modrowIndex].Value = storevaltxt;

                                    txtCode.Text = "";
                                    txtIDesc.Text = "";
                                    txtUnit.Text = "";
                                    txtRate.Text = "";
                                    numericUpDown1.Value = 1;
                                    txtAmt.Text = "";
                                    cmbTax.Text = "";
                                    txtPDisc.Text = "";
                                    txtMRP.Text = "";
                                    // Edit mode ends.
                                    modrowIndex = -1;
                                    txtSNo.Focus();

                                    totalQty = 0;
                                    TBillAmnt = 0;
                                    // tax1 is zeroed after its value has been written into column
                                    // 9.
                                    tax1 = 0.00;
                                    totalTax = 0;
                                    taxamt = 0;
                                    gcessamt = 0;
                                    nontaxamt = 0;
                                    // The totals are summed again over all rows.
                                    for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                    {
                                        totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                        // Cal_Vat cells make up totalTax.
                                        totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                        taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                        nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                        gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                    }
                                    txtTQty.Text = totalQty.ToString("0.00");
                                    txtTTax.Text = totalTax.ToString("0.00");
                                    // Bill total is taxamt + nontaxamt + gcessamt + totalTax.
                                    txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                    txtTAXAMT.Text = taxamt.ToString("0.00");
                                    txtCESS.Text = gcessamt.ToString("0.00");
                                    // The selection is reset before the last row is chosen.
                                    dgvRETURN.ClearSelection();
                                    if (dgvRETURN.Rows.Count > 0)
                                    {
                                        int m = dgvRETURN.Rows.Count - 1;
                                        dgvRETURN.Rows[m].Selected = true;
                                        // The current cell moves to column 0 of the last row.
                                        dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                        if (dgvRETURN.Rows.Count > 1)
                                        {
                                            // Scrolls down one row when the grid has two or more
                                            // lines.
                                            dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                        }
                                    }
                                }
                            }
                        }
                        else if (row == -1)
                        {
                            // No row is being edited and no grid row matches the entry, so this
                            // branch adds a new line. The reference check below decides whether
                            // the line goes into the bound DataTable or into the grid's own rows.
                            con.Open();

                            bool sdrrdr = false;
                            // The same lookup as in the edit branch, by reference number, POS
                            // code, session and firm.
                            string wastage = "select Reference_No from APOS_Return where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(wastage, con);
                            // The reference number is trimmed, so stray spaces in the box do not
                            // change the result.
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sdrow = null;

                            sdrow = cmd.ExecuteReader();
                            // Only the presence of a row matters; the flag is read before the
                            // connection closes.
                            sdrrdr = sdrow.HasRows;

                            con.Close();
                            // Hit: a new DataRow is filled by column name and appended to the
                            // grid's DataTable, and the bound grid then shows it.
                            if (sdrrdr)
                            {
                                // A blank tax box maps to 'NT' for the structure lookup.
                                if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                {
                                    tax = "NT";
                                }
                                else
                                {
                                    tax = cmbTax.Text.Trim();
                                }
                                // TaxOn for the chosen code picks the linked or single-structure
                                // path.
                                string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                da = new SqlDataAdapter(que, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                ds = new DataSet();
                                da.Fill(ds);
                                // No structure row means the non-taxable defaults at the end of
                                // this chain.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                    // 'On Tax' codes combine the linked and own factors.
                                    if (taxon == "On Tax")
                                    {
                                        string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(que1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        // A null serial reads as an empty string and is treated as
                                        // no link.
                                        tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                        if (tsn != "0" && tsn != "")
                                        {
                                            string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                            da = new SqlDataAdapter(que2, con);
                                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            if (ds.Tables[0].Rows.Count > 0)
                                            {
                                                taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                // stax here comes from the linked structure.
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    vat1 = 0;
                                                }
                                                else
                                                {
                                                    vat1 = Convert.ToDouble(factval);
                                                }
                                            }

                                            // The code's own row supplies vat2, taxod and the
                                            // fields ending in 1.
                                            string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                            da = new SqlDataAdapter(que3, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            // Fill keeps the explicitly opened connection open
                                            // until the next Close.
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                // ds holds only this table, so index 0 and the table
                                                // name refer to the same table.
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    vat2 = 0;
                                                }
                                                else
                                                {
                                                    vat2 = Convert.ToDouble(factval);
                                                }
                                            }
                                            // Factors add up: 5 and 0 give sfact '5'.
                                            sfact = (vat1 + vat2).ToString();
                                        }
                                        else
                                        {
                                            // Serial '0' or blank: the own row only, its factor
                                            // text used as is.
                                            string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que16, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other TaxOn values: a single own-row read.
                                        string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(que13, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                        {
                                            DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            if (factval == "")
                                            {
                                                sfact = "0";
                                            }
                                            else
                                            {
                                                sfact = factval;
                                            }
                                        }
                                        else
                                        {
                                            // Empty result: factor '0' and the non-taxable type.
                                            sfact = "0";
                                            Structaxtype = "N-NonTaxable";
                                        }
                                    }
                                }
                                else
                                {
                                    // The code has no structure row, so the line is treated as
                                    // non-taxable.
                                    sfact = "0";
                                    Structaxtype = "N-NonTaxable";
                                }

                                // The amount boxes must parse; a blank amount throws before the
                                // row is created.
                                getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                amt = Convert.ToDouble(txtAmt.Text.Trim());
                                total = Convert.ToDouble(txtAmt.Text.Trim());
                                // The quantity is the spinner value alone for a new line.
                                quantity = Convert.ToDouble(numericUpDown1.Value.ToString());
                                rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                // vat holds the factor chosen above as a number.
                                vat = Convert.ToDouble(sfact);

                                if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                {
                                    discount1 = 0;
                                }
                                else
                                {
                                    discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                }
                                // StaxStructure runs after all inputs are set; the new row's
                                // columns take its results.
                                StaxStructure();

                                // If DataSource is not a DataTable, this is null and NewRow throws
                                // NullReferenceException, so nothing is added.
                                DataTable defaultDataSource = (dgvRETURN.DataSource as DataTable);
                                // NewRow builds a detached row with the table's columns; it is not
                                // part of the table until Rows.Add below.
                                DataRow newRow = defaultDataSource.NewRow();

                                // S_No comes from txtSNo, which the previous add filled with the
                                // next serial.
                                newRow["S_No"] = txtSNo.Text.Trim();
                                newRow["Item_Code"] = txtCode.Text.Trim();
                                newRow["Item_Description"] = txtIDesc.Text.Trim();
                                newRow["Unit"] = txtUnit.Text.Trim();

                                // The same Rate rule as the edit branches: calamt over quantity,
                                // rounded, for Inclusive taxable lines, otherwise the typed rate.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            newRow["Rate"] = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            // Example: calamt 150 over quantity 3 gives a stored
                                            // rate of 50.
                                            newRow["Rate"] = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            newRow["Rate"] = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            newRow["Rate"] = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-Inclusive lines keep the typed rate text.
                                    newRow["Rate"] = txtRate.Text.Trim();
                                }

                                // Quantity is the spinner's text.
                                newRow["Quantity"] = numericUpDown1.Value.ToString();
                                // Amount is subvalue with two decimals.
                                newRow["Amount"] = subvalue.ToString("0.00");
                                newRow["Tax"] = tax;
                                newRow["Remark"] = txtRemark.Text.Trim();
                                // Cal_Vat is tax1 with two decimals.
                                newRow["Cal_Vat"] = tax1.ToString("0.00");
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            newRow["Cal_Amt"] = total.ToString("0.00");
                                        }
                                        else
                                        {
                                            newRow["Cal_Amt"] = calamt.ToString("0.00");
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            newRow["Cal_Amt"] = total.ToString("0.00");
                                        }
                                        else
                                        {
                                            newRow["Cal_Amt"] = calamt.ToString("0.00");
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-Inclusive line stores the typed amount in Cal_Amt.
                                    newRow["Cal_Amt"] = total.ToString("0.00");
                                }
                                // Pur_Cost keeps the typed rate so later scans can find this line.
                                newRow["Pur_Cost"] = txtRate.Text.Trim();
                                newRow["Tax_Amt"] = ctaxamt.ToString("0.00");
                                newRow["DiscPer"] = discount1;
                                newRow["DiscAmt"] = caldiscount.ToString("0.00");
                                // NonTax_Amt is stored unformatted.
                                newRow["NonTax_Amt"] = nontax;
                                if (taxon == "On Tax")
                                {
                                    // VT and ST take the factors only on 'On Tax' lines.
                                    newRow["VT"] = vat1;
                                    newRow["VT_Value"] = tax2.ToString("0.00");
                                    newRow["ST"] = vat2;
                                    newRow["ST_Value"] = tax3.ToString("0.00");
                                }
                                else
                                {
                                    // Other lines get 'NT' and '0.00'.
                                    newRow["VT"] = "NT";
                                    newRow["VT_Value"] = "0.00";
                                    newRow["ST"] = "NT";
                                    newRow["ST_Value"] = "0.00";
                                }
                                newRow["MRP"] = txtMRP.Text.Trim();
                                newRow["CessPer"] = cessper;
                                // CessAmt is rounded to two places, e.g. 0.125 becomes '0.13'.
                                newRow["CessAmt"] = Math.Round(cessamt, 2).ToString("0.00");
                                // BARCODE completes the four columns the duplicate scan compares.
                                newRow["BARCODE"] = storevaltxt;
                                // The row joins the table only now, after every column is set, so
                                // a failure above leaves the table unchanged.
                                defaultDataSource.Rows.Add(newRow);

                                // No modrowIndex reset is needed because this branch runs only
                                // while it is -1.
                                txtCode.Text = "";
                                txtIDesc.Text = "";
                                txtUnit.Text = "";
                                txtRate.Text = "";
                                txtPDisc.Text = "";
                                numericUpDown1.Value = 1;
                                txtAmt.Text = "";
                                cmbTax.Text = "";
                                txtMRP.Text = "";
                                // Focus goes to txtSNo for the next line.
                                txtSNo.Focus();
                                // After the add the grid has at least one line, so Max has values:
                                // a new line with serial 5 makes the next one 6.
                                int max = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                                max = max + 1;
                                txtSNo.Text = max.ToString();

                                // The totals are cleared and summed again, now including the new
                                // line.
                                totalQty = 0;
                                TBillAmnt = 0;
                                totalTax = 0;
                                taxamt = 0;
                                gcessamt = 0;
                                nontaxamt = 0;
                                // Each row contributes its columns 5, 9, 12, 15 and 22.
                                for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                {
                                    totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                    totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                    taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                    nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                    // Cess cells sum into gcessamt.
                                    gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                }
                                txtTQty.Text = totalQty.ToString("0.00");
                                txtTTax.Text = totalTax.ToString("0.00");
                                // Bill total is the four sums added: 40 + 10 + 0.5 + 4.8 gives
                                // '55.30'.
                                txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                txtTAXAMT.Text = taxamt.ToString("0.00");
                                txtCESS.Text = gcessamt.ToString("0.00");
                                // The selection is reset before the new line is selected.
                                dgvRETURN.ClearSelection();
                                if (dgvRETURN.Rows.Count > 0)
                                {
                                    // The new line is the last grid row, so it becomes the
                                    // selected and current row.
                                    int m = dgvRETURN.Rows.Count - 1;

                                    dgvRETURN.Rows[m].Selected = true;
                                    dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                    if (dgvRETURN.Rows.Count > 1)
                                    {
                                        // Scrolls one row further once there are two or more
                                        // lines.
                                        dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                    }
                                }
                            }
                            // Miss: the line is added straight to the grid's row collection.
                            // DataGridView refuses Rows.Add while it is data-bound and throws
                            // InvalidOperationException, so this path depends on an unbound grid.
                            if (sdrrdr == false)
                            {
                                // A blank tax box maps to 'NT'.
                                if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                {
                                    tax = "NT";
                                }
                                else
                                {
                                    tax = cmbTax.Text.Trim();
                                }
                                // The TaxOn lookup opens the usual tax-structure chain.
                                string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                da = new SqlDataAdapter(que, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // taxon decides between the two-structure and single-structure
                                    // reads.
                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                    if (taxon == "On Tax")
                                    {
                                        string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(que1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        // Serial text; '0' or empty means no linked structure.
                                        tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                        if (tsn != "0" && tsn != "")
                                        {
                                            string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                            da = new SqlDataAdapter(que2, con);
                                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            if (ds.Tables[0].Rows.Count > 0)
                                            {
                                                taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                // stax from the linked row.
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    vat1 = 0;
                                                }
                                                else
                                                {
                                                    vat1 = Convert.ToDouble(factval);
                                                }
                                            }

                                            // The own row of the chosen code supplies vat2 and
                                            // taxod.
                                            string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                            da = new SqlDataAdapter(que3, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                // Structaxtype1 holds the own row's tax type on the
                                                // linked path.
                                                Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    vat2 = 0;
                                                }
                                                else
                                                {
                                                    vat2 = Convert.ToDouble(factval);
                                                }
                                            }
                                            // The combined factor is stored as text, e.g. '7'.
                                            sfact = (vat1 + vat2).ToString();
                                        }
                                        else
                                        {
                                            // Serial '0' or blank: the own row only.
                                            string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que16, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other TaxOn values: the own row only.
                                        string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(que13, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                        {
                                            DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            if (factval == "")
                                            {
                                                sfact = "0";
                                            }
                                            else
                                            {
                                                sfact = factval;
                                            }
                                        }
                                        else
                                        {
                                            // Empty result: non-taxable defaults.
                                            sfact = "0";
                                            Structaxtype = "N-NonTaxable";
                                        }
                                    }
                                }
                                else
                                {
                                    // No structure row for the code: factor 0 and non-taxable.
                                    sfact = "0";
                                    Structaxtype = "N-NonTaxable";
                                }

                                // Amount parsing; a blank box throws before any grid row is added.
                                getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                amt = Convert.ToDouble(txtAmt.Text.Trim());
                                total = Convert.ToDouble(txtAmt.Text.Trim());
                                // Quantity is the spinner value.
                                quantity = Convert.ToDouble(numericUpDown1.Value.ToString());
                                rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                vat = Convert.ToDouble(sfact);

                                if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                {
                                    discount1 = 0;
                                }
                                else
                                {
                                    // Discount text must parse as a number.
                                    discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                }
                                // Computes the values the new cells take below.
                                StaxStructure();

                                // Row is a form field reused as the target index of the new line.
                                Row = 0;
                                // Rows.Add with no arguments appends an empty row whose cells are
                                // filled one by one below.
                                dgvRETURN.Rows.Add();
                                // Row is taken as the last index, counted after the add.
                                Row = dgvRETURN.Rows.Count - 1;
                                // Column 0 gets txtSNo's text untrimmed; columns 1 to 3 here also
                                // take the untrimmed box text, unlike the other branches.
                                dgvRETURN[0, Row].Value = txtSNo.Text;
                                dgvRETURN[1, Row].Value = txtCode.Text;
                                dgvRETURN[2, Row].Value = txtIDesc.Text;
                                dgvRETURN[3, Row].Value = txtUnit.Text;

                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[4, Row].Value = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            // Example: calamt 75 over quantity 2 is 37.5, stored
                                            // as 38 because halves round to the even neighbour.
                                            dgvRETURN[4, Row].Value = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[4, Row].Value = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            dgvRETURN[4, Row].Value = Math.Round((double)(calamt / Convert.ToDouble(numericUpDown1.Value)));
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-Inclusive lines keep the typed rate.
                                    dgvRETURN[4, Row].Value = txtRate.Text.Trim();
                                }
                                // Column 5 is the spinner's text.
                                dgvRETURN[5, Row].Value = numericUpDown1.Value.ToString();
                                dgvRETURN[6, Row].Value = subvalue.ToString("0.00");
                                dgvRETURN[7, Row].Value = tax;
                                dgvRETURN[8, Row].Value = txtRemark.Text.Trim();
                                // Column 9 is tax1 with two decimals.
                                dgvRETURN[9, Row].Value = tax1.ToString("0.00");
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[10, Row].Value = total.ToString("0.00");
                                        }
                                        else
                                        {
                                            dgvRETURN[10, Row].Value = calamt.ToString("0.00");
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[10, Row].Value = total.ToString("0.00");
                                        }
                                        else
                                        {
                                            dgvRETURN[10, Row].Value = calamt.ToString("0.00");
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-Inclusive line keeps the typed amount in column 10.
                                    dgvRETURN[10, Row].Value = total.ToString("0.00");
                                }
                                // Column 11 keeps the typed rate for later scans.
                                dgvRETURN[11, Row].Value = txtRate.Text.Trim();
                                dgvRETURN[12, Row].Value = ctaxamt.ToString("0.00");
                                dgvRETURN[13, Row].Value = discount1;
                                dgvRETURN[14, Row].Value = caldiscount.ToString("0.00");
                                // Column 15 is nontax, unformatted.
                                dgvRETURN[15, Row].Value = nontax;
                                if (taxon == "On Tax")
                                {
                                    // Column 16 is the linked factor on 'On Tax' lines.
                                    dgvRETURN[16, Row].Value = vat1;
                                    dgvRETURN[17, Row].Value = tax2.ToString("0.00");
                                    dgvRETURN[18, Row].Value = vat2;
                                    dgvRETURN[19, Row].Value = tax3.ToString("0.00");
                                }
                                else
                                {
                                    // The 'NT' marker goes into column 16 for other lines.
                                    dgvRETURN[16, Row].Value = "NT";
                                    dgvRETURN[17, Row].Value = "0.00";
                                    dgvRETURN[18, Row].Value = "NT";
                                    dgvRETURN[19, Row].Value = "0.00";
                                }
                                // The MRP text goes into column 20.
                                dgvRETURN[20, Row].Value = txtMRP.Text.Trim();
                                dgvRETURN[21, Row].Value = cessper;
                                dgvRETURN[22, Row].Value = Math.Round(cessamt, 2).ToString("0.00");
                                // The barcode goes into column 23.
                                dgvRETURN[23, Row].Value = storevaltxt;

                                // The boxes are cleared after every cell is written.
                                txtCode.Text = "";
                                txtIDesc.Text = "";
                                txtUnit.Text = "";
                                txtRate.Text = "";
                                numericUpDown1.Value = 1;
                                txtAmt.Text = "";
                                cmbTax.Text = "";
                                txtPDisc.Text = "";
                                txtMRP.Text = "";
                                // Focus goes to txtCode here, while the other branches move it to
                                // txtSNo.
                                txtCode.Focus();
                                // The next serial is the highest column 0 value plus one, read
                                // from the cells, so the untrimmed serial text must still parse as
                                // an integer.
                                int max = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                                max = max + 1;
                                txtSNo.Text = max.ToString();

                                // Totals restart from zero.
                                totalQty = 0;
                                TBillAmnt = 0;
                                totalTax = 0;
                                taxamt = 0;
                                gcessamt = 0;
                                nontaxamt = 0;
                                // Sums over every row, including the one just added.
                                for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                {
                                    totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                    totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                    taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                    nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                    gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                }
                                txtTQty.Text = totalQty.ToString("0.00");
                                txtTTax.Text = totalTax.ToString("0.00");
                                // Bill total from the four sums.
                                txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                txtTAXAMT.Text = taxamt.ToString("0.00");
                                txtCESS.Text = gcessamt.ToString("0.00");
                                dgvRETURN.ClearSelection();
                                // The new line, being last, becomes the selection.
                                if (dgvRETURN.Rows.Count > 0)
                                {
                                    // m is the index of the last row.
                                    int m = dgvRETURN.Rows.Count - 1;
                                    dgvRETURN.Rows[m].Selected = true;
                                    dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                    if (dgvRETURN.Rows.Count > 1)
                                    {
                                        // Scrolls one row once there are at least two lines.
                                        dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A grid row already has this code, MRP, rate and barcode; OK merges
                            // the new entry into that row, and Cancel leaves the grid as it is.
                            DialogResult dialogResult = MessageBox.Show("Item Code Already Exist. Do you want to Update ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            // Only OK continues into the merge.
                            if (dialogResult == DialogResult.OK)
                            {
                                // The merge uses the current tax box, so the merged row takes the
                                // new entry's tax structure.
                                if (string.IsNullOrEmpty(cmbTax.Text.Trim()))
                                {
                                    tax = "NT";
                                }
                                else
                                {
                                    tax = cmbTax.Text.Trim();
                                }
                                // TaxOn for the chosen code starts the usual lookup chain.
                                string que = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                da = new SqlDataAdapter(que, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                ds = new DataSet();
                                da.Fill(ds);
                                // No structure row sends the merge to the non-taxable defaults.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                    // 'On Tax' combines the linked and own factors.
                                    if (taxon == "On Tax")
                                    {
                                        string que1 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(que1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        // Serial text, null read as empty.
                                        tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                                        if (tsn != "0" && tsn != "")
                                        {
                                            string que2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                                            da = new SqlDataAdapter(que2, con);
                                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                                            ds = new DataSet();
                                            da.Fill(ds);
                                            if (ds.Tables[0].Rows.Count > 0)
                                            {
                                                taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                // stax comes from the linked structure on this path.
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    vat1 = 0;
                                                }
                                                else
                                                {
                                                    vat1 = Convert.ToDouble(factval);
                                                }
                                            }

                                            // Own-row read for vat2 and taxod.
                                            string que3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                                            da = new SqlDataAdapter(que3, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                // stax1 keeps the own row's STax separate from stax.
                                                stax1 = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype1 = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype1 = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                taxod = ds.Tables[0].Rows[0]["TaxOnDiscount"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    vat2 = 0;
                                                }
                                                else
                                                {
                                                    vat2 = Convert.ToDouble(factval);
                                                }
                                            }
                                            // Example: factors 6 and 3 give sfact '9'.
                                            sfact = (vat1 + vat2).ToString();
                                        }
                                        else
                                        {
                                            // Serial '0' or blank: own row only.
                                            string que16 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                            da = new SqlDataAdapter(que16, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Tax_Structure");
                                            con.Close();
                                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                            {
                                                DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                                taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                                stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                                string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                                if (factval == "")
                                                {
                                                    sfact = "0";
                                                }
                                                else
                                                {
                                                    sfact = factval;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other TaxOn values: own row only.
                                        string que13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(que13, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", tax);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                        {
                                            DataRow taxdr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                            stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                            cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                            Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                            string factval = ds.Tables[0].Rows[0]["Factor"].ToString();
                                            if (factval == "")
                                            {
                                                sfact = "0";
                                            }
                                            else
                                            {
                                                sfact = factval;
                                            }
                                        }
                                        else
                                        {
                                            // Empty result: non-taxable defaults.
                                            sfact = "0";
                                            Structaxtype = "N-NonTaxable";
                                        }
                                    }
                                }
                                else
                                {
                                    // No structure row for the code: factor 0, non-taxable.
                                    sfact = "0";
                                    Structaxtype = "N-NonTaxable";
                                }

                                // Only quantity folds in the existing row's getQty; getamt, amt
                                // and total still come from txtAmt alone.
                                getamt = Convert.ToDouble(txtAmt.Text.Trim());
                                amt = Convert.ToDouble(txtAmt.Text.Trim());
                                // total is the new entry's amount, used for Cal_Amt on
                                // non-Inclusive lines.
                                total = Convert.ToDouble(txtAmt.Text.Trim());
                                // Merged quantity: an existing 3 plus a new entry of 2 gives 5,
                                // which StaxStructure then sees.
                                quantity = Convert.ToDouble(numericUpDown1.Value.ToString()) + getQty;
                                // The rate is the typed rate, which equals the row's Pur_Cost
                                // because that equality was required for the match.
                                rate1 = Convert.ToDouble(txtRate.Text.Trim());
                                vat = Convert.ToDouble(sfact);

                                if (string.IsNullOrEmpty(txtPDisc.Text.Trim()))
                                {
                                    discount1 = 0;
                                }
                                else
                                {
                                    // The discount must parse as a number.
                                    discount1 = Convert.ToDouble(txtPDisc.Text.Trim());
                                }
                                // The merged values come from this call.
                                StaxStructure();

                                // row is the last matching index from the scan; its serial in
                                // column 0 is kept.
                                dgvRETURN[1, row].Value = txtCode.Text.Trim();
                                dgvRETURN[2, row].Value = txtIDesc.Text.Trim();
                                dgvRETURN[3, row].Value = txtUnit.Text.Trim();

                                // The Rate rule again, now divided by the merged quantity.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[4, row].Value = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            // Example: calamt 500 over the merged quantity 5 gives
                                            // a stored rate of 100.
                                            dgvRETURN[4, row].Value = Math.Round((double)(calamt / (quantity)));
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[4, row].Value = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            dgvRETURN[4, row].Value = Math.Round((double)(calamt / (quantity)));
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-Inclusive lines keep the typed rate.
                                    dgvRETURN[4, row].Value = txtRate.Text.Trim();
                                }
                                dgvRETURN[5, row].Value = quantity;
                                // Column 6 takes subvalue computed for the merged quantity.
                                dgvRETURN[6, row].Value = subvalue.ToString("0.00");
                                dgvRETURN[7, row].Value = tax;
                                dgvRETURN[8, row].Value = txtRemark.Text.Trim();
                                // tax1 goes into column 9 before it is zeroed below.
                                dgvRETURN[9, row].Value = tax1.ToString("0.00");

                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[10, row].Value = total.ToString("0.00");
                                        }
                                        else
                                        {
                                            dgvRETURN[10, row].Value = calamt.ToString("0.00");
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype.Equals("N-NonTaxable"))
                                        {
                                            dgvRETURN[10, row].Value = total.ToString("0.00");
                                        }
                                        else
                                        {
                                            dgvRETURN[10, row].Value = calamt.ToString("0.00");
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-Inclusive merged line stores the new entry's typed
                                    // amount in column 10.
                                    dgvRETURN[10, row].Value = total.ToString("0.00");
                                }
                                // Column 11 stays equal to the typed rate, which matched before.
                                dgvRETURN[11, row].Value = txtRate.Text.Trim();
                                dgvRETURN[12, row].Value = ctaxamt.ToString("0.00");
                                // The discount percentage of the new entry replaces the old one.
                                dgvRETURN[13, row].Value = discount1;
                                dgvRETURN[14, row].Value = caldiscount.ToString("0.00");
                                // Column 15 is nontax for the merged line, unformatted.
                                dgvRETURN[15, row].Value = nontax;
                                // VT and ST take the factors only on 'On Tax' lines.
                                if (taxon == "On Tax")
                                {
                                    dgvRETURN[16, row].Value = vat1;
                                    dgvRETURN[17, row].Value = tax2.ToString("0.00");
                                    dgvRETURN[18, row].Value = vat2;
                                    dgvRETURN[19, row].Value = tax3.ToString("0.00");
                                }
                                else
                                {
                                    dgvRETURN[16, row].Value = "NT";
                                    dgvRETURN[17, row].Value = "0.00";
                                    dgvRETURN[18, row].Value = "NT";
                                    dgvRETURN[19, row].Value = "0.00";
                                }
                                // The MRP stays the same text that produced the match.
                                dgvRETURN[20, row].Value = txtMRP.Text.Trim();
                                dgvRETURN[21, row].Value = cessper;
                                // The cess amount is rounded to two places.
                                dgvRETURN[22, row].Value = Math.Round(cessamt, 2).ToString("0.00");
                                // The barcode stays the same value that produced the match.
                                dgvRETURN[23, row].Value = storevaltxt;

                                // The boxes are cleared after the merge.
                                txtCode.Text = "";
                                txtIDesc.Text = "";
                                txtUnit.Text = "";
                                txtRate.Text = "";
                                numericUpDown1.Value = 1;
                                txtAmt.Text = "";
                                cmbTax.Text = "";
                                txtPDisc.Text = "";
                                txtMRP.Text = "";
                                // No new serial is computed, since the merged row keeps its own.
                                txtSNo.Focus();

                                totalQty = 0;
                                TBillAmnt = 0;
                                // tax1 is zeroed after being written into column 9.
                                tax1 = 0.00;
                                totalTax = 0;
                                taxamt = 0;
                                gcessamt = 0;
                                nontaxamt = 0;
                                // Totals are summed again with the merged quantity included.
                                for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                                {
                                    // Column 5 now holds the merged quantity for this row.
                                    totalQty += Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value);
                                    totalTax += Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value);
                                    taxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value);
                                    nontaxamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value);
                                    gcessamt += Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value);
                                }
                                txtTQty.Text = totalQty.ToString("0.00");
                                txtTTax.Text = totalTax.ToString("0.00");
                                // Bill total from the four sums.
                                txtBTotal.Text = (taxamt + nontaxamt + gcessamt + totalTax).ToString("0.00");
                                txtTAXAMT.Text = taxamt.ToString("0.00");
                                txtCESS.Text = gcessamt.ToString("0.00");
                                // The selection moves to the last row, not necessarily the merged
                                // one.
                                dgvRETURN.ClearSelection();
                                if (dgvRETURN.Rows.Count > 0)
                                {
                                    int m = dgvRETURN.Rows.Count - 1;
                                    // The last row becomes selected.
                                    dgvRETURN.Rows[m].Selected = true;
                                    dgvRETURN.CurrentCell = dgvRETURN.Rows[m].Cells[0];
                                    if (dgvRETURN.Rows.Count > 1)
                                    {
                                        // Scrolls one row when there are two or more lines.
                                        dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                                    }
                                }
                            }
                            // With OKCancel the dialog returns OK or Cancel, and closing it also
                            // gives Cancel, so the click ends without changes.
                            if (dialogResult == DialogResult.Cancel)
                            {
                                // The finally block still closes con on this return.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // An item code not found in APOS_Item_Master for this firm leaves the grid
                        // untouched.
                        MessageBox.Show("Item Code not found");
                        // The code box is cleared and refocused for a new entry.
                        txtCode.Text = "";
                        txtCode.Focus();
                        return;
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // SQL errors and every other exception show the same fixed message; the exception
                // text itself is not shown.
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // This catches whatever the SQL handler does not, such as FormatException from
                // boxes that do not parse and null or index errors from the grid writes.
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs after every path, including the early returns; SqlConnection.Close on an
                // already closed connection does nothing, so it does not clash with the explicit
                // Close calls above.
                con.Close();
            }
        }
        #endregion
    }
}
