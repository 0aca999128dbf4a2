/*
 * Saves one item from the entry form into the item master, the stock table for the outlet's
 * location, the rate table and, when a discount code is picked, the discount table, then readies
 * the form for the next entry. Control values are first reduced to flags and defaulted strings
 * held in class fields such as chk1 to chk5, opnbal, mrp and pcost, and later statements read
 * those fields or the controls directly. The shared connection con is opened just before and
 * closed just after each command, while cmd, da and ds are replaced for every query, so no reader
 * or adapter outlives its step. Which master write runs depends on three existence checks, on
 * code, on description and on both together, each limited to the outlet and firm. After saving,
 * itemcode, no and refno decide which item code the form offers next.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Validates the item form and saves it for the outlet chosen in cmbPOS. It writes, in this
        /// order: the item master row, the stock row for the outlet's location, the rate row, and
        /// the optional discount row. It then asks whether to save the same item for another
        /// outlet. Every early return leaves the database untouched. Once the try block starts,
        /// each statement runs and commits on its own, so a failure part way leaves the earlier
        /// writes in place.
        /// </summary>
        public void MandatoryAll()
        {

            // Each checkbox becomes a one-letter flag in a class field, and that field is bound
            // into every master insert and update below. A save for a second outlet therefore uses
            // whatever the boxes show at that moment. For example, a ticked chkQSItem gives chk1 =
            // "Y", which is stored in the Qty_SubItem column. These assignments run before any
            // validation, so they change the fields even when a required-field check returns
            // early.
            if (chkQSItem.Checked)
            {
                chk1 = "Y";
            }
            else
            {
                chk1 = "N";
            }
            // chk2 carries the POS balance box into the POS_Balance column. An unticked box gives
            // "N" and never an empty value, so the column always receives one of two letters.
            if (chkPOSBalance.Checked)
            {
                chk2 = "Y";
            }
            else
            {
                chk2 = "N";
            }
            // chk3 is written only to the Open_Rate column of the item master. Neither the stock
            // row nor the rate row reads it.
            if (chkORate.Checked)
            {
                chk3 = "Y";
            }
            else
            {
                chk3 = "N";
            }
            // chk4 goes to Combo_Item. The separate Combo_Type column comes from cmbType just
            // below, whatever the state of this box.
            if (chkCItem.Checked)
            {
                chk4 = "Y";
            }
            else
            {
                chk4 = "N";
            }
            // chk5 is bound as @Pershiable_Item. That name appears in the same form in every
            // insert and update text below, so a change to it has to be made in each copy.
            if (chkPItem.Checked)
            {
                chk5 = "Y";
            }
            else
            {
                chk5 = "N";
            }
            // Only index 0 yields "F". Any other index, including -1 when nothing is selected,
            // yields "O", so an untouched combo still writes Combo_Type "O".
            if (cmbType.SelectedIndex == 0)
            {
                cmb1 = "F";
            }
            else
            {
                cmb1 = "O";
            }

            // expire is the only copy of the expiry checkbox and is shared by the master row and
            // the stock row. Expiry_Date is still bound from the second date picker when this flag
            // is "N".
            if (chkExpire.Checked)
            {
                expire = "Y";
            }
            else
            {
                expire = "N";
            }

            // Trim runs before the empty test, so a box holding only spaces counts as empty and
            // becomes "0". The text is never parsed. A non-numeric entry such as "12a" is passed
            // on unchanged, and any conversion error only shows up when a statement inside the try
            // block runs.
            if (string.IsNullOrEmpty(txtOpnBal.Text.Trim()))
            {
                opnbal = "0";
                // FQOH always starts equal to the opening balance. It is bound only by the master
                // insert and the stock insert. No update statement in this method writes FQOH, so
                // an existing row keeps its figure.
                FQOH = "0";
            }
            else
            {
                opnbal = txtOpnBal.Text.Trim();
                // For example, an entry of " 12 " gives opnbal "12" and FQOH "12".
                FQOH = opnbal;
            }

            // mrp, with its "0" default, is what the stock row and the rate row receive. The
            // master insert and update bind txtMRP directly. An empty MRP box therefore stores "0"
            // in those two tables and an empty string in APOS_Item_Master.
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                mrp = "0";
            }
            else
            {
                mrp = txtMRP.Text.Trim();
            }

            // secondrate goes to the master's Second_Rate column. The rate section later builds
            // rate1 from the same box with the same "0" rule, so the two agree within one save.
            if (string.IsNullOrEmpty(txtSecondRate.Text.Trim()))
            {
                secondrate = "0";
            }
            else
            {
                secondrate = txtSecondRate.Text.Trim();
            }
            // grate is the first selling rate. Each master branch recomputes it from txtRate with
            // this same rule, and the rate table binds it as Rate_F. When no master branch runs,
            // this early value is the one the rate section uses.
            if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                grate = txtRate.Text.Trim();
            }
            else
            {
                grate = "0";
            }

            // The checks run in a fixed order: code, code limit, description, group, category,
            // unit. Each stops at the first failure, shows a balloon on the control at fault and
            // moves focus there. None of them opens the connection.
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                // The title is set before Show so the balloon carries the heading. Every check
                // reuses the same tooltip object, so its title always matches the last failure
                // shown.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Item Code", txtICode);
                txtICode.Focus();
                return;
            }

            // Both the entered code and itemcode go through Convert.ToInt32, so a code with
            // letters in it, such as one carrying a prefix, throws a FormatException here. That
            // exception is not caught, because this line sits before the try block. For example,
            // with itemcode "25", an entry of 30 is refused while 25 or 12 passes, so existing
            // codes can be reopened for update.
            if (Convert.ToInt32(txtICode.Text.Trim()) > Convert.ToInt32(itemcode))
            {
                // Reached only when the typed code parsed as a number larger than the counter held
                // in itemcode.
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("You can't enter Item Code bigger than Current Code", txtICode);
                txtICode.Focus();
                // This return is outside the try block, so no finally runs. Nothing has been
                // opened yet, so nothing needs closing.
                return;
            }
            // The trimmed text is tested, so a description made only of spaces is refused. Every
            // later query compares and stores the trimmed value too, so leading or trailing spaces
            // never reach the database.
            if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Description", txtDescription);
                txtDescription.Focus();
                return;
            }


            // Only the combo's Text is tested, not SelectedIndex. If the combo's style allows
            // typing, a typed group name that is not in the list passes and is stored as typed.
            if (string.IsNullOrEmpty(cmbIGroup.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Group", cmbIGroup);
                cmbIGroup.Focus();
                return;
            }

            // Category is required because it is written to the master and stock rows. It is also
            // the lookup key when the discount applies by category.
            if (string.IsNullOrEmpty(cmbICategory.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Category", cmbICategory);
                cmbICategory.Focus();
                return;
            }

            // The unit is required on every path and is stored in both APOS_Item_Master and
            // APOS_PurchaseMaster.
            if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Unit of Measurement", cmbUOM);
                cmbUOM.Focus();
                return;
            }


            // This fallback relies on the empty-description check above running first, because
            // Substring(0, 1) throws on an empty string. For example, "Sugar" gives a short code
            // of "S". The saves below bind txtSCode directly, so this fallback value is held in
            // scode and is not written by them.
            if (string.IsNullOrEmpty(txtSCode.Text.Trim()))
            {
                // desc is the trimmed description, which the description check has already shown
                // to be non-empty.
                string desc = txtDescription.Text.Trim();
                // Only the first character is taken, with its case kept. For example, " bread"
                // trims to "bread" and gives "b".
                scode = desc.Substring(0, 1);
            }

            else
            {
                scode = txtSCode.Text.Trim();
            }


            // With no barcode entered, the item code itself becomes the barcode. For example, item
            // 1001 gets barcode 1001 and a print value of *1001*.
            if (string.IsNullOrEmpty(txtBARCode.Text.Trim()))
            {
                // The code has already passed Convert.ToInt32, so this copies the trimmed digits
                // exactly as typed. For example, "0042" passes the numeric check as 42, but the
                // barcode keeps "0042".
                barcode = txtICode.Text.Trim();
            }
            else
            {
                barcode = txtBARCode.Text.Trim();
            }
            // pcost defaults to "0" and is what the master rows, the stock insert and the rate
            // row's Pur_Cost receive.
            if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
            {
                pcost = "0";
            }
            else
            {
                pcost = txtPCost.Text.Trim();
            }

            // Every step in this block follows one pattern: build a command on the shared con,
            // open, execute, close. A new step has to keep that pattern, because
            // SqlConnection.Open throws if the connection was left open, and the handlers below
            // would report that as the fixed error.
            try
            {

                // con is a class field shared with the rest of the form. It has to be closed when
                // this method starts, or this Open throws and the save ends in the error message.
                con.Open();
                // rdr1 records whether this item code already exists for this outlet and firm.
                string cicode = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                // cmd is also a class field. Each step gives it a new SqlCommand instead of
                // clearing its parameters, so no parameter from an earlier query can carry over to
                // the next one.
                cmd = new SqlCommand(cicode, con);
                // AddWithValue with a string binds an nvarchar parameter, so codes are compared as
                // text. "0042" and "42" are different codes to these queries, even though both
                // pass the numeric check.
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                // The outlet is read from cmbPOS's text rather than a selected value, so the code
                // shown in the box is what scopes every master lookup.
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                // firm is a class field set elsewhere. Every master, stock and rate query filters
                // on it, while the discount queries further down do not.
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader codeReader = null;
                // ExecuteReader returns a reader positioned before the first row. Only HasRows is
                // needed, so no Read call follows.
                codeReader = cmd.ExecuteReader();
                // HasRows is read while the reader is still open. Closing the connection then
                // closes the reader, which has to happen before the next command reuses the same
                // connection.
                bool rdr1 = codeReader != null && codeReader.HasRows;
                con.Close();


                // Reopened for the second check. Closing the connection above also closed the
                // first reader, so the connection can take a new command.
                con.Open();
                // rdr2 starts false so the flag stays false when the reader is null, the case the
                // null test below covers.
                bool rdr2 = false;
                // rdr2 records whether this description already exists for this outlet and firm,
                // on any item code.
                string cdes = "select Description from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(cdes, con);
                // The description is compared as trimmed text. Whether the match ignores case
                // depends on the column's collation in the database, not on this code.
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader descReader = null;
                descReader = cmd.ExecuteReader();
                rdr2 = descReader != null && descReader.HasRows;
                con.Close();

                con.Open();
                // With rdr1 true, the pair (rdr2, desc1) separates three cases. (false, false) is
                // a rename under the same code. (true, true) is a re-save of the same row. (true,
                // false) means the description belongs to another code at this outlet.
                bool desc1 = false;
                // desc1 is true only when the code and the description sit on the same row. That
                // is the case where the user is editing an existing item rather than reusing
                // another item's description.
                string cicode3 = "select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(cicode3, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader codeDescReader = null;
                codeDescReader = cmd.ExecuteReader();
                desc1 = codeDescReader != null && codeDescReader.HasRows;
                con.Close();

                // poscode holds the trimmed outlet code for the location lookup, the inserts and
                // the rate rows. The master updates and existence checks read cmbPOS again, which
                // gives the same text unless the combo changes during the save.
                poscode = cmbPOS.Text.Trim();
                // This is the stock location used for APOS_PurchaseMaster. It is the first
                // location assigned to the outlet, and falls back to assignloc when the outlet has
                // no assignment. Only the first row is used if an outlet has several.
                string locquery = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                // da and ds are class fields and are replaced here, so anything they held before
                // is dropped.
                da = new SqlDataAdapter(locquery, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                ds = new DataSet();
                // The adapter opens and closes the connection itself here, because con is closed
                // at this point.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // ToString turns a NULL Location into an empty string. An assignment row with
                    // no location therefore gives defloc "" rather than the fallback.
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }


                //If we Already save with POS Code.if same pos code select agin for the item
                if (rdr1 == true)
                {
                    // Here both the code and the description exist at this outlet. The update only
                    // goes ahead when they belong to the same row (desc1). Otherwise the
                    // description belongs to another item and the save is refused at the message
                    // below.
                    if (rdr2 == true)
                    {
                        // The prompt appears before any write in this branch. With an OKCancel
                        // box, closing it with Escape or the window's close button returns Cancel,
                        // the same as the Cancel button.
                        DialogResult dialog = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        // Everything inside this if runs only after OK. Once it finishes, control
                        // passes the Cancel test below and goes on to the rate and discount
                        // writes, whichever inner case ran, including the one that only shows the
                        // description message.
                        if (dialog == DialogResult.OK)
                        {
                            // desc1 true means the typed code and description already sit together
                            // on this outlet's row, so the writes below refresh that row.
                            if (desc1 == true)
                            {
                                // The Active checkbox only changes the flag written, Y or N. The
                                // rest of the block matches the inactive branch.
                                if (chkActive.Checked == true)
                                {
                                    // poscode is read again from the same combo text, so it keeps
                                    // the value set after the location lookup.
                                    poscode = cmbPOS.Text.Trim();
                                    // grate is recomputed with the same empty-means-zero rule used
                                    // before the try block, so its value does not change.
                                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                                    {
                                        grate = txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        grate = "0";
                                    }

                                    // gsize and gcolor are cleared here, but only the
                                    // unassigned-row update in the new-code branch binds them. The
                                    // writes in this branch take cmbSize and cmbColor instead.
                                    gsize = "";
                                    gcolor = "";
                                    // active is the Active value for every master write in this
                                    // branch.
                                    active = "Y";
                                    // When no sales tax structure is chosen, this whole master
                                    // write is skipped without a message in this branch. Execution
                                    // still continues to the stock, rate and discount writes
                                    // below.
                                    if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                    {
                                        // gtax holds the sales tax structure code. In this branch
                                        // it becomes the Tax column of both the master row and the
                                        // stock insert.
                                        gtax = cmbSTCODE.Text.Trim();
                                        // Only Tax_Type is read, from the first matching row.
                                        string taxtype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(taxtype, con);
                                        // The tax type is looked up by the purchase tax code
                                        // (cmbPurcTax), while the Tax column receives cmbSTCODE.
                                        // When the code is not found, the tax type is stored as an
                                        // empty string.
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                        ds = new DataSet();
                                        // The connection is opened by hand before Fill, so Fill
                                        // uses it as it is and leaves it open. The Close that
                                        // follows is what releases it.
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        // Tables[0] is the table Fill just named
                                        // APOS_Tax_Structure, the only table in this new DataSet,
                                        // so both ways of indexing reach the same rows.
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            // ToString turns a NULL Tax_Type into an empty string,
                                            // the same value stored when no structure matches.
                                            TaxType = dr1["Tax_Type"].ToString();
                                        }
                                        else
                                        {
                                            TaxType = "";
                                        }
                                        // Existence is checked again just before writing, so the
                                        // choice between update and insert reflects the table at
                                        // this moment.
                                        con.Open();
                                        string item = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(item, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        SqlDataReader rdr4 = cmd.ExecuteReader();

                                        bool rdr3 = rdr4 != null && rdr4.HasRows;
                                        con.Close();
                                        // Normally true on a re-save, because rdr1 already found
                                        // this code at this outlet. The insert runs only if the
                                        // row disappeared between the two checks.
                                        if (rdr3 == true)
                                        {
                                            // The update parses both dates with SQL Server style
                                            // 103, which is dd/mm/yyyy. The picker text therefore
                                            // has to be in that form. The insert path instead
                                            // converts on the client with Convert.ToDateTime under
                                            // the current culture.
                                            string save = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print, EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Expire=@Expire,Size=@Size,Color=@Color,Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            cmd = new SqlCommand(save, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            // Description is rewritten with the text it was just
                                            // matched on, because desc1 required that pair to
                                            // exist already.
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            // TaxType is always set before this point on this
                                            // path, to the type found or to an empty string.
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            // Brand, like the other combos, is stored as its text.
                                            // An empty combo stores an empty string, not NULL.
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            // barcode was chosen before the try block: the box
                                            // text, or the item code when the box was empty.
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            // Asterisks wrap the barcode, which is the start and
                                            // stop character used by Code 39 barcode fonts. For
                                            // example, 1001 is stored as *1001*.
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            // The reorder and level boxes are sent as trimmed text
                                            // with no numeric check. An empty box sends an empty
                                            // string, and whether that is accepted depends on the
                                            // column type.
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            // Opening_Balance is rewritten, but QOH is not in this
                                            // statement. An existing row keeps its stock on hand
                                            // while its opening figure changes.
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", dateTimePicker1.Text);
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            // Rate holds grate, the same first selling rate later
                                            // written as Rate_F in the rate table.
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            // The WHERE parameters are added after the SET ones.
                                            // With named parameters the order of AddWithValue
                                            // calls does not matter, only that every name in the
                                            // text is bound.
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            // The connection opens only after every parameter is
                                            // bound and closes right after the single statement,
                                            // so it stays open for one command.
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else
                                        {

                                            // A new row starts QOH and FQOH at the opening balance
                                            // and Free_Qty at 0. For example, an opening balance
                                            // of 12 gives QOH 12 and FQOH 12.
                                            string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                            cmd = new SqlCommand(newsave, con);
                                            // The insert lists every column it fills. Any other
                                            // column in the table takes its default or NULL.
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            // No_Days is bound whether or not the perishable box
                                            // is ticked. An empty box sends an empty string.
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            // This throws if the picker text cannot be parsed in
                                            // the current culture. The general catch below then
                                            // reports it as RunTime Error 40044.
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            // The insert binds poscode while the update keys on
                                            // cmbPOS. Both hold the same trimmed text.
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            // Expiry_Date is parsed from the second picker with
                                            // Convert.ToDateTime even when expire is "N".
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            // Free_Qty is passed as the string "0", and the server
                                            // converts it to the column type.
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                        }
                                    }
                                }
                                else
                                {
                                    // This inactive branch repeats the active one line for line,
                                    // except for active. Any change to one copy has to be repeated
                                    // here, in the matching rename copies and in the new-code
                                    // copies.
                                    poscode = cmbPOS.Text.Trim();
                                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                                    {
                                        grate = txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        grate = "0";
                                    }

                                    gsize = "";
                                    gcolor = "";
                                    // An inactive item is still saved, with Active set to N. It is
                                    // not skipped.
                                    active = "N";
                                    // With no sales tax structure chosen, the master row is left
                                    // as it was here too. The stock write after this if still
                                    // runs.
                                    if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                    {
                                        gtax = cmbSTCODE.Text.Trim();
                                        string taxtype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(taxtype, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            TaxType = dr1["Tax_Type"].ToString();
                                        }
                                        else
                                        {
                                            TaxType = "";
                                        }
                                        con.Open();
                                        string item = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(item, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        SqlDataReader rdr4 = cmd.ExecuteReader();

                                        bool rdr3 = rdr4 != null && rdr4.HasRows;
                                        con.Close();
                                        if (rdr3 == true)
                                        {
                                            // The same update as the active branch. Active
                                            // receives "N", the only value that differs.
                                            string save = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Expire=@Expire,Size=@Size,Color=@Color,Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            cmd = new SqlCommand(save, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", dateTimePicker1.Text);
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else
                                        {

                                            // Runs only if the row disappeared after the first
                                            // check. The new row is created inactive.
                                            string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                            cmd = new SqlCommand(newsave, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                        }
                                    }
                                }
                                // The stock row is keyed by item, location and firm, not by
                                // outlet. Outlets that share a location therefore share one stock
                                // row.
                                con.Open();
                                // The stock row is looked up at defloc, the location found at the
                                // start of the try block.
                                string item1 = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(item1, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader rdr6 = cmd.ExecuteReader();

                                bool rdr7 = rdr6 != null && rdr6.HasRows;
                                con.Close();
                                if (rdr7 == true)
                                {
                                    // The update refreshes the descriptive and level fields but
                                    // never touches QOH, Opening_Balance or Expiry_Date. Stock on
                                    // hand survives a re-save.
                                    string query = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Category=@Category,Item_Group=@Item_Group, HSN=@HSN, UOM=@UOM ,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Expire=@Expire,Purchase_Cost=@Purchase_Cost,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,Disc_Type=@Disc_Type,IType=@IType,PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    // Unlike the insert, this binds the raw cost text, so an empty
                                    // cost field is written as an empty string rather than "0".
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", txtPCost.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    // mrp is the defaulted value here, so an empty MRP box stores
                                    // "0" in the stock row.
                                    cmd.Parameters.AddWithValue("@MRP", mrp);
                                    // Disc_Type takes cmbDiscount, a different combo from cmbDisc,
                                    // which drives the discount-table write near the end.
                                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                                    // IType is stored as the combo text, with no check that
                                    // anything was selected.
                                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // conv_photo runs after the other parameters are bound and
                                    // before the connection opens for the write that includes
                                    // PRDIMAGE.
                                    conv_photo();
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                else
                                {
                                    // A new stock row starts QOH, Opening_Balance and FQOH at the
                                    // opening balance, with Free_Qty "0". These are the same
                                    // starting figures as the master insert.
                                    string query = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,IType,PRDIMAGE,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Alias_Name,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@Disc_Type,@IType,@PRDIMAGE,@Location,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    // In this branch the stored description has color and size
                                    // joined on with hyphens. For example, "Shirt", "Red" and "M"
                                    // give "Shirt-Red-M".
                                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim() + "-" + color + "-" + size);
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    // In this branch, Tax holds gtax, the sales tax structure
                                    // code.
                                    cmd.Parameters.AddWithValue("@Tax", gtax);
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    // Expiry_Date is parsed on the client under the current
                                    // culture, as in the master insert.
                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", mrp);
                                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // @PRDIMAGE is the only parameter in this text that the method
                                    // does not bind itself, and conv_photo is the only call made
                                    // between binding and execution.
                                    conv_photo();
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else
                            {
                                // The code exists and so does the description, but on different
                                // rows. The description is taken by another item, so nothing is
                                // written for this save.
                                MessageBox.Show("Item Description already Exist");
                            }
                        }
                        // Cancel stops before the rate and discount writes. No further dialog is
                        // shown.
                        if (dialog == DialogResult.Cancel)
                        {
                            // This return is inside the try, so finally still closes con, and the
                            // final save prompt is never shown.
                            return;
                        }
                    }
                    else
                    {
                        // Here the code exists at this outlet but the description is new.
                        // Confirming renames the item under the same code.
                        DialogResult dialog = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        // The same prompt as in the branch above. Here OK always goes on to write,
                        // because no desc1 test can refuse it.
                        if (dialog == DialogResult.OK)
                        {
                            {
                                // The bare block opened just above has no condition, so this test
                                // is the first decision after OK.
                                if (chkActive.Checked == true)
                                {
                                    poscode = cmbPOS.Text.Trim();
                                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                                    {
                                        grate = txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        grate = "0";
                                    }

                                    gsize = "";
                                    gcolor = "";
                                    active = "Y";
                                    if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                    {
                                        gtax = cmbSTCODE.Text.Trim();
                                        string taxtype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(taxtype, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            TaxType = dr1["Tax_Type"].ToString();
                                        }
                                        else
                                        {
                                            TaxType = "";
                                        }
                                        con.Open();
                                        string item = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(item, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        SqlDataReader rdr4 = cmd.ExecuteReader();

                                        bool rdr3 = rdr4 != null && rdr4.HasRows;
                                        con.Close();
                                        // rdr1 already found the code at this outlet, so this is
                                        // normally true and the update renames the row in place.
                                        if (rdr3 == true)
                                        {
                                            // The new description replaces the old one only at
                                            // this outlet. Rows with the same code at other
                                            // outlets keep their own description, because the
                                            // WHERE clause includes POS_Code.
                                            string save = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            cmd = new SqlCommand(save, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", dateTimePicker1.Text);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else
                                        {

                                            string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                            cmd = new SqlCommand(newsave, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                        }
                                    }
                                    else
                                    {
                                        // Only the active path in this branch reports a missing
                                        // tax structure. The stock write below still runs
                                        // afterwards.
                                        MessageBox.Show("You can't Save Item Without Tax Structure");
                                    }
                                }
                                else
                                {
                                    // The inactive rename path. It repeats the active path above
                                    // with active set to "N".
                                    poscode = cmbPOS.Text.Trim();
                                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                                    {
                                        grate = txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        grate = "0";
                                    }

                                    gsize = "";
                                    gcolor = "";
                                    active = "N";
                                    if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                    {
                                        gtax = cmbSTCODE.Text.Trim();
                                        string taxtype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(taxtype, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            TaxType = dr1["Tax_Type"].ToString();
                                        }
                                        else
                                        {
                                            TaxType = "";
                                        }
                                        con.Open();
                                        string item = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(item, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        SqlDataReader rdr4 = cmd.ExecuteReader();

                                        bool rdr3 = rdr4 != null && rdr4.HasRows;
                                        con.Close();
                                        if (rdr3 == true)
                                        {
                                            string save = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            cmd = new SqlCommand(save, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", dateTimePicker1.Text);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else
                                        {

                                            string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                            cmd = new SqlCommand(newsave, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                        }
                                    }
                                }
                                // The stock row is written even when the master write above was
                                // skipped for lack of a tax structure.
                                con.Open();
                                // The same stock lookup as in the first branch, keyed on item,
                                // location and firm.
                                string item1 = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(item1, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader rdr6 = cmd.ExecuteReader();

                                bool rdr7 = rdr6 != null && rdr6.HasRows;
                                con.Close();
                                if (rdr7 == true)
                                {
                                    string query = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Category=@Category,Item_Group=@Item_Group,HSN=@HSN, UOM=@UOM ,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Expire=@Expire,Purchase_Cost=@Purchase_Cost,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,Disc_Type=@Disc_Type,IType=@IType,PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(query, con);
                                    // The stock row's Item_Description follows the renamed
                                    // description, because the update writes the box text.
                                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", txtPCost.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", mrp);
                                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    conv_photo();
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                                else
                                {
                                    string query = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,IType,PRDIMAGE,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Alias_Name,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@Disc_Type,@IType,@PRDIMAGE,@Location,@Firm)";
                                    cmd = new SqlCommand(query, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    // This insert stores the plain description, without the colour
                                    // and size suffix added by the stock insert in the first
                                    // branch.
                                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    // In this branch the stock row's Tax column takes the purchase
                                    // tax code. Other branches store gtax instead.
                                    cmd.Parameters.AddWithValue("@Tax", cmbPurcTax.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", mrp);
                                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    conv_photo();
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }


                        }
                        // Cancel returns from inside the try, which skips the rate writes, the
                        // discount writes and the final prompt.
                        if (dialog == DialogResult.Cancel)
                        {

                            return;
                        }

                    }
                }

                else
                {


                    // A new code cannot reuse a description that already exists at this outlet.
                    // The save stops here with no writes.
                    if (rdr2 == true)
                    {
                        // Reached when the code is new at this outlet but the description matches
                        // some row at this outlet, whatever its code.
                        MessageBox.Show("Description already exist Please Enter different one");

                        // This return also passes through finally. Nothing has been written yet in
                        // this call.
                        return;
                    }

                    else
                    {


                        // New-code branch. No confirmation is asked, and chkActive sets the Active
                        // flag as it does in the other branches.
                        if (chkActive.Checked == true)
                        {
                            poscode = cmbPOS.Text.Trim();
                            if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                            {
                                grate = txtRate.Text.Trim();
                            }
                            else
                            {
                                grate = "0";
                            }

                            gsize = "";
                            gcolor = "";
                            active = "Y";
                            // With no tax structure chosen, this branch writes no master row and
                            // shows no message.
                            if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                            {
                                gtax = cmbSTCODE.Text.Trim();
                                string taxtype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(taxtype, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();

                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    TaxType = dr1["Tax_Type"].ToString();
                                }
                                else
                                {
                                    TaxType = "";
                                }
                                con.Open();
                                // This check ignores the outlet. It asks whether the code exists
                                // anywhere in the firm, because the same code can be saved once
                                // per outlet.
                                string item = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                cmd = new SqlCommand(item, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader rdr4 = cmd.ExecuteReader();

                                bool rdr3 = rdr4 != null && rdr4.HasRows;
                                con.Close();
                                // True means the code is new at this outlet but exists elsewhere
                                // in the firm, either for another outlet or on a row with an empty
                                // outlet.
                                if (rdr3 == true)
                                {





                                    con.Open();
                                    // Only the first row returned is examined. When its POS_Code
                                    // is empty, that row is treated as unassigned and claimed for
                                    // this outlet by update. Any other value leads to a new row
                                    // for this outlet.
                                    string query3 = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                    cmd = new SqlCommand(query3, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    SqlDataReader rdr5 = cmd.ExecuteReader();
                                    // The query has no ORDER BY. When several outlets hold this
                                    // code, the server decides which row comes first.
                                    if (rdr5.Read())
                                    {
                                        // rdr5[0].ToString() turns a NULL POS_Code into "", so a
                                        // NULL outlet is handled the same as an empty one.
                                        string poscode1 = rdr5[0].ToString();
                                        // The connection is closed only inside this if. When Read
                                        // returns false, the connection stays open until the
                                        // finally block, so no write happens in that case.
                                        con.Close();
                                        if (poscode1 == "")
                                        {
                                            // This update sets POS_Code and matches on code and
                                            // firm only, so it rewrites every row with this code
                                            // in the firm.
                                            string save = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,POS_Code=@POS_Code,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and Firm=@Firm";
                                            cmd = new SqlCommand(save, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            // POS_Code is set to poscode, so after this update the
                                            // matching rows belong to the selected outlet.
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", dateTimePicker1.Text);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            // Size and color are blanked here through gsize and
                                            // gcolor. The insert paths store the combo values
                                            // instead.
                                            cmd.Parameters.AddWithValue("@Size", gsize);
                                            cmd.Parameters.AddWithValue("@Color", gcolor);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else
                                        {

                                            // A new row for this outlet, sharing its code with
                                            // rows at other outlets. Its stock and opening figures
                                            // start from this form's opening balance.
                                            string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                            cmd = new SqlCommand(newsave, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }

                                    }
                                }

                                else
                                {
                                    // The code is new to the whole firm, so the insert runs with
                                    // no further check.
                                    string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                    cmd = new SqlCommand(newsave, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                    cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                    cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                    cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                    cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                    cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                    cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                    cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                    cmd.Parameters.AddWithValue("@Active", active);
                                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                    cmd.Parameters.AddWithValue("@Tax", gtax);
                                    cmd.Parameters.AddWithValue("@Rate", grate);
                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                    cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                    cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                            }
                        }
                        else
                        {
                            // The inactive copy of the new-code branch. Apart from active = "N",
                            // its steps match the active copy.
                            poscode = cmbPOS.Text.Trim();
                            if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                            {
                                grate = txtRate.Text.Trim();
                            }
                            else
                            {
                                grate = "0";
                            }

                            gsize = "";
                            gcolor = "";
                            active = "N";
                            if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                            {
                                gtax = cmbSTCODE.Text.Trim();
                                string taxtype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(taxtype, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    TaxType = dr1["Tax_Type"].ToString();
                                }
                                else
                                {
                                    TaxType = "";
                                }
                                con.Open();
                                string item = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                cmd = new SqlCommand(item, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader rdr4 = cmd.ExecuteReader();

                                bool rdr3 = rdr4 != null && rdr4.HasRows;
                                con.Close();
                                if (rdr3 == true)
                                {
                                    con.Open();
                                    string query3 = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                    cmd = new SqlCommand(query3, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    SqlDataReader rdr5 = cmd.ExecuteReader();
                                    // As in the active copy, only the first row's outlet decides
                                    // between claiming that row and inserting a new one.
                                    if (rdr5.Read())
                                    {
                                        string poscode1 = rdr5[0].ToString();
                                        con.Close();
                                        if (poscode1 == "")
                                        {
                                            string save = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,POS_Code=@POS_Code,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and Firm=@Firm";
                                            cmd = new SqlCommand(save, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", dateTimePicker1.Text);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Size", gsize);
                                            cmd.Parameters.AddWithValue("@Color", gcolor);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else
                                        {

                                            string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                            cmd = new SqlCommand(newsave, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                            cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                            cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }

                                }
                                else
                                {
                                    // Same insert as the active path, with Active set to N. The
                                    // column order differs but the names line up, so the values
                                    // match.
                                    string newsave = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Effect_From,Active,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Effect_From,@Active,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Firm)";
                                    cmd = new SqlCommand(newsave, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                    cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                                    cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                                    cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                    cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                    cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                    cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                    cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                    cmd.Parameters.AddWithValue("@Active", active);
                                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                    cmd.Parameters.AddWithValue("@Tax", gtax);
                                    cmd.Parameters.AddWithValue("@Rate", grate);
                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                    cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                    cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                            }
                        }
                        // This stock write runs whether the item was active or not, and whether or
                        // not a tax structure was chosen.
                        con.Open();
                        // The same stock lookup used in the rename copies, keyed by item, location
                        // and firm.
                        string item1 = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(item1, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader rdr6 = cmd.ExecuteReader();

                        bool rdr7 = rdr6 != null && rdr6.HasRows;
                        con.Close();
                        if (rdr7 == true)
                        {
                            string query = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Category=@Category,Item_Group=@Item_Group, HSN=@HSN, UOM=@UOM ,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Expire=@Expire,Purchase_Cost=@Purchase_Cost,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,Disc_Type=@Disc_Type,IType=@IType,PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                            cmd.Parameters.AddWithValue("@Expire", expire);
                            cmd.Parameters.AddWithValue("@Purchase_Cost", txtPCost.Text.Trim());
                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                            cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            conv_photo();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        else
                        {
                            string query = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Disc_Type,IType,PRDIMAGE,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Alias_Name,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@Disc_Type,@IType,@PRDIMAGE,@Location,@Firm)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                            // Tax here takes the purchase tax code from cmbPurcTax.
                            cmd.Parameters.AddWithValue("@Tax", cmbPurcTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                            cmd.Parameters.AddWithValue("@Expire", expire);
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", mrp);
                            cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                            cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            conv_photo();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                }
                // rate1 and rate2 are the second and third selling rates, each defaulting to "0"
                // when left empty.
                if (string.IsNullOrEmpty(txtSecondRate.Text.Trim()))
                {
                    rate1 = "0";
                }
                else
                {
                    rate1 = txtSecondRate.Text.Trim();
                }
                // rate2 comes from the third rate box and has no column in the master row. It is
                // stored only as Rate_T.
                if (string.IsNullOrEmpty(txtThirdRate.Text.Trim()))
                {
                    rate2 = "0";
                }
                else
                {
                    rate2 = txtThirdRate.Text.Trim();
                }
                // The location lookup is repeated with the same outlet, so defloc comes out the
                // same as above unless the assignment changed in between.
                poscode = cmbPOS.Text.Trim();
                string locquery1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(locquery1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                ds = new DataSet();
                // On the usual path con is closed here, so Fill opens and closes it itself.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // When savemrp is "True", one rate row is kept per item, outlet, location and
                // firm, and its MRP is overwritten. Otherwise MRP is part of the key, so each MRP
                // keeps its own rate row. For example, saving MRP 50 and then 55 gives two rows.
                if (savemrp == "True")
                {
                    // savemrp is a class field compared with the exact string "True". Any other
                    // text, including "true" in lower case, takes the MRP-keyed path below.
                    con.Open();
                    string emrpyes = "select MRP from APOS_TempRate where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(emrpyes, con);
                    cmd.Parameters.AddWithValue("@POS_code", poscode);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader emrpyesb = cmd.ExecuteReader();

                    bool db = emrpyesb != null && emrpyesb.HasRows;
                    con.Close();
                    if (db == true)
                    {
                        // Updating the rate row leaves Opn_Bal, QOH and Free_Qty as they were.
                        string save = "update APOS_TempRate set Rate_F=@Rate_F , Rate_S=@Rate_S, Rate_T=@Rate_T,Pur_Cost=@Pur_Cost, Item_Description=@Item_Description,MRP=@MRP where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(save, con);
                        // Rate_F takes grate, Rate_S the second rate and Rate_T the third.
                        cmd.Parameters.AddWithValue("@Rate_F", grate);
                        cmd.Parameters.AddWithValue("@Rate_S", rate1);
                        cmd.Parameters.AddWithValue("@Rate_T", rate2);
                        cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        // MRP is overwritten in this mode. After saving MRP 50 and then 55, the
                        // single row shows 55.
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // A new rate row starts Opn_Bal and QOH at the opening balance and
                        // Free_Qty at "0".
                        string newrate = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(newrate, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@Rate_F", grate);
                        cmd.Parameters.AddWithValue("@Rate_S", rate1);
                        cmd.Parameters.AddWithValue("@Rate_T", rate2);
                        cmd.Parameters.AddWithValue("@Opn_Bal", opnbal);
                        cmd.Parameters.AddWithValue("@QOH", opnbal);
                        cmd.Parameters.AddWithValue("@Free_Qty", "0");
                        // The rate row's Expiry_Date takes the first picker, the one the master
                        // saves as Effect_From.
                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }

                }
                else
                {

                    con.Open();
                    string emrpyes = "select MRP from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(emrpyes, con);
                    // mrp is the defaulted value, so an empty MRP box matches or creates the row
                    // whose MRP is "0".
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@POS_code", poscode);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader emrpyesb = cmd.ExecuteReader();

                    bool db = emrpyesb != null && emrpyesb.HasRows;
                    con.Close();
                    if (db == true)
                    {
                        // MRP appears only in the WHERE clause here, because rows are matched on
                        // it rather than changed.
                        string save = "update APOS_TempRate set Rate_F=@Rate_F , Rate_S=@Rate_S, Rate_T=@Rate_T,Pur_Cost=@Pur_Cost, Item_Description=@Item_Description where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(save, con);
                        cmd.Parameters.AddWithValue("@Rate_F", grate);
                        cmd.Parameters.AddWithValue("@Rate_S", rate1);
                        cmd.Parameters.AddWithValue("@Rate_T", rate2);
                        cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // A new row is added for each MRP not yet seen for this item, outlet,
                        // location and firm.
                        string newrate = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(newrate, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@Rate_F", grate);
                        cmd.Parameters.AddWithValue("@Rate_S", rate1);
                        cmd.Parameters.AddWithValue("@Rate_T", rate2);
                        cmd.Parameters.AddWithValue("@Opn_Bal", opnbal);
                        cmd.Parameters.AddWithValue("@QOH", opnbal);
                        cmd.Parameters.AddWithValue("@Free_Qty", "0");
                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }
                }

                // A discount is written only when a discount code is chosen. An empty discount
                // amount is stored as "0".
                if (!string.IsNullOrEmpty(cmbDisc.Text.Trim()))
                {

                    // An empty or spaces-only amount becomes "0". Any other text is passed on
                    // unparsed.
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        ddisc = "0";
                    }
                    else
                    {
                        ddisc = txtDisc.Text.Trim();
                    }

                    // dappon decides which key the discount row is stored under. "Item" uses the
                    // item code, "Category" the category name and "Group" the group name. Any
                    // other value writes nothing. The row is matched on Code alone, not on outlet
                    // or firm.
                    if (dappon == "Item")
                    {

                        // dappon is compared with exact strings, so the case has to match for any
                        // block to run.
                        con.Open();
                        string select = "select Code from APOS_Discount_Master where Code=@Code";
                        cmd = new SqlCommand(select, con);
                        // With dappon "Item", the item code is the discount key.
                        cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        SqlDataReader brd = cmd.ExecuteReader();

                        bool brd1 = brd != null && brd.HasRows;
                        con.Close();
                        // An existing row with this code has every discount column overwritten,
                        // including its outlet, which comes from dpos rather than cmbPOS.
                        if (brd1 == true)
                        {
                            string save11 = "update APOS_Discount_Master set POS_Code=@POS_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On,Discount_Code=@Discount_Code where Code=@Code";

                            cmd = new SqlCommand(save11, con);
                            // The other discount fields (dpos, ddesc, dtype and so on) come from
                            // class fields set elsewhere. Only the amount and the code come from
                            // this form.
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddisc);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string save00 = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Code)";
                            cmd = new SqlCommand(save00, con);
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddisc);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    // The three dappon tests are separate ifs, not else-if. dappon can equal only
                    // one of the strings, so at most one block runs.
                    if (dappon == "Category")
                    {
                        con.Open();
                        string select = "select Code from APOS_Discount_Master where Code=@Code";
                        cmd = new SqlCommand(select, con);
                        // The category name, not the item code, is the key used to find an
                        // existing row.
                        cmd.Parameters.AddWithValue("@Code", cmbICategory.Text.Trim());
                        SqlDataReader brd = cmd.ExecuteReader();

                        bool brd1 = brd != null && brd.HasRows;
                        con.Close();
                        // An existing category row is updated in place, so each save with this
                        // category rewrites that one row.
                        if (brd1 == true)
                        {

                            string save11 = "update APOS_Discount_Master set POS_Code=@POS_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On,Discount_Code=@Discount_Code where Code=@Code";

                            cmd = new SqlCommand(save11, con);
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddisc);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Code", cmbICategory.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string save00 = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Code)";
                            cmd = new SqlCommand(save00, con);
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddisc);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            // The new row stores the item code as Code, while the lookup above
                            // searches by category name.
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    if (dappon == "Group")
                    {
                        con.Open();
                        string select = "select Code from APOS_Discount_Master where Code=@Code";
                        cmd = new SqlCommand(select, con);
                        // The group name is the key used to find an existing row here.
                        cmd.Parameters.AddWithValue("@Code", cmbIGroup.Text.Trim());
                        SqlDataReader brd = cmd.ExecuteReader();

                        bool brd1 = brd != null && brd.HasRows;
                        con.Close();
                        if (brd1 == true)
                        {

                            string save11 = "update APOS_Discount_Master set POS_Code=@POS_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On,Discount_Code=@Discount_Code where Code=@Code";

                            cmd = new SqlCommand(save11, con);
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddisc);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Code", cmbIGroup.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string save00 = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Code)";
                            cmd = new SqlCommand(save00, con);
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", ddesc);
                            cmd.Parameters.AddWithValue("@Type", dtype);
                            cmd.Parameters.AddWithValue("@Discount_Type", ddisctype);
                            cmd.Parameters.AddWithValue("@DiscRange_From", drangefrm);
                            cmd.Parameters.AddWithValue("@DiscRange_To", dtofrm);
                            cmd.Parameters.AddWithValue("@From_Date", dfrmdate);
                            cmd.Parameters.AddWithValue("@To_Date", dtodate);
                            cmd.Parameters.AddWithValue("@From_Time", dfrmtime);
                            cmd.Parameters.AddWithValue("@To_Time", dtotime);
                            cmd.Parameters.AddWithValue("@Discount", ddisc);
                            cmd.Parameters.AddWithValue("@Discount_Flag", ddiscflag);
                            cmd.Parameters.AddWithValue("@Discount_Status", dstatus);
                            cmd.Parameters.AddWithValue("@Days", ddays);
                            cmd.Parameters.AddWithValue("@Applicable_On", dappon);
                            // The new row stores the item code as Code, while the lookup above
                            // searches by group name.
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                    }


                }

                // OK keeps every field so the same item can be saved for another outlet. Only
                // focus moves to the outlet box. Cancel clears the form and moves to the next
                // code.
                DialogResult dialog1 = MessageBox.Show("ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS", "SAVE RECORD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // Cancel resets the form for a new item. OK is tested separately below and only
                // moves focus.
                if (dialog1 == DialogResult.Cancel)
                {
                    txtDescription.Text = "";
                    txtSCode.Text = "";
                    cmbIGroup.Text = "";
                    // SelectedIndex -1 clears the unit combo's selection, not just its text.
                    cmbUOM.SelectedIndex = -1;
                    txtAName.Text = "";
                    cmbICategory.Text = "";
                    cmbBrand.Text = "";
                    txtBARCode.Text = "";
                    txtEANCode.Text = "";
                    txtPCost.Text = "";
                    txtOpnBal.Text = "";
                    txtMRP.Text = "";
                    cmbPurcTax.SelectedIndex = -1;
                    txtRQty.Text = "";
                    txtRate.Text = "";
                    // Active, the rate boxes and the check flags are cleared, so the next entry
                    // starts inactive unless the box is ticked again.
                    chkActive.Checked = false;
                    txtHSN.Text = "";
                    txtMinLevel.Text = "";
                    txtRLevel.Text = "";
                    txtMaxLevel.Text = "";
                    txtSecondRate.Text = "";
                    txtThirdRate.Text = "";
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    chkPOSBalance.Checked = false;
                    PRODUCTPIC.Image = null;
                    // Size and colour are cleared. chkCItem, chkPItem, cmbType, txtNDays,
                    // cmbSTCODE, cmbDisc, txtDisc, cmbDiscount, cmbITYPE, cmbPOS and both date
                    // pickers are not reset here, so their values carry into the next entry.
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    // The expire checkbox goes back to its configured default (sexpire) rather
                    // than to unchecked.
                    if (sexpire == "True")
                    {
                        chkExpire.Checked = true;
                    }
                    else
                    {
                        chkExpire.Checked = false;
                    }
                    // Focus returns to the code box before the grid reload and the next-code logic
                    // fill it.
                    txtICode.Focus();
                    // Codes are sorted by their letter prefix and then by the number after it, so
                    // A2 comes before A10. A code with no digit, or with text after its digits,
                    // takes no number and follows in code order.
                    string strSql = "select Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from APOS_Item_Master where Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code";
                    // con is closed at this point, so Fill opens and closes it itself.
                    da = new SqlDataAdapter(strSql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The grid is bound to a new DataTable holding every item of the firm,
                    // including the one just saved.
                    dataGridView1.DataSource = dt;
                    // ClearSelection leaves no row highlighted after the new binding.
                    dataGridView1.ClearSelection();
                    ALIASBIND();
                    // Resets the first three columns of every row in the second grid, with column
                    // 3 holding a checkbox.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        dataGridView2[1, i].Value = "";
                        dataGridView2[2, i].Value = "";
                        dataGridView2[3, i].Value = false;
                    }
                    // Convert.ToInt32 here throws for a code with a prefix. The exception lands in
                    // the general catch after the save has already been committed.
                    if (Convert.ToInt32(txtICode.Text.Trim()) <= 100)
                    {
                        // The code box was not cleared above, so the saved code picks this branch.
                        // Codes of 100 or less only read the numbering settings and show the
                        // stored counter, without advancing it.
                        string query6 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                        da = new SqlDataAdapter(query6, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Transaction_Type");
                        con.Close();
                        // When no settings row exists, no and refno keep the values they already
                        // held, and the test below uses those.
                        if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                            // Ref_Auto is read as text and converted. A NULL gives "",
                            // Convert.ToInt32 throws, and the general handler reports it.
                            no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                            refno = dr["Prefix"].ToString();
                        }
                        // Ref_Auto equal to 1 turns on automatic numbering. Otherwise the entered
                        // code stays in the box.
                        if (no == 1)
                        {
                            // MAX over the matching rows returns a single value, which is NULL
                            // when none exist. NULL reads back as an empty string, which raises
                            // the prompt to define a reference number.
                            string query1 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            cmd = new SqlCommand(query1, con);
                            con.Open();
                            SqlDataReader rdr = cmd.ExecuteReader();
                            if (rdr.Read())
                            {
                                string RefCode1 = rdr[0].ToString();
                                if (RefCode1 == "")
                                {
                                    // In that case the code box keeps the code that was just
                                    // saved.
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    itemcode = RefCode1;
                                    if (refno == "")
                                    {
                                        // With no prefix, the box shows the bare counter, for
                                        // example "0100".
                                        txtICode.Text = RefCode1;
                                    }
                                    else
                                    {
                                        // The displayed code is the prefix followed by the
                                        // counter. itemcode keeps only the counter, which is what
                                        // the numeric comparisons above rely on.
                                        txtICode.Text = refno + RefCode1;
                                    }



                                }
                            }
                            // Closing the connection also closes the reader.
                            con.Close();
                        }
                        else
                        {
                            // This only trims the box and leaves the manual code in place.
                            txtICode.Text = txtICode.Text.Trim();
                        }
                    }
                    else if (Convert.ToInt32(txtICode.Text.Trim()) < Convert.ToInt32(itemcode))
                    {
                        // Reached when the saved code is above 100 but below the current counter.
                        // The counter is shown again, unchanged.
                        string query6 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                        da = new SqlDataAdapter(query6, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Transaction_Type");
                        con.Close();
                        if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                            no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                            refno = dr["Prefix"].ToString();
                        }
                        if (no == 1)
                        {
                            string query1 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            cmd = new SqlCommand(query1, con);
                            con.Open();
                            SqlDataReader rdr = cmd.ExecuteReader();
                            if (rdr.Read())
                            {
                                string RefCode1 = rdr[0].ToString();
                                if (RefCode1 == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    itemcode = RefCode1;
                                    if (refno == "")
                                    {
                                        txtICode.Text = RefCode1;
                                    }
                                    else
                                    {
                                        txtICode.Text = refno + RefCode1;
                                    }



                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            txtICode.Text = txtICode.Text.Trim();
                        }
                    }
                    else
                    {
                        // Only this path advances the counter, when the saved code is at or above
                        // the current one.
                        if (no == 1)
                        {
                            // The increment keeps the digit width of the current number. For
                            // example, "0099" becomes "0100". Once the width is exceeded the
                            // result just grows, so "999" becomes "1000".
                            string numeric = System.Text.RegularExpressions.Regex.Match(itemcode, @"\d+").Value;
                            // length is the digit count of that run, for example 3 for "150".
                            string length = numeric.Length.ToString();
                            char pad = '0';
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            // The builder ends up holding one "0" per digit, such as "000" for
                            // "150", which then serves as a zero-padding format string.
                            sb.Append(pad, Convert.ToInt32(length));
                            // For example, "150" gives the format "000" and 151 prints as "151".
                            // If itemcode holds no digits, the match is empty, Convert.ToInt32
                            // throws, and the general handler reports it after every earlier write
                            // has committed.
                            string newcode = (Convert.ToInt32(numeric) + 1).ToString(sb.ToString());
                            // The firm name is built into the SQL text with single quotes doubled,
                            // so a name such as O'Neil stays inside the string literal.
                            string insert2 = "update APOS_Transaction_Type set Reference_No='" + newcode + "' where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            // The new counter is placed in the SQL text inside quotes.
                            cmd = new SqlCommand(insert2, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // After the counter is written, prefix and mode are read again and the
                            // box shows the new code.
                            string query6 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            da = new SqlDataAdapter(query6, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                                refno = dr["Prefix"].ToString();
                            }
                            // no is read again, so a settings change made between the two reads
                            // decides whether the box is refilled.
                            if (no == 1)
                            {
                                string query1 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                                cmd = new SqlCommand(query1, con);
                                con.Open();
                                SqlDataReader rdr = cmd.ExecuteReader();
                                if (rdr.Read())
                                {
                                    string RefCode1 = rdr[0].ToString();
                                    if (RefCode1 == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        // itemcode now holds the advanced counter, which the next
                                        // save's upper-limit check compares against.
                                        itemcode = RefCode1;
                                        if (refno == "")
                                        {
                                            txtICode.Text = RefCode1;
                                        }
                                        else
                                        {
                                            txtICode.Text = refno + RefCode1;
                                        }



                                    }
                                }
                                con.Close();
                            }
                            else
                            {
                                txtICode.Text = txtICode.Text.Trim();
                            }
                        }

                        else
                        {
                            // With manual numbering, the box is emptied for the user to type the
                            // next code.
                            txtICode.Text = "";
                        }
                    }
                    // Places the caret after any prefix so typing continues the code.
                    txtICode.SelectionStart = txtICode.Text.Length;

                }
                // OK leaves every field filled. The outlet has to change before saving again,
                // because the same code at the same outlet leads to the update prompt.
                if (dialog1 == DialogResult.OK)
                {

                    cmbPOS.Focus();
                }

                // Explicit return at the end of a successful save. The finally block still closes
                // the connection.
                return;
            }
            catch (SqlException th)
            {
                // Both handlers discard the exception detail and show the same fixed message.
                // Writes that finished before the failure are not rolled back.
                th.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception th)
            {
                // SqlException has to be caught before Exception. The reverse order does not
                // compile, because the general clause would already catch every exception.
                th.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the returns, so the shared connection is never
                // left open for the next call.
                con.Close();
            }
        }
    }
}
