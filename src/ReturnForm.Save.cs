/*
 * Saves a supplier return from the grid when OK is clicked. It first undoes the stock movement of
 * any earlier save under the same reference, then applies the grid rows. After checking the header
 * and every grid row, the handler adds the stored APOS_Return quantities back to QOH/FQOH in
 * APOS_PurchaseMaster and to QOH in APOS_TempRate, deletes those lines, inserts the grid rows and
 * subtracts their quantities again. It then inserts or updates the totals in APOS_RTotal and a
 * credit entry in APOS_AR_CustSettlement, keeps the Return counter in APOS_Transaction_Type in
 * step with the entered reference, and can put the next reference into txtRefNo. All database work
 * goes through the form's shared con, cmd, da and ds fields, opening and closing the connection
 * around each statement with no transaction, so each write commits as it runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class ReturnForm : Form
    {
        /// <summary>
        /// Header checks run in order and stop at the first failure, before any database access.
        /// Firm, session, samemrp, defloc and defpos come from form-level fields. The reference,
        /// the POS combo (used as Location) and the supplier come from the controls. The same
        /// reference, POS, session and firm values select the old return lines, the totals row, the
        /// settlement row and the Return counter, so changing any of them between saves makes the
        /// handler treat the entry as new.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trim before the test means a reference made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                // The tooltip is anchored to the control at fault, and focus moves there so the
                // user can type the missing value at once.
                tooltip.Show("Reference No. should not Empty", txtRefNo);
                txtRefNo.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(cmbSCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                // The supplier code is checked as text only; nothing here confirms it exists as a
                // supplier.
                tooltip.Show("Supplier Code should not Empty", cmbSCode);
                cmbSCode.Focus();
                return;
            }
            else if (dgvRETURN.Rows.Count == 0)
            {
                // An empty grid stops the save before the stock reversal, so a reference can never
                // be saved with no lines.
                MessageBox.Show("Must be one row in data grid");
                return;
            }
            else
            {
                // Any SqlException or other exception thrown below lands in the catches at the
                // end. Statements that ran before the failure have already committed, because each
                // one runs on its own.
                try
                {
                    // Every grid row is checked before anything is written: stored cells must not
                    // be empty and the item code must exist in the item master.
                    for (int k = 0; k < dgvRETURN.Rows.Count; k++)
                    {
                        // Columns 0 to 22 must each hold a value, except column 8, which the
                        // insert below never reads. Column 23, the barcode, is not checked here
                        // and is read later through FormattedValue. Only null is rejected, so a
                        // cell holding an empty string passes.
                        for (int c = 0; c <= 22; c++)
                        {
                            if (c != 8 && dgvRETURN.Rows[k].Cells[c].Value == null)
                            {
                                MessageBox.Show("Row " + (k + 1).ToString() + " has an empty cell");
                                return;
                            }
                        }
                        // The item is looked up by code and firm only, not by location. One
                        // unknown code aborts the whole save before any stock is touched.
                        cmd = new SqlCommand("select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm", con);
                        cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[k].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        // ExecuteScalar returns null when no row matches, which is the case the
                        // test below catches.
                        object itemFound = cmd.ExecuteScalar();
                        con.Close();
                        if (itemFound == null)
                        {
                            MessageBox.Show("Item Code " + dgvRETURN.Rows[k].Cells[1].Value.ToString() + " not found in Item Master");
                            return;
                        }
                    }
                    // Loads the lines saved earlier under this reference, POS, session and firm.
                    // On a first save the table is empty and the whole reversal is skipped. The
                    // stored Quantity and MRP drive the reversal, not the grid values, because the
                    // grid may have been edited since that save.
                    string str = "select Item_Code,Quantity,MRP from APOS_Return where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Each stored line's quantity is added back before the lines are deleted
                        // and re-inserted, so re-saving an edited return does not subtract the
                        // same quantity twice.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            // PurchaseMaster rows are keyed by item, the POS combo location and
                            // firm. If no row matches, this line is skipped entirely, including
                            // its TempRate adjustment.
                            string str1 = "select QOH,FQOH from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(str1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // qohsref and fqohsref hold the current stock before the restore.
                                // qohsref alone decides below whether FQOH is raised.
                                fqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString());
                                qohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                // Both totals are raised by the stored quantity, FQOH only while
                                // QOH is above zero, as the save reduced FQOH only then. For example, QOH
                                // 40 and FQOH 40 with an earlier return of 5 give 45 and 45.
                                sqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString()) + Convert.ToDouble(dr["Quantity"].ToString());
                                // For example, QOH 0 and FQOH 12 with an earlier return of 5 give
                                // QOH 5, while FQOH stays 12 because the current QOH is not above
                                // zero.
                                sfqohsref = qohsref > 0 ? Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString()) + Convert.ToDouble(dr["Quantity"].ToString()) : Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString());
                                // samemrp is compared with the text "True". In that mode the
                                // TempRate row is matched by item, defloc and firm whatever its
                                // MRP. Otherwise the stored line's MRP must also match.
                                if (samemrp == "True")
                                {
                                    con.Open();
                                    string str2 = "select MRP from APOS_TempRate where Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                    cmd = new SqlCommand(str2, con);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                    reader = cmd.ExecuteReader();
                                    // Only HasRows is taken from the reader, so this step only
                                    // asks whether a matching TempRate row exists.
                                    bool erate = reader != null && reader.HasRows;
                                    con.Close();
                                    if (erate)
                                    {
                                        // The row's QOH is read again through an adapter. For
                                        // example, TempRate QOH 20 with a stored quantity of 5
                                        // becomes 25.
                                        string str3 = "select QOH from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                        da = new SqlDataAdapter(str3, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            itpqoh = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                            sitpqoh = itpqoh + Convert.ToDouble(dr["Quantity"].ToString());
                                            // With no MRP in the WHERE clause, every TempRate row
                                            // for this item at defloc receives the same new QOH.
                                            string str4 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(str4, con);
                                            // The new QOH is passed as the double's string form,
                                            // for example "25".
                                            cmd.Parameters.AddWithValue("@QOH", sitpqoh.ToString());
                                            cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                            cmd.Parameters.AddWithValue("@Location", defloc);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                }
                                else
                                {
                                    con.Open();
                                    // The stored MRP is passed as text, so it must match the
                                    // TempRate MRP as the database compares it.
                                    string str5 = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                    cmd = new SqlCommand(str5, con);
                                    cmd.Parameters.AddWithValue("@MRP", dr["MRP"].ToString());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                    reader = cmd.ExecuteReader();
                                    bool erate = reader != null && reader.HasRows;
                                    con.Close();
                                    if (erate)
                                    {
                                        string str6 = "select QOH from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        da = new SqlDataAdapter(str6, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@MRP", dr["MRP"].ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        ds = new DataSet();
                                        da.Fill(ds);
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            itpqoh = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                            sitpqoh = itpqoh + Convert.ToDouble(dr["Quantity"].ToString());
                                            // Because MRP is part of the key, only the price row
                                            // the line was saved against gets the quantity back;
                                            // other MRP rows of the item keep their QOH.
                                            string str7 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(str7, con);
                                            cmd.Parameters.AddWithValue("@QOH", sitpqoh.ToString());
                                            cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                            cmd.Parameters.AddWithValue("@MRP", dr["MRP"].ToString());
                                            cmd.Parameters.AddWithValue("@Location", defloc);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                }
                                // Writes the restored totals computed before the TempRate branch.
                                // Both branches reach this update whether or not a TempRate row
                                // was found.
                                string str8 = "update APOS_PurchaseMaster set QOH=@QOH ,FQOH=@FQOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(str8, con);
                                cmd.Parameters.AddWithValue("@QOH", sqohsref.ToString());
                                cmd.Parameters.AddWithValue("@FQOH", sfqohsref.ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", dr["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                    // Runs after the reversal and before the inserts, so from here on the grid
                    // rows are the only lines stored for this reference, POS, session and firm.
                    string str9 = "delete from APOS_Return where Reference_No=@Reference_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str9, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Each grid row is inserted and then immediately subtracted from stock before
                    // the next row is handled.
                    for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                    {
                        // Cells 0 to 7 fill S_No through Tax, cells 9 to 22 fill Cal_Vat through
                        // CessAmt, and cell 23 fills BARCODE. The header values come from the
                        // controls, and session and firm from the form.
                        string str10 = "insert into APOS_Return(S_No,POS_Code,Reference_No,Date,Remark,Supplier_Code,Supplier_Name,Item_Code,Item_Description,Unit, Rate, Quantity,Amount,Tax,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,Session,Firm,VT,VT_Value,ST,ST_Value,MRP,CessPer,CessAmt,BARCODE)values(@S_No,@POS_Code,@Reference_No,@Date,@Remark,@Supplier_Code,@Supplier_Name,@Item_Code,@Item_Description,@Unit, @Rate, @Quantity,@Amount,@Tax,@Cal_Vat,@Cal_Amt,@Pur_Cost,@Tax_Amt,@DiscPer,@DiscAmt,@NonTax_Amt,@Session,@Firm,@VT,@VT_Value,@ST,@ST_Value,@MRP,@CessPer,@CessAmt,@BARCODE) ";
                        cmd = new SqlCommand(str10, con);
                        con.Open();
                        cmd.Parameters.AddWithValue("@S_No", dgvRETURN.Rows[i].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        // The picker's displayed text is parsed back into a DateTime using the
                        // current culture.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Name", txtSupName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", dgvRETURN.Rows[i].Cells[2].Value.ToString());
                        cmd.Parameters.AddWithValue("@Unit", dgvRETURN.Rows[i].Cells[3].Value.ToString());
                        cmd.Parameters.AddWithValue("@Rate", dgvRETURN.Rows[i].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@Quantity", dgvRETURN.Rows[i].Cells[5].Value.ToString());
                        cmd.Parameters.AddWithValue("@Amount", dgvRETURN.Rows[i].Cells[6].Value.ToString());
                        cmd.Parameters.AddWithValue("@Tax", dgvRETURN.Rows[i].Cells[7].Value.ToString());
                        cmd.Parameters.AddWithValue("@Cal_Vat", dgvRETURN.Rows[i].Cells[9].Value.ToString());
                        cmd.Parameters.AddWithValue("@Cal_Amt", dgvRETURN.Rows[i].Cells[10].Value.ToString());
                        cmd.Parameters.AddWithValue("@Pur_Cost", dgvRETURN.Rows[i].Cells[11].Value.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Amt", dgvRETURN.Rows[i].Cells[12].Value.ToString());
                        cmd.Parameters.AddWithValue("@DiscPer", dgvRETURN.Rows[i].Cells[13].Value.ToString());
                        cmd.Parameters.AddWithValue("@DiscAmt", dgvRETURN.Rows[i].Cells[14].Value.ToString());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", dgvRETURN.Rows[i].Cells[15].Value.ToString());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@VT", dgvRETURN.Rows[i].Cells[16].Value.ToString());
                        cmd.Parameters.AddWithValue("@VT_Value", dgvRETURN.Rows[i].Cells[17].Value.ToString());
                        cmd.Parameters.AddWithValue("@ST", dgvRETURN.Rows[i].Cells[18].Value.ToString());
                        cmd.Parameters.AddWithValue("@ST_Value", dgvRETURN.Rows[i].Cells[19].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvRETURN.Rows[i].Cells[20].Value.ToString());
                        cmd.Parameters.AddWithValue("@CessPer", dgvRETURN.Rows[i].Cells[21].Value.ToString());
                        cmd.Parameters.AddWithValue("@CessAmt", dgvRETURN.Rows[i].Cells[22].Value.ToString());
                        // Column 23 is read through FormattedValue, the text the grid shows,
                        // rather than through Value like the other cells.
                        cmd.Parameters.AddWithValue("@BARCODE", dgvRETURN.Rows[i].Cells[23].FormattedValue.ToString());
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Uses the same samemrp switch as the reversal. With "True", the TempRate
                        // row is updated by item and location only. Otherwise the row's MRP in
                        // cell 20 is part of the key.
                        if (samemrp == "True")
                        {
                            con.Open();
                            bool eitem = false;
                            // Checks the item master again. If the item is missing, the handler
                            // returns right after this row's insert, so later rows, the totals,
                            // the settlement and the numbering steps do not run.
                            string str11 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(str11, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader itemReader = null;
                            itemReader = cmd.ExecuteReader();
                            eitem = (itemReader != null) && itemReader.HasRows;
                            con.Close();
                            if (eitem)
                            {
                                string str12 = "select QOH,FQOH from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(str12, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                // The PurchaseMaster row is filled into a DataSet table named
                                // "APOS_Item_Master"; that is only the table's name inside the
                                // DataSet.
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                // Rows[0] expects a PurchaseMaster row for the item at the POS
                                // location. If there is none, the IndexOutOfRangeException goes to
                                // the general catch, after this row's insert has already
                                // committed.
                                DataRow dr1 = ds.Tables["APOS_Item_Master"].Rows[0];
                                // An empty QOH counts as zero, since a NULL column gives "" from
                                // ToString. QOH 0 with a quantity of 3 gives qoh1 "-3.00".
                                if (dr1["QOH"].ToString() == "")
                                {
                                    qoh = 0;
                                    // qoh1 is kept as a two-decimal string. For example, QOH 10
                                    // and a quantity of 3 give "7.00".
                                    qoh1 = (qoh - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                }
                                else
                                {
                                    qoh = Convert.ToDouble(dr1["QOH"].ToString());
                                    qoh1 = (qoh - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                }
                                // FQOH is lowered only when QOH stays above zero after the return.
                                // QOH 10, FQOH 8 and a quantity of 3 give "7.00" and "5.00". QOH 2
                                // with a quantity of 3 gives "-1.00" and leaves FQOH as stored.
                                if ((Convert.ToDouble(qoh1)) > 0)
                                {
                                    if (dr1["FQOH"].ToString() == "")
                                    {
                                        fqoh1 = 0;
                                        fqoh = (fqoh1 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                    }
                                    else
                                    {
                                        fqoh1 = Convert.ToDouble(dr1["FQOH"].ToString());
                                        fqoh = (fqoh1 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                    }
                                }
                                else
                                {
                                    // FQOH is taken as its stored text, so an empty FQOH stays
                                    // empty when it is written back.
                                    fqoh = dr1["FQOH"].ToString();
                                }
                                // The TempRate row at defloc is found by item and firm only, and
                                // the first row returned is used.
                                string str13 = "Select QOH,Item_Code from APOS_TempRate where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(str13, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_TempRate");
                                con.Close();
                                // As with PurchaseMaster, a missing TempRate row makes Rows[0]
                                // throw into the general catch.
                                DataRow dr2 = ds.Tables["APOS_TempRate"].Rows[0];
                                iqoh = dr2["QOH"].ToString();
                                // trqoh is recomputed only when the returned code equals the grid
                                // code ignoring case. Otherwise it keeps whatever value the field
                                // already held and that value is written.
                                if (dgvRETURN.Rows[i].Cells[1].Value.ToString().Equals(dr2["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if (iqoh == "")
                                    {
                                        iqoh2 = 0;
                                        // For example, TempRate QOH 20 less a quantity of 3 gives
                                        // 17, written below as "17.00".
                                        trqoh = (iqoh2 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value));
                                    }
                                    else
                                    {
                                        iqoh2 = Convert.ToDouble(iqoh);
                                        trqoh = (iqoh2 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value));
                                    }
                                }
                                // QOH and FQOH go in as the strings built above, for example
                                // "7.00" and "5.00".
                                string str14 = "update APOS_PurchaseMaster set QOH=@QOH,FQOH=@FQOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(str14, con);
                                cmd.Parameters.AddWithValue("@QOH", qoh1);
                                cmd.Parameters.AddWithValue("@FQOH", fqoh);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // Without MRP in the WHERE clause, every TempRate row for the item
                                // at defloc is set to the same QOH.
                                string str15 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(str15, con);
                                cmd.Parameters.AddWithValue("@QOH", trqoh.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Returns without a message, leaving the rows already inserted and
                            // adjusted in place.
                            if (eitem == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Mirrors the branch above, except that the TempRate row is found and
                            // updated by the row's MRP as well.
                            con.Open();
                            bool eitem = false;
                            string str16 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(str16, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader itemReader = null;
                            itemReader = cmd.ExecuteReader();
                            eitem = (itemReader != null) && itemReader.HasRows;
                            con.Close();
                            if (eitem)
                            {
                                string str17 = "select QOH,FQOH from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(str17, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                // Rows[0] again requires the PurchaseMaster row to exist.
                                DataRow dr3 = ds.Tables["APOS_Item_Master"].Rows[0];
                                if (dr3["QOH"].ToString() == "")
                                {
                                    qoh = 0;
                                    qoh1 = (qoh - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                }
                                else
                                {
                                    qoh = Convert.ToDouble(dr3["QOH"].ToString());
                                    qoh1 = (qoh - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                }
                                // Same rule as above: FQOH drops by the quantity only if QOH after
                                // the return is still above zero.
                                if ((Convert.ToDouble(qoh1)) > 0)
                                {
                                    if (dr3["FQOH"].ToString() == "")
                                    {
                                        fqoh1 = 0;
                                        fqoh = (fqoh1 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                    }
                                    else
                                    {
                                        fqoh1 = Convert.ToDouble(dr3["FQOH"].ToString());
                                        fqoh = (fqoh1 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value)).ToString("0.00");
                                    }
                                }
                                else
                                {
                                    fqoh = dr3["FQOH"].ToString();
                                }
                                // The MRP from cell 20 must match a TempRate row at defloc; if
                                // none does, Rows[0] below throws into the general catch.
                                string str18 = "Select QOH,Item_Code from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(str18, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@MRP", dgvRETURN.Rows[i].Cells[20].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_TempRate");
                                con.Close();
                                DataRow dr4 = ds.Tables["APOS_TempRate"].Rows[0];
                                iqoh = dr4["QOH"].ToString();
                                // As above, trqoh keeps its earlier value if the codes differ.
                                if (dgvRETURN.Rows[i].Cells[1].Value.ToString().Equals(dr4["Item_Code"].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if (iqoh == "")
                                    {
                                        iqoh2 = 0;
                                        trqoh = (iqoh2 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value));
                                    }
                                    else
                                    {
                                        iqoh2 = Convert.ToDouble(iqoh);
                                        trqoh = (iqoh2 - Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value));
                                    }
                                }
                                string str19 = "update APOS_PurchaseMaster set QOH=@QOH,FQOH=@FQOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(str19, con);
                                cmd.Parameters.AddWithValue("@QOH", qoh1);
                                cmd.Parameters.AddWithValue("@FQOH", fqoh);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // Only the TempRate row with this MRP changes, so other price rows
                                // of the same item keep their QOH.
                                string str20 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(str20, con);
                                cmd.Parameters.AddWithValue("@QOH", trqoh.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Item_Code", dgvRETURN.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvRETURN.Rows[i].Cells[20].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // Returns silently if the item was not in the master, skipping later
                            // rows and every step below.
                            if (eitem == false)
                            {
                                return;
                            }
                        }
                    }
                    // APOS_RTotal holds one totals row per reference, POS location, session and
                    // firm. An existing row is updated and a missing one inserted, so re-saving
                    // does not add a second row.
                    con.Open();
                    string str21 = "select Reference_No from APOS_RTotal where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str21, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader reader1 = null;
                    reader1 = cmd.ExecuteReader();
                    bool esettle = (reader1 != null) && reader1.HasRows;
                    con.Close();
                    if (esettle)
                    {
                        // The totals are taken as entered in the text boxes. datePUR's text must
                        // parse as a date, or Convert.ToDateTime throws FormatException into the
                        // general catch after the stock writes above.
                        string str22 = "update APOS_RTotal set VAT=@VAT,TaxableAmt=@TaxableAmt,Cess=@Cess, Amount=@Amount,PurInvoice=@PurInvoice,PurInvDate=@PurInvDate,PurInvAmt=@PurInvAmt,DNNo=@DNNo,Eligible=@Eligible,RID=@RID where Location=@Location and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str22, con);
                        cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                        cmd.Parameters.AddWithValue("@TaxableAmt", txtTAXAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cess", txtCESS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", txtBTotal.Text.Trim());
                        cmd.Parameters.AddWithValue("@PurInvoice", txtPINVOICE.Text.Trim());
                        cmd.Parameters.AddWithValue("@PurInvDate", Convert.ToDateTime(datePUR.Text));
                        cmd.Parameters.AddWithValue("@PurInvAmt", txtPAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@DNNo", txtDN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Eligible", cmbELIGIBLE.Text.Trim());
                        cmd.Parameters.AddWithValue("@RID", cmbRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // Same values as the update, with Location and Reference_No added as the
                        // row's key.
                        string str23 = "insert into APOS_RTotal(Location,Reference_No,VAT,TaxableAmt,Cess,Amount,PurInvoice,PurInvDate,PurInvAmt,DNNo,Eligible,RID,Session,Firm)values(@Location,@Reference_No,@VAT,@TaxableAmt,@Cess,@Amount,@PurInvoice,@PurInvDate,@PurInvAmt,@DNNo,@Eligible,@RID,@Session,@Firm)";
                        cmd = new SqlCommand(str23, con);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                        cmd.Parameters.AddWithValue("@TaxableAmt", txtTAXAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cess", txtCESS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", txtBTotal.Text.Trim());
                        cmd.Parameters.AddWithValue("@PurInvoice", txtPINVOICE.Text.Trim());
                        cmd.Parameters.AddWithValue("@PurInvDate", Convert.ToDateTime(datePUR.Text));
                        cmd.Parameters.AddWithValue("@PurInvAmt", txtPAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@DNNo", txtDN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Eligible", cmbELIGIBLE.Text.Trim());
                        cmd.Parameters.AddWithValue("@RID", cmbRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    con.Open();
                    // The settlement row uses the return reference as its AR_ReceiptNo, scoped by
                    // POS location, session and firm.
                    string str24 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str24, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader reader2 = null;
                    reader2 = cmd.ExecuteReader();
                    bool esettle1 = (reader2 != null) && reader2.HasRows;
                    con.Close();
                    if (esettle1)
                    {
                        // The update's WHERE clause has Type='AS' written into the SQL. A row
                        // found by the check above with another Type is left unchanged, and no
                        // insert follows.
                        string str25 = "update APOS_AR_CustSettlement set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Credit_Amt=@Credit_Amt,VAT=@VAT,Round_Value=@Round_Value,DR=@DR,CR=@CR,Narration=@Narration where AR_ReceiptNo=@AR_ReceiptNo and Location=@Location and Session=@Session and Firm=@Firm and Type='AS'";
                        cmd = new SqlCommand(str25, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtSupName.Text.Trim());
                        // Credit_Amt and DR both take the bill total rounded to two decimals; for
                        // example, "1234.5" becomes "1234.50". An empty or non-numeric total
                        // throws FormatException here, after the stock and RTotal writes.
                        cmd.Parameters.AddWithValue("@Credit_Amt", Convert.ToDouble(txtBTotal.Text.Trim()).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                        cmd.Parameters.AddWithValue("@Round_Value", "0.00");
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Type", "AS");
                        cmd.Parameters.AddWithValue("@DR", Convert.ToDouble(txtBTotal.Text.Trim()).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@CR", "0.00");
                        cmd.Parameters.AddWithValue("@Narration", txtRemark.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // A new row records the return as a pending credit: Settlement_Mode
                        // "Credit", Status "Pending" and Type "AS". The bill total goes in
                        // Credit_Amt and DR, and zeros in CR and every other tender column. The
                        // reference fills both AR_ReceiptNo and PInvoiceNo.
                        string str26 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Wallet,Offer,VAT,Round_Value,Status,Type,DR,CR,Narration,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Wallet,@Offer,@VAT,@Round_Value,@Status,@Type,@DR,@CR,@Narration,@POS_Code,@Location,@Session,@Firm)";
                        cmd = new SqlCommand(str26, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@PInvoiceNo", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtSupName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Settlement_Mode", "Credit");
                        // Received_Date is the return date from dateTimePicker1, not the purchase
                        // invoice date.
                        cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Cash_Amt", "0.00");
                        cmd.Parameters.AddWithValue("@CrCard_Amt", "0.00");
                        cmd.Parameters.AddWithValue("@Cheque_Amt", "0.00");
                        cmd.Parameters.AddWithValue("@Credit_Amt", Convert.ToDouble(txtBTotal.Text.Trim()).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
                        cmd.Parameters.AddWithValue("@ACR", "0.00");
                        cmd.Parameters.AddWithValue("@Member_Credit", "0.00");
                        cmd.Parameters.AddWithValue("@MemParty_Credit", "0.00");
                        cmd.Parameters.AddWithValue("@Staff_Credit", "0.00");
                        cmd.Parameters.AddWithValue("@Paid_Coupon", "0.00");
                        cmd.Parameters.AddWithValue("@Loyality_Card", "0.00");
                        cmd.Parameters.AddWithValue("@Wallet", "0.00");
                        cmd.Parameters.AddWithValue("@Offer", "0.00");
                        cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                        cmd.Parameters.AddWithValue("@Round_Value", "0.00");
                        cmd.Parameters.AddWithValue("@Status", "Pending");
                        // POS_Code comes from defpos while Location comes from the POS combo, so
                        // the two columns can hold different values.
                        cmd.Parameters.AddWithValue("@POS_Code", defpos);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Type", "AS");
                        cmd.Parameters.AddWithValue("@DR", Convert.ToDouble(txtBTotal.Text.Trim()).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@CR", "0.00");
                        cmd.Parameters.AddWithValue("@Narration", txtRemark.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // posno is the first run of digits in the reference; for example, "RT0042"
                    // gives "0042". The leading zeros are kept because the stored counter is later
                    // padded to its own length.
                    string posno = Regex.Match(txtRefNo.Text.Trim(), @"\d+").Value;
                    string paramater2 = posno;
                    // Reads the current Return counter for this location, session and firm.
                    string str27 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str27, con);
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader refReader = cmd.ExecuteReader();
                    // MAX always returns one row. When nothing matches, the value is NULL and
                    // rcode becomes "".
                    if (refReader.Read())
                    {
                        rcode = refReader[0].ToString();
                        con.Close();
                        // The two values are compared as integers, so leading zeros do not count.
                        // A stored "0040" against an entered "0042" stores "0042" as the new
                        // counter. A stored "0050" instead puts "0050", without any prefix, into
                        // txtRefNo.
                        if (Convert.ToInt32(rcode) > Convert.ToInt32(paramater2))
                        {
                            // Repeats the MAX query to fetch the higher stored counter for the
                            // text box.
                            string str28 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str28, con);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            if (dr2.Read())
                            {
                                string version = dr2[0].ToString();
                                txtRefNo.Text = version;
                            }
                            con.Close();
                        }
                        else
                        {
                            // The counter is stored as digits only, with leading zeros as typed,
                            // and the padding step below takes its width from that text.
                            SqlCommand cmdh = new SqlCommand("update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm", con);
                            cmdh.Parameters.AddWithValue("@Reference_No", posno);
                            cmdh.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmdh.Parameters.AddWithValue("@Session", session);
                            cmdh.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmdh.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // Reads the auto-numbering flag and prefix from the first Return row. Rows[0]
                    // below requires such a row for the location, session and firm.
                    string str29 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(str29, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    DataRow dr5 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    // Ref_Auto must parse as an integer. Only 1 turns on automatic numbering.
                    no = Convert.ToInt32(dr5["Ref_Auto"].ToString());
                    refno = dr5["Prefix"].ToString();
                    if (no == 1)
                    {
                        // The counter is read again after the possible update above, so it
                        // reflects the reference just saved.
                        string str30 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str30, con);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        SqlDataReader dr4 = cmd.ExecuteReader();
                        if (dr4.Read())
                        {
                            string number = dr4[0].ToString();
                            if (number == "")
                            {
                                // Shows the message, but the flow still continues to the success
                                // message below.
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                // Pads the next number with zeros to the counter's width. For
                                // example, counter "0042" gives format "0000", so 43 becomes
                                // "0043", and prefix "RT" makes "RT0043". Counter "999" gives
                                // format "000", so 1000 becomes "1000" and the width grows.
                                string LP = number.Length.ToString();
                                char Pc = '0';
                                StringBuilder sb = new StringBuilder();
                                sb.Append(Pc, Convert.ToInt32(LP));
                                string RS = (Convert.ToInt32(number) + 1).ToString(sb.ToString());
                                rcode = refno + RS;
                                txtRefNo.Text = rcode;
                            }
                            // Only this path closes the connection here; on the other path, the
                            // finally block closes it.
                            con.Close();
                        }
                    }
                    else
                    {
                        // With automatic numbering off, the reference stays as typed, apart from
                        // trimming, and must be changed by hand for the next return.
                        txtRefNo.Text = txtRefNo.Text.Trim();
                    }
                    // Shown after every write above has completed, including when the "Please
                    // Define Reference No." message has just appeared.
                    MessageBox.Show("Record Saved Successfully");
                    // Clears the entry controls for the next return. txtRefNo, the POS combo and
                    // the dates keep their values, so txtRefNo holds the reference prepared above.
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
                    cmbSCode.Text = "";
                    txtSupName.Text = "";
                    txtRemark.Text = "";
                    txtPINVOICE.Text = "";
                    txtDN.Text = "";
                    txtPAMT.Text = "0.00";
                    // DataSource is set to null first because Rows.Clear is not allowed on a
                    // data-bound DataGridView.
                    dgvRETURN.DataSource = null;
                    dgvRETURN.Rows.Clear();
                    cmbPOS.Focus();
                }
                catch (SqlException se)
                {
                    // Shows the full exception text, then a fixed error box. Writes committed
                    // before the failure stay in the database.
                    MessageBox.Show(se.ToString());
                    MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception se)
                {
                    // Every other exception, including the FormatException and
                    // IndexOutOfRangeException cases noted above, is reported the same way.
                    MessageBox.Show(se.ToString());
                    MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    // Runs on every exit from the try, including the early returns inside the
                    // loops. Closing a SqlConnection that is already closed does nothing.
                    con.Close();
                }
                return;
            }
        }
    }
}
