/*
 * Looks up whatever is typed into the item code box against three keys and loads the matching item
 * into the form. The keys are checked in order: item code, then short code, then a barcode
 * recorded in the purchase table. Each key gets its own existence query on the shared connection
 * `con`, and the first key that matched picks the branch. A found branch clears the per-outlet
 * grid and loads the discount type, item type and picture. It then loops over the grid's outlet
 * rows, writing rate, tax and active flag into matching rows, while the text boxes end up holding
 * the last record loaded. When nothing matches, fields and grid are reset to blanks and defaults.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Runs on every change to `txtICode.Text`, including changes this handler makes itself.
        /// Before it runs, `con`, `firm` and `date` must be set, and every cell in column 0 of
        /// `dataGridView2` must hold a non-null value, because those cells are read with
        /// `ToString()`. The fields `cmd`, `da`, `ds`, `rate`, `tax`, `orate`, `qsitem`, `chkexp`,
        /// `active` and `cposcode` are shared form state that is overwritten here.
        /// </summary>
        private void txtICode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Closing first returns the shared connection to a known state before it is
                // reopened. Closing a `SqlConnection` that is already closed does nothing, so this
                // is harmless on the first call.
                con.Close();
                con.Open();
                bool itcode = false;
                // `Trim` makes a box holding only spaces count as empty. In that case no query
                // runs and the flag stays false, so input of "   " ends in the not-found reset
                // branch.
                if ((string.IsNullOrEmpty(txtICode.Text.Trim())))
                {
                    itcode = false;
                }
                else
                {
                    // The existence check is limited to the current firm. The same item code
                    // stored under another firm does not count as a match.
                    string search = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    cmd = new SqlCommand(search, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader myReaderEdit = null;
                    // The reader is not closed here. The `con.Close()` that follows releases it
                    // together with the connection.
                    myReaderEdit = cmd.ExecuteReader();
                    // `HasRows` is true when the query returned at least one row. With one or more
                    // matching rows `itcode` becomes true, and with none it stays false.
                    itcode = (myReaderEdit == null || !myReaderEdit.HasRows) ? false : true;
                }
                // Reopening the connection is needed because the previous reader is still attached
                // to it. Without multiple active result sets, a connection allows only one open
                // reader at a time, so the next `ExecuteReader` would fail.
                con.Close();
                con.Open();
                bool itcode1 = false;
                if ((string.IsNullOrEmpty(txtICode.Text.Trim())))
                {
                    itcode1 = false;
                }
                else
                {
                    // The same trimmed text is tried as a short code, again within the current
                    // firm. A value can match both keys, but the item-code branch below takes
                    // priority.
                    string search = "select Short_Code from APOS_Item_Master where Short_Code=@Short_Code and Firm=@Firm";
                    cmd = new SqlCommand(search, con);
                    cmd.Parameters.AddWithValue("@Short_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader myReaderEdit = null;
                    myReaderEdit = cmd.ExecuteReader();
                    itcode1 = (myReaderEdit == null || !myReaderEdit.HasRows) ? false : true;
                }
                // Close and reopen again to release the short-code reader before the barcode check
                // runs.
                con.Close();
                con.Open();
                bool itBarCode = false;
                if ((string.IsNullOrEmpty(txtICode.Text.Trim())))
                {
                    itBarCode = false;
                }
                else
                {
                    // The barcode check reads the purchase table, not the item master. The text
                    // therefore matches only if some purchase row for this firm recorded it as a
                    // barcode.
                    string search = "select BarCode from APOS_PurchaseMaster where BarCode=@BarCode and Firm=@Firm";
                    cmd = new SqlCommand(search, con);
                    cmd.Parameters.AddWithValue("@BarCode", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader myReaderEdit = null;
                    myReaderEdit = cmd.ExecuteReader();
                    itBarCode = (myReaderEdit == null || !myReaderEdit.HasRows) ? false : true;
                }
                // All three flags are now known and the connection is closed. In the `if`/`else
                // if` chain that follows, the item-code match wins over the short-code match, and
                // the short-code match wins over the barcode match.
                con.Close();
                if (itcode == true)
                {
                    // Blanks the rate and tax columns and unticks the active column for every
                    // outlet row. Outlets with no stored record for this item then show empty
                    // values rather than values left from the previous item.
                    for (int j = 0; j < dataGridView2.Rows.Count; j++)
                    {
                        dataGridView2[1, j].Value = "";
                        dataGridView2[2, j].Value = "";
                        dataGridView2[3, j].Value = false;
                    }
                    // Reads the discount type, item type and picture from the purchase table by
                    // item code. The connection is closed here, and `Fill` opens and closes a
                    // closed connection by itself.
                    string myCommand1 = "select Disc_Type,IType,PRDIMAGE from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(myCommand1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // Only the first returned purchase row is used. If several purchase rows share
                    // the item code, the rest are ignored.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // A null or empty discount type falls back to "P - Percentage". `ToString`
                        // on a `DBNull` value yields an empty string, so a NULL column also takes
                        // the default.
                        if ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Disc_Type"].ToString())))
                            cmbDiscount.Text = "P - Percentage";
                        else
                            cmbDiscount.Text = ds.Tables[0].Rows[0]["Disc_Type"].ToString();

                        // A missing item type in the same row falls back to "I".
                        if ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["IType"].ToString())))
                            cmbITYPE.Text = "I";
                        else
                            cmbITYPE.Text = ds.Tables[0].Rows[0]["IType"].ToString();

                        // The picture is cleared first, so a purchase row whose image column is
                        // NULL leaves the picture box empty instead of showing the previous item's
                        // picture.
                        PRODUCTPIC.Image = null;
                        if (ds.Tables[0].Rows[0]["PRDIMAGE"] != DBNull.Value)
                        {
                            photo_aray = (Byte[])(ds.Tables[0].Rows[0]["PRDIMAGE"]);
                            // The stream is kept alive rather than disposed. An `Image` created by
                            // `FromStream` needs its source stream open for as long as the image
                            // is in use.
                            MemoryStream stream = new MemoryStream(photo_aray);
                            PRODUCTPIC.Image = System.Drawing.Image.FromStream(stream);
                        }
                    }
                    else
                    {
                        // With no purchase row at all, the discount type, item type and picture
                        // take the same defaults as an empty row would.
                        cmbDiscount.Text = "P - Percentage";
                        cmbITYPE.Text = "I";
                        PRODUCTPIC.Image = null;
                    }
                    // `s` carries the tax string into the grid's column 2. It stays null until a
                    // record has been loaded inside the loop.
                    string s = null;
                    // Runs once per outlet row in the grid. Each pass repeats the `POS_Code` query
                    // for the item, and the first value returned decides which of the two fetches
                    // below is used.
                    for (int i1 = 0; i1 < dataGridView2.Rows.Count; i1++)
                    {
                        // The connection is opened explicitly because `ExecuteReader`, unlike
                        // `Fill`, requires an open connection.
                        con.Open();
                        string myCommand = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                        cmd = new SqlCommand(myCommand, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader myReader = cmd.ExecuteReader();
                        // If the item has no master row, `Read` returns false and this pass leaves
                        // the grid and the form untouched.
                        if (myReader.Read())
                        {
                            // The code is copied out of the reader before `con.Close()` releases
                            // that reader. This frees the connection for the `Fill` that follows.
                            string posCode = myReader[0].ToString();
                            con.Close();
                            // An empty outlet code means the item is stored without one. Its
                            // single record is fetched without an outlet filter and placed in
                            // whichever grid row has an empty code.
                            if (posCode == "")
                            {
                                // Fetches the full item record by item code and firm only. Only
                                // `Rows[0]` is used, so with several stored outlet rows the first
                                // one returned wins.
                                string myCommand2 = "select Item_Code,Alias_Name,Item_Group,Item_Category,MRP,Short_Code,Description,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Purchase_Tax,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,HSN,Expire from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                da = new SqlDataAdapter(myCommand2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                // Because the connection is opened before `Fill`, `Fill` leaves it
                                // open afterwards. The explicit `Close` that follows is therefore
                                // needed before the next loop pass opens it again.
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    DataRow dr2 = ds.Tables["APOS_Item_Master"].Rows[0];
                                    // Writing the item code back into the box raises `TextChanged`
                                    // again if the stored text differs from what was typed, for
                                    // example in letter case or surrounding spaces. The handler
                                    // then re-enters itself with the stored code.
                                    txtICode.Text = dr2["Item_Code"].ToString();
                                    txtAName.Text = dr2["Alias_Name"].ToString();
                                    cmbUOM.Text = dr2["UOM"].ToString();
                                    cmbBrand.Text = dr2["Brand"].ToString();
                                    cmbIGroup.Text = dr2["Item_Group"].ToString();
                                    cmbICategory.Text = dr2["Item_Category"].ToString();
                                    txtMRP.Text = dr2["MRP"].ToString();
                                    txtDescription.Text = dr2["Description"].ToString();
                                    txtEANCode.Text = dr2["EANCode"].ToString();
                                    txtBARCode.Text = dr2["BarCode"].ToString();
                                    txtOpnBal.Text = dr2["Opening_Balance"].ToString();
                                    txtRQty.Text = dr2["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dr2["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dr2["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dr2["Maximum_Level"].ToString();
                                    // Both date pickers are set from the string form of the stored
                                    // dates. The picker parses that text when it assigns its
                                    // value.
                                    dateTimePicker1.Text = dr2["Effect_From"].ToString();
                                    dateTimePicker2.Text = dr2["Expiry_Date"].ToString();
                                    txtPCost.Text = dr2["Purchase_Cost"].ToString();
                                    txtSCode.Text = dr2["Short_Code"].ToString();
                                    // `posCode` is refreshed from the fetched row. The grid search
                                    // below then looks for this record's own outlet code, which is
                                    // empty on this path.
                                    posCode = dr2["POS_Code"].ToString();
                                    cmbPOS.Text = dr2["POS_Code"].ToString();
                                    // `rate` and `tax` are kept as strings in form fields. They
                                    // feed both the text boxes and the grid row written further
                                    // down.
                                    rate = dr2["Rate"].ToString();
                                    txtRate.Text = dr2["Rate"].ToString();
                                    tax = dr2["Tax"].ToString();
                                    cmbPurcTax.Text = dr2["Purchase_Tax"].ToString();
                                    cmbSTCODE.Text = dr2["Tax"].ToString();
                                    orate = dr2["Open_Rate"].ToString();
                                    qsitem = dr2["Qty_SubItem"].ToString();
                                    cmbColor.Text = dr2["Color"].ToString();
                                    cmbSize.Text = dr2["Size"].ToString();
                                    txtHSN.Text = dr2["HSN"].ToString();
                                    chkexp = dr2["Expire"].ToString(); 
                                    // Both arms leave `s` equal to `tax`: an empty tax gives an
                                    // empty `s`, and any other value is copied across.
                                    if (tax == "")
                                        s = "";
                                    else
                                        s = tax;
                                    // Only an exact "Y" ticks the open-rate box. "N", lowercase
                                    // "y", an empty string and NULL all leave it unticked.
                                    if (orate == "Y")
                                        chkORate.Checked = true;
                                    else
                                        chkORate.Checked = false;
                                    // The expiry flag follows the same rule as the open-rate flag:
                                    // only an exact "Y" ticks it.
                                    if (chkexp == "Y")
                                        chkExpire.Checked = true;
                                    else
                                        chkExpire.Checked = false;
                                    // The quantity flag follows the same rule: only an exact "Y"
                                    // ticks it.
                                    if (qsitem == "Y")
                                        chkQSItem.Checked = true;
                                    else
                                        chkQSItem.Checked = false;
                                    // The active flag is kept in the shared field `active` as well
                                    // as shown in the check box, because the grid row below reads
                                    // it again.
                                    active = dr2["Active"].ToString();
                                    if (active == "Y")
                                        chkActive.Checked = true;
                                    else
                                        chkActive.Checked = false;
                                    // Searches column 0 for the outlet code. Every match
                                    // overwrites `index`, so with duplicate codes the last
                                    // matching row is the one used, and `index` stays -1 when
                                    // nothing matches.
                                    int index = -1;
                                    foreach (DataGridViewRow row in dataGridView2.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(posCode))
                                        {
                                            index = row.Index;
                                            cposcode = dataGridView2[0, index].Value.ToString();
                                        }
                                    }
                                    // The grid is written only when the code just searched for
                                    // equals `cposcode`. `cposcode` is a form field, so it can
                                    // still hold the code found by an earlier search.
                                    if (posCode == cposcode)
                                    {
                                        dataGridView2[1, index].Value = rate.ToString();
                                        dataGridView2[2, index].Value = s.ToString();
                                        // The active column takes `true` only for "Y", mirroring
                                        // the check box. Any other stored value leaves the outlet
                                        // row unticked.
                                        if (active == "Y")
                                            dataGridView2[3, index].Value = true;
                                        else
                                            dataGridView2[3, index].Value = false;
                                    }

                                }
                            }
                            else
                            {
                                // The item is stored per outlet. The fetch is narrowed to the
                                // outlet code in grid row `i1`, so each pass fills a different
                                // outlet. For example, with outlets 01, 02 and 03 and records only
                                // for 01 and 03, rows 0 and 2 are filled and row 1 stays blank.
                                // The text boxes end up showing outlet 03.
                                string myCommand4 = "select Item_Code,Alias_Name,Item_Group,Item_Category,MRP,Short_Code,Description,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Purchase_Tax,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,HSN,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(myCommand4, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                // The outlet code is read straight from the grid's first column
                                // for the current pass. A null cell there would throw and land in
                                // the general catch below.
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[i1].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    DataRow dr3 = ds.Tables["APOS_Item_Master"].Rows[0];
                                    // Every matched outlet overwrites the text boxes, so after the
                                    // loop they show the record for the last outlet row that
                                    // matched.
                                    txtICode.Text = dr3["Item_Code"].ToString();
                                    txtAName.Text = dr3["Alias_Name"].ToString();
                                    cmbUOM.Text = dr3["UOM"].ToString();
                                    cmbBrand.Text = dr3["Brand"].ToString();
                                    cmbIGroup.Text = dr3["Item_Group"].ToString();
                                    cmbICategory.Text = dr3["Item_Category"].ToString();
                                    txtMRP.Text = dr3["MRP"].ToString();
                                    txtDescription.Text = dr3["Description"].ToString();
                                    txtEANCode.Text = dr3["EANCode"].ToString();
                                    txtBARCode.Text = dr3["BarCode"].ToString();
                                    txtOpnBal.Text = dr3["Opening_Balance"].ToString();
                                    txtRQty.Text = dr3["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dr3["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dr3["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dr3["Maximum_Level"].ToString();
                                    dateTimePicker1.Text = dr3["Effect_From"].ToString();
                                    dateTimePicker2.Text = dr3["Expiry_Date"].ToString();
                                    txtPCost.Text = dr3["Purchase_Cost"].ToString();
                                    txtSCode.Text = dr3["Short_Code"].ToString();
                                    cmbPOS.Text = dr3["POS_Code"].ToString();
                                    rate = dr3["Rate"].ToString();
                                    txtRate.Text = dr3["Rate"].ToString();
                                    // `tax` is reused after the loop has moved on. An outlet with
                                    // no matching record leaves `s` and `rate` as they were from
                                    // the previous outlet, but nothing is written to that outlet's
                                    // row.
                                    tax = dr3["Tax"].ToString();
                                    cmbPurcTax.Text = dr3["Purchase_Tax"].ToString();
                                    cmbSTCODE.Text = dr3["Tax"].ToString();
                                    orate = dr3["Open_Rate"].ToString();
                                    qsitem = dr3["Qty_SubItem"].ToString();
                                    cmbColor.Text = dr3["Color"].ToString();
                                    cmbSize.Text = dr3["Size"].ToString();
                                    txtHSN.Text = dr3["HSN"].ToString();
                                    chkexp = dr3["Expire"].ToString(); 
                                    if (tax == "")
                                        s = "";
                                    else
                                        s = tax;
                                    // The flag checks repeat the exact-"Y" rule for this outlet's
                                    // record, so the check boxes reflect the last outlet loaded.
                                    if (orate == "Y")
                                        chkORate.Checked = true;
                                    else
                                        chkORate.Checked = false;

                                    if (chkexp == "Y")
                                        chkExpire.Checked = true;
                                    else
                                        chkExpire.Checked = false;
                                    if (qsitem == "Y")
                                        chkQSItem.Checked = true;
                                    else
                                        chkQSItem.Checked = false;
                                    // `gcolor1` and `gsize1` end up equal to `gcolor` and `gsize`
                                    // respectively. Both fields are taken from form state rather
                                    // than from the fetched row.
                                    if (gcolor == "")
                                        gcolor1 = "";
                                    else
                                        gcolor1 = gcolor;
                                    if (gsize == "")
                                        gsize1 = "";
                                    else
                                        gsize1 = gsize;
                                    // The active flag is read again from this outlet's record
                                    // before the grid search, so each outlet row gets its own
                                    // flag.
                                    active = dr3["Active"].ToString();
                                    if (active == "Y")
                                        chkActive.Checked = true;
                                    else
                                        chkActive.Checked = false;
                                    // The match uses the outlet code of the current grid row, so
                                    // the values land in that outlet's row.
                                    posCode = dataGridView2.Rows[i1].Cells[0].Value.ToString();
                                    // The search mirrors the empty-code path, with duplicates
                                    // resolved to the last match. With the code taken from row
                                    // `i1`, it normally finds row `i1` itself.
                                    int index = -1;
                                    foreach (DataGridViewRow row in dataGridView2.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(posCode))
                                        {
                                            index = row.Index;
                                            cposcode = dataGridView2[0, index].Value.ToString();
                                        }
                                    }
                                    // `posCode` was just set from a grid cell, so whenever a row
                                    // carries that code `cposcode` matches and the row is written.
                                    if (posCode == cposcode)
                                    {
                                        dataGridView2[1, index].Value = rate.ToString();
                                        dataGridView2[2, index].Value = s.ToString();
                                        if (active == "Y")
                                            dataGridView2[3, index].Value = true;
                                        else
                                            dataGridView2[3, index].Value = false;
                                    }
                                }
                            }
                        }
                    }
                    // The discount is looked up after the loop, by the final item code in the box.
                    // This table has no firm filter, so a code present under several firms takes
                    // the first row returned.
                    string myCommand5 = "select Discount_Code,Discount from APOS_Discount_Master Where Code=@Code";
                    da = new SqlDataAdapter(myCommand5, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    // With no discount row, both discount fields are cleared rather than keeping
                    // the previous item's discount.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbDisc.Text = ds.Tables[0].Rows[0]["Discount_Code"].ToString();
                        txtDisc.Text = ds.Tables[0].Rows[0]["Discount"].ToString();
                    }
                    else
                    {
                        cmbDisc.Text = "";
                        txtDisc.Text = "";
                    }
                }
                else if (itcode1 == true)
                {
                    // Short-code match. As in the item-code branch, the outlet grid is cleared
                    // first so stale outlet values never remain.
                    for (int j = 0; j < dataGridView2.Rows.Count; j++)
                    {
                        dataGridView2[1, j].Value = "";
                        dataGridView2[2, j].Value = "";
                        dataGridView2[3, j].Value = false;
                    }
                    // This runs before the box is switched to the item code, so the purchase
                    // lookup uses the entered short code as its `Item_Code` key.
                    string myCommand1 = "select Disc_Type,ITYPE,PRDIMAGE from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(myCommand1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Empty discount type and item type fall back to the same defaults as in
                        // the item-code branch.
                        if ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Disc_Type"].ToString())))
                            cmbDiscount.Text = "P - Percentage";
                        else
                            cmbDiscount.Text = ds.Tables[0].Rows[0]["Disc_Type"].ToString();

                        if ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["IType"].ToString())))
                            cmbITYPE.Text = "I";
                        else
                            cmbITYPE.Text = ds.Tables[0].Rows[0]["IType"].ToString();

                        // The picture is cleared, then loaded from the stored bytes only when the
                        // column is not NULL.
                        PRODUCTPIC.Image = null;
                        if (ds.Tables[0].Rows[0]["PRDIMAGE"] != DBNull.Value)
                        {
                            photo_aray = (Byte[])(ds.Tables[0].Rows[0]["PRDIMAGE"]);
                            MemoryStream stream = new MemoryStream(photo_aray);
                            PRODUCTPIC.Image = System.Drawing.Image.FromStream(stream);
                        }
                    }
                    else
                    {
                        // With no purchase row, the defaults apply and the picture is blank.
                        cmbDiscount.Text = "P - Percentage";
                        cmbITYPE.Text = "I";
                        PRODUCTPIC.Image = null;
                    }
                    // Resolves the short code to its item code so that the outlet loop and the
                    // discount lookup work on the real item code.
                    string myCommandSearch = "select Item_Code from APOS_Item_Master where Short_Code=@Short_Code and Firm=@Firm";
                    da = new SqlDataAdapter(myCommandSearch, con);
                    da.SelectCommand.Parameters.AddWithValue("@Short_Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Replacing the box text raises `TextChanged` again, so the handler
                        // re-enters with the item code and takes the item-code branch. This outer
                        // call then carries on with the same code in the box.
                        txtICode.Text = ds.Tables[0].Rows[0]["Item_Code"].ToString();
                    }
                    string s = null;
                    // The outlet loop repeats the item-code branch. Each pass queries the master
                    // by the item code now in the box.
                    for (int i1 = 0; i1 < dataGridView2.Rows.Count; i1++)
                    {
                        // Opened here for `ExecuteReader`. The reader is released by the `Close`
                        // inside the match below.
                        con.Open();
                        string myCommand = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                        cmd = new SqlCommand(myCommand, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader myReader = cmd.ExecuteReader();
                        // No master row for the resolved code leaves this pass without any effect.
                        if (myReader.Read())
                        {
                            string posCode = myReader[0].ToString();
                            con.Close();
                            // An empty outlet code selects the unfiltered fetch, as in the
                            // item-code branch.
                            if (posCode == "")
                            {
                                string myCommand2 = "select Item_Code,Alias_Name,Item_Group,Item_Category,MRP,Short_Code,Description,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Purchase_Tax,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,HSN,Expire from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                da = new SqlDataAdapter(myCommand2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                // As before, the open and close around `Fill` keep the connection
                                // closed at the end of each loop pass.
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    DataRow dr2 = ds.Tables["APOS_Item_Master"].Rows[0];
                                    // Writing the item code again may re-raise `TextChanged` if it
                                    // differs from the current text.
                                    txtICode.Text = dr2["Item_Code"].ToString();
                                    txtAName.Text = dr2["Alias_Name"].ToString();
                                    cmbUOM.Text = dr2["UOM"].ToString();
                                    cmbBrand.Text = dr2["Brand"].ToString();
                                    cmbIGroup.Text = dr2["Item_Group"].ToString();
                                    cmbICategory.Text = dr2["Item_Category"].ToString();
                                    txtMRP.Text = dr2["MRP"].ToString();
                                    txtDescription.Text = dr2["Description"].ToString();
                                    txtEANCode.Text = dr2["EANCode"].ToString();
                                    txtBARCode.Text = dr2["BarCode"].ToString();
                                    txtOpnBal.Text = dr2["Opening_Balance"].ToString();
                                    txtRQty.Text = dr2["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dr2["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dr2["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dr2["Maximum_Level"].ToString();
                                    dateTimePicker1.Text = dr2["Effect_From"].ToString();
                                    dateTimePicker2.Text = dr2["Expiry_Date"].ToString();
                                    txtPCost.Text = dr2["Purchase_Cost"].ToString();
                                    txtSCode.Text = dr2["Short_Code"].ToString();
                                    cmbPOS.Text = dr2["POS_Code"].ToString();
                                    rate = dr2["Rate"].ToString();
                                    txtRate.Text = dr2["Rate"].ToString();
                                    tax = dr2["Tax"].ToString();
                                    cmbPurcTax.Text = dr2["Purchase_Tax"].ToString();
                                    cmbSTCODE.Text = dr2["Tax"].ToString();
                                    orate = dr2["Open_Rate"].ToString();
                                    qsitem = dr2["Qty_SubItem"].ToString();
                                    cmbColor.Text = dr2["Color"].ToString();
                                    cmbSize.Text = dr2["Size"].ToString();
                                    txtHSN.Text = dr2["HSN"].ToString();
                                    chkexp = dr2["Expire"].ToString(); 
                                    // `s` again ends up equal to `tax`, ready for column 2 of the
                                    // grid.
                                    if (tax == "")
                                        s = "";
                                    else
                                        s = tax;
                                    if (orate == "Y")
                                        chkORate.Checked = true;
                                    else
                                        chkORate.Checked = false;
                                    if (chkexp == "Y")
                                        chkExpire.Checked = true;
                                    else
                                        chkExpire.Checked = false;
                                    if (qsitem == "Y")
                                        chkQSItem.Checked = true;
                                    else
                                        chkQSItem.Checked = false;
                                    // Only an exact "Y" marks the item active, both in the check
                                    // box and in the grid.
                                    active = dr2["Active"].ToString();
                                    if (active == "Y")
                                        chkActive.Checked = true;
                                    else
                                        chkActive.Checked = false;
                                    // Finds the grid row whose code equals the record's empty
                                    // outlet code, keeping the last match. `index` stays -1 when
                                    // no such row exists.
                                    int index = -1;
                                    foreach (DataGridViewRow row in dataGridView2.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(posCode))
                                        {
                                            index = row.Index;
                                            cposcode = dataGridView2[0, index].Value.ToString();
                                        }
                                    }
                                    if (posCode == cposcode)
                                    {
                                        dataGridView2[1, index].Value = rate.ToString();
                                        dataGridView2[2, index].Value = s.ToString();
                                        if (active == "Y")
                                            dataGridView2[3, index].Value = true;
                                        else
                                            dataGridView2[3, index].Value = false;
                                    }
                                }
                            }
                            else
                            {
                                // Per-outlet fetch for grid row `i1`, keyed by the resolved item
                                // code and the current firm.
                                string myCommand4 = "select Item_Code,Alias_Name,Item_Group,Item_Category,MRP,Short_Code,Description,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Purchase_Tax,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,HSN,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(myCommand4, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[i1].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                // An outlet with no stored record is skipped, leaving its grid row
                                // blank from the initial clear.
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    DataRow dr3 = ds.Tables["APOS_Item_Master"].Rows[0];
                                    txtICode.Text = dr3["Item_Code"].ToString();
                                    txtAName.Text = dr3["Alias_Name"].ToString();
                                    cmbUOM.Text = dr3["UOM"].ToString();
                                    cmbBrand.Text = dr3["Brand"].ToString();
                                    cmbIGroup.Text = dr3["Item_Group"].ToString();
                                    cmbICategory.Text = dr3["Item_Category"].ToString();
                                    txtMRP.Text = dr3["MRP"].ToString();
                                    txtDescription.Text = dr3["Description"].ToString();
                                    txtEANCode.Text = dr3["EANCode"].ToString();
                                    txtBARCode.Text = dr3["BarCode"].ToString();
                                    txtOpnBal.Text = dr3["Opening_Balance"].ToString();
                                    txtRQty.Text = dr3["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dr3["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dr3["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dr3["Maximum_Level"].ToString();
                                    dateTimePicker1.Text = dr3["Effect_From"].ToString();
                                    dateTimePicker2.Text = dr3["Expiry_Date"].ToString();
                                    txtPCost.Text = dr3["Purchase_Cost"].ToString();
                                    txtSCode.Text = dr3["Short_Code"].ToString();
                                    cmbPOS.Text = dr3["POS_Code"].ToString();
                                    rate = dr3["Rate"].ToString();
                                    txtRate.Text = dr3["Rate"].ToString();
                                    tax = dr3["Tax"].ToString();
                                    cmbPurcTax.Text = dr3["Purchase_Tax"].ToString();
                                    cmbSTCODE.Text = dr3["Tax"].ToString();
                                    orate = dr3["Open_Rate"].ToString();
                                    qsitem = dr3["Qty_SubItem"].ToString();
                                    cmbColor.Text = dr3["Color"].ToString();
                                    cmbSize.Text = dr3["Size"].ToString();
                                    txtHSN.Text = dr3["HSN"].ToString();
                                    chkexp = dr3["Expire"].ToString(); 
                                    // The same exact-"Y" rules set the tax string and flags for
                                    // this outlet's record.
                                    if (tax == "")
                                        s = "";
                                    else
                                        s = tax;
                                    if (orate == "Y")
                                        chkORate.Checked = true;
                                    else
                                        chkORate.Checked = false;

                                    if (chkexp == "Y")
                                        chkExpire.Checked = true;
                                    else
                                        chkExpire.Checked = false;
                                    if (qsitem == "Y")
                                        chkQSItem.Checked = true;
                                    else
                                        chkQSItem.Checked = false;
                                    // `gcolor1` and `gsize1` again mirror `gcolor` and `gsize`.
                                    // The fetched row's color and size only reach the combo boxes.
                                    if (gcolor == "")
                                        gcolor1 = "";
                                    else
                                        gcolor1 = gcolor;
                                    if (gsize == "")
                                        gsize1 = "";
                                    else
                                        gsize1 = gsize;
                                    active = dr3["Active"].ToString();
                                    if (active == "Y")
                                        chkActive.Checked = true;
                                    else
                                        chkActive.Checked = false;
                                    // The search key becomes row `i1`'s own outlet code, so the
                                    // values land in that outlet's row.
                                    posCode = dataGridView2.Rows[i1].Cells[0].Value.ToString();
                                    int index = -1;
                                    foreach (DataGridViewRow row in dataGridView2.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(posCode))
                                        {
                                            index = row.Index;
                                            cposcode = dataGridView2[0, index].Value.ToString();
                                        }
                                    }
                                    // The row is written when a matching outlet code was found in
                                    // the grid.
                                    if (posCode == cposcode)
                                    {
                                        dataGridView2[1, index].Value = rate.ToString();
                                        dataGridView2[2, index].Value = s.ToString();
                                        if (active == "Y")
                                            dataGridView2[3, index].Value = true;
                                        else
                                            dataGridView2[3, index].Value = false;
                                    }
                                }
                            }
                        }
                    }
                    // Discount lookup by the resolved item code, again without a firm filter.
                    // Clears both fields when there is no row.
                    string myCommand5 = "select Discount_Code,Discount from APOS_Discount_Master Where Code=@Code";
                    da = new SqlDataAdapter(myCommand5, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbDisc.Text = ds.Tables[0].Rows[0]["Discount_Code"].ToString();
                        txtDisc.Text = ds.Tables[0].Rows[0]["Discount"].ToString();
                    }
                    else
                    {
                        cmbDisc.Text = "";
                        txtDisc.Text = "";
                    }
                }
                else if (itBarCode == true)
                {
                    // Barcode match, reached only when the text matched neither an item code nor a
                    // short code for this firm. The grid is cleared first, as in the other
                    // branches.
                    for (int j = 0; j < dataGridView2.Rows.Count; j++)
                    {
                        dataGridView2[1, j].Value = "";
                        dataGridView2[2, j].Value = "";
                        dataGridView2[3, j].Value = false;
                    }
                    // At this point the box still holds the scanned barcode, so the purchase
                    // lookup matches `Item_Code` against the barcode text.
                    string myCommand1 = "select Disc_Type,ITYPE,PRDIMAGE from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(myCommand1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Same fallbacks: "P - Percentage" for the discount type and "I" for the
                        // item type when empty.
                        if ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Disc_Type"].ToString())))
                            cmbDiscount.Text = "P - Percentage";
                        else
                            cmbDiscount.Text = ds.Tables[0].Rows[0]["Disc_Type"].ToString();

                        if ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["IType"].ToString())))
                            cmbITYPE.Text = "I";
                        else
                            cmbITYPE.Text = ds.Tables[0].Rows[0]["IType"].ToString();

                        // The picture is cleared, and the stored bytes are decoded only when
                        // present.
                        PRODUCTPIC.Image = null;
                        if (ds.Tables[0].Rows[0]["PRDIMAGE"] != DBNull.Value)
                        {
                            photo_aray = (Byte[])(ds.Tables[0].Rows[0]["PRDIMAGE"]);
                            MemoryStream stream = new MemoryStream(photo_aray);
                            PRODUCTPIC.Image = System.Drawing.Image.FromStream(stream);
                        }
                    }
                    else
                    {
                        // With no purchase row found under that key, the defaults apply.
                        cmbDiscount.Text = "P - Percentage";
                        cmbITYPE.Text = "I";
                        PRODUCTPIC.Image = null;
                    }
                    // Maps the barcode to an item code using the first purchase row with that
                    // barcode for this firm.
                    string myCommandSearch = "select Item_Code from APOS_PurchaseMaster where BarCode=@BarCode and Firm=@Firm";
                    da = new SqlDataAdapter(myCommandSearch, con);
                    da.SelectCommand.Parameters.AddWithValue("@BarCode", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Replacing the barcode with the item code re-raises `TextChanged`, which
                        // re-enters the handler on the item-code path.
                        txtICode.Text = ds.Tables[0].Rows[0]["Item_Code"].ToString();
                    }
                    string s = null;
                    // The outlet loop works on the item code now in the box, exactly as in the
                    // other two branches.
                    for (int i1 = 0; i1 < dataGridView2.Rows.Count; i1++)
                    {
                        // The connection is opened for the reader and released again inside the
                        // match before the `Fill`.
                        con.Open();
                        string myCommand = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                        cmd = new SqlCommand(myCommand, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader myReader = cmd.ExecuteReader();
                        if (myReader.Read())
                        {
                            string posCode = myReader[0].ToString();
                            con.Close();
                            // An item stored without an outlet code uses the unfiltered fetch and
                            // the empty-code grid search.
                            if (posCode == "")
                            {
                                string myCommand2 = "select Item_Code,Alias_Name,Item_Group,Item_Category,MRP,Short_Code,Description,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Purchase_Tax,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,HSN,Expire from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                da = new SqlDataAdapter(myCommand2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                // The explicit open and close around `Fill` keep each pass ending
                                // with the connection closed.
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    DataRow dr2 = ds.Tables["APOS_Item_Master"].Rows[0];
                                    txtICode.Text = dr2["Item_Code"].ToString();
                                    txtAName.Text = dr2["Alias_Name"].ToString();
                                    cmbUOM.Text = dr2["UOM"].ToString();
                                    cmbBrand.Text = dr2["Brand"].ToString();
                                    cmbIGroup.Text = dr2["Item_Group"].ToString();
                                    cmbICategory.Text = dr2["Item_Category"].ToString();
                                    txtMRP.Text = dr2["MRP"].ToString();
                                    txtDescription.Text = dr2["Description"].ToString();
                                    txtEANCode.Text = dr2["EANCode"].ToString();
                                    txtBARCode.Text = dr2["BarCode"].ToString();
                                    txtOpnBal.Text = dr2["Opening_Balance"].ToString();
                                    txtRQty.Text = dr2["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dr2["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dr2["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dr2["Maximum_Level"].ToString();
                                    dateTimePicker1.Text = dr2["Effect_From"].ToString();
                                    dateTimePicker2.Text = dr2["Expiry_Date"].ToString();
                                    txtPCost.Text = dr2["Purchase_Cost"].ToString();
                                    txtSCode.Text = dr2["Short_Code"].ToString();
                                    cmbPOS.Text = dr2["POS_Code"].ToString();
                                    rate = dr2["Rate"].ToString();
                                    txtRate.Text = dr2["Rate"].ToString();
                                    tax = dr2["Tax"].ToString();
                                    cmbPurcTax.Text = dr2["Purchase_Tax"].ToString();
                                    cmbSTCODE.Text = dr2["Tax"].ToString();
                                    orate = dr2["Open_Rate"].ToString();
                                    qsitem = dr2["Qty_SubItem"].ToString();
                                    cmbColor.Text = dr2["Color"].ToString();
                                    cmbSize.Text = dr2["Size"].ToString();
                                    txtHSN.Text = dr2["HSN"].ToString();
                                    chkexp = dr2["Expire"].ToString(); 
                                    // `s` ends equal to `tax` for the grid's tax column.
                                    if (tax == "")
                                        s = "";
                                    else
                                        s = tax;
                                    if (orate == "Y")
                                        chkORate.Checked = true;
                                    else
                                        chkORate.Checked = false;
                                    if (chkexp == "Y")
                                        chkExpire.Checked = true;
                                    else
                                        chkExpire.Checked = false;

                                    if (qsitem == "Y")
                                        chkQSItem.Checked = true;
                                    else
                                        chkQSItem.Checked = false;
                                    active = dr2["Active"].ToString();
                                    if (active == "Y")
                                        chkActive.Checked = true;
                                    else
                                        chkActive.Checked = false;
                                    // The last grid row with the record's outlet code is the one
                                    // filled.
                                    int index = -1;
                                    foreach (DataGridViewRow row in dataGridView2.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(posCode))
                                        {
                                            index = row.Index;
                                            cposcode = dataGridView2[0, index].Value.ToString();
                                        }
                                    }
                                    if (posCode == cposcode)
                                    {
                                        dataGridView2[1, index].Value = rate.ToString();
                                        dataGridView2[2, index].Value = s.ToString();
                                        if (active == "Y")
                                            dataGridView2[3, index].Value = true;
                                        else
                                            dataGridView2[3, index].Value = false;
                                    }
                                }
                            }
                            else
                            {
                                // The per-outlet fetch uses grid row `i1`'s code, so the text
                                // boxes finish on the last outlet that has a record.
                                string myCommand4 = "select Item_Code,Alias_Name,Item_Group,Item_Category,MRP,Short_Code,Description,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Purchase_Tax,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,HSN,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                da = new SqlDataAdapter(myCommand4, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[i1].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                // Skipped outlets keep the blank values from the clear at the
                                // start of this branch.
                                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    DataRow dr3 = ds.Tables["APOS_Item_Master"].Rows[0];
                                    txtICode.Text = dr3["Item_Code"].ToString();
                                    txtAName.Text = dr3["Alias_Name"].ToString();
                                    cmbUOM.Text = dr3["UOM"].ToString();
                                    cmbBrand.Text = dr3["Brand"].ToString();
                                    cmbIGroup.Text = dr3["Item_Group"].ToString();
                                    cmbICategory.Text = dr3["Item_Category"].ToString();
                                    txtMRP.Text = dr3["MRP"].ToString();
                                    txtDescription.Text = dr3["Description"].ToString();
                                    txtEANCode.Text = dr3["EANCode"].ToString();
                                    txtBARCode.Text = dr3["BarCode"].ToString();
                                    txtOpnBal.Text = dr3["Opening_Balance"].ToString();
                                    txtRQty.Text = dr3["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dr3["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dr3["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dr3["Maximum_Level"].ToString();
                                    dateTimePicker1.Text = dr3["Effect_From"].ToString();
                                    dateTimePicker2.Text = dr3["Expiry_Date"].ToString();
                                    txtPCost.Text = dr3["Purchase_Cost"].ToString();
                                    txtSCode.Text = dr3["Short_Code"].ToString();
                                    cmbPOS.Text = dr3["POS_Code"].ToString();
                                    rate = dr3["Rate"].ToString();
                                    txtRate.Text = dr3["Rate"].ToString();
                                    tax = dr3["Tax"].ToString();
                                    cmbPurcTax.Text = dr3["Purchase_Tax"].ToString();
                                    cmbSTCODE.Text = dr3["Tax"].ToString();
                                    orate = dr3["Open_Rate"].ToString();
                                    qsitem = dr3["Qty_SubItem"].ToString();
                                    cmbColor.Text = dr3["Color"].ToString();
                                    cmbSize.Text = dr3["Size"].ToString();
                                    txtHSN.Text = dr3["HSN"].ToString();
                                    chkexp = dr3["Expire"].ToString();
                                    // Tax and flag handling follow the same exact-"Y" rules as the
                                    // other branches.
                                    if (tax == "")
                                        s = "";
                                    else
                                        s = tax;
                                    if (orate == "Y")
                                        chkORate.Checked = true;
                                    else
                                        chkORate.Checked = false;
                                    if (chkexp == "Y")
                                        chkExpire.Checked = true;
                                    else
                                        chkExpire.Checked = false;

                                    if (qsitem == "Y")
                                        chkQSItem.Checked = true;
                                    else
                                        chkQSItem.Checked = false;
                                    if (gcolor == "")
                                        gcolor1 = "";
                                    else
                                        gcolor1 = gcolor;
                                    if (gsize == "")
                                        gsize1 = "";
                                    else
                                        gsize1 = gsize;
                                    active = dr3["Active"].ToString();
                                    if (active == "Y")
                                        chkActive.Checked = true;
                                    else
                                        chkActive.Checked = false;
                                    // The key is the outlet code of the current grid row, as in
                                    // the item-code branch.
                                    posCode = dataGridView2.Rows[i1].Cells[0].Value.ToString();
                                    int index = -1;
                                    foreach (DataGridViewRow row in dataGridView2.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(posCode))
                                        {
                                            index = row.Index;
                                            cposcode = dataGridView2[0, index].Value.ToString();
                                        }
                                    }
                                    // Writes rate, tax and the active tick into the outlet row
                                    // that was found.
                                    if (posCode == cposcode)
                                    {
                                        dataGridView2[1, index].Value = rate.ToString();
                                        dataGridView2[2, index].Value = s.ToString();
                                        if (active == "Y")
                                            dataGridView2[3, index].Value = true;
                                        else
                                            dataGridView2[3, index].Value = false;
                                    }
                                }
                            }
                        }
                    }
                    // Discount lookup by the resolved item code. Both fields are cleared when no
                    // row exists.
                    string myCommand5 = "select Discount_Code,Discount from APOS_Discount_Master Where Code=@Code";
                    da = new SqlDataAdapter(myCommand5, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbDisc.Text = ds.Tables[0].Rows[0]["Discount_Code"].ToString();
                        txtDisc.Text = ds.Tables[0].Rows[0]["Discount"].ToString();
                    }
                    else
                    {
                        cmbDisc.Text = "";
                        txtDisc.Text = "";
                    }
                }
                else if ((itcode == false))
                {
                    // Reached when no key matched, including when the box is empty or holds only
                    // spaces. Every detail field is blanked so nothing from the previously shown
                    // item remains.
                    txtSCode.Text = "";
                    txtDescription.Text = "";
                    txtAName.Text = "";
                    cmbIGroup.Text = "";
                    cmbICategory.Text = "";
                    txtBARCode.Text = "";
                    cmbUOM.Text = "";
                    cmbBrand.Text = "";
                    txtPCost.Text = "";
                    txtMRP.Text = "";
                    cmbPurcTax.Text = "";
                    txtRQty.Text = "";
                    txtRate.Text = "";
                    txtEANCode.Text = "";
                    txtOpnBal.Text = "";
                    // Both date pickers return to the form's `date` value rather than to an empty
                    // text.
                    dateTimePicker1.Text = date;
                    dateTimePicker2.Text = date;
                    chkActive.Checked = false;
                    txtHSN.Text = "";
                    txtRLevel.Text = "";
                    txtMinLevel.Text = "";
                    txtMaxLevel.Text = "";
                    PRODUCTPIC.Image = null;
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    // The discount type returns to its default instead of being blanked, matching
                    // the fallback used when a stored type is empty.
                    cmbDiscount.Text = "P - Percentage";
                    // Blanks rate and tax and unticks active for every outlet row, the same clear
                    // the found branches start with.
                    for (int j = 0; j < dataGridView2.Rows.Count; j++)
                    {
                        dataGridView2[1, j].Value = "";
                        dataGridView2[2, j].Value = "";
                        dataGridView2[3, j].Value = false;
                    }
                    // The rate column is made visible again.
                    dataGridView2.Columns[1].Visible = true;
                }
                else if ((itcode1 == false))
                {
                    txtSCode.Text = "";
                    txtDescription.Text = "";
                    txtAName.Text = "";
                    cmbIGroup.Text = "";
                    cmbICategory.Text = "";
                    txtBARCode.Text = "";
                    cmbUOM.Text = "";
                    cmbBrand.Text = "";
                    txtPCost.Text = "";
                    txtMRP.Text = "";
                    cmbPurcTax.Text = "";
                    txtRQty.Text = "";
                    chkActive.Checked = false;
                    txtHSN.Text = "";
                    txtRate.Text = "";
                    txtRLevel.Text = "";
                    txtMinLevel.Text = "";
                    txtMaxLevel.Text = "";
                    PRODUCTPIC.Image = null;
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    cmbDiscount.Text = "P - Percentage";
                    for (int j = 0; j < dataGridView2.Rows.Count; j++)
                    {
                        dataGridView2[1, j].Value = "";
                        dataGridView2[2, j].Value = "";
                        dataGridView2[3, j].Value = false;
                    }
                    dataGridView2.Columns[1].Visible = true;

                }
                else if ((itBarCode == false))
                {
                    txtSCode.Text = "";
                    txtDescription.Text = "";
                    txtAName.Text = "";
                    cmbIGroup.Text = "";
                    cmbICategory.Text = "";
                    txtBARCode.Text = "";
                    cmbUOM.Text = "";
                    cmbBrand.Text = "";
                    txtPCost.Text = "";
                    txtMRP.Text = "";
                    cmbPurcTax.Text = "";
                    txtRQty.Text = "";
                    chkActive.Checked = false;
                    txtHSN.Text = "";
                    txtRate.Text = "";
                    txtRLevel.Text = "";
                    txtMinLevel.Text = "";
                    txtMaxLevel.Text = "";
                    PRODUCTPIC.Image = null;
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    cmbDiscount.Text = "P - Percentage";
                    for (int j = 0; j < dataGridView2.Rows.Count; j++)
                    {
                        dataGridView2[1, j].Value = "";
                        dataGridView2[2, j].Value = "";
                        dataGridView2[3, j].Value = false;
                    }
                    dataGridView2.Columns[1].Visible = true;

                }

            }
            catch (SqlException ex)
            {
                // Database errors show a fixed message only. The exception text is not displayed.
                ex.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK,
               MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a null grid cell or unreadable image bytes, shows the
                // same fixed message.
                ex.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK,
               MessageBoxIcon.Error);
            }

            finally
            {
                // The connection is closed however the handler exits, so the next keystroke starts
                // with it closed.
                con.Close();
            }
        }
    }

}
