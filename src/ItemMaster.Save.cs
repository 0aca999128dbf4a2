/*
 * Saves the item on the form into the database for the POS chosen in cmbPOS, one POS per click. It
 * first turns the check boxes and text boxes into Y/N flags and default text values held in form
 * fields. Next it checks the required fields and runs three lookups on APOS_Item_Master, which
 * choose between updating, refusing and creating. After the item-master write it works out the POS
 * location and writes APOS_PurchaseMaster, then APOS_TempRate and, when a discount code is chosen,
 * APOS_Discount_Master. Every statement shares the form's con, cmd, da and ds fields, and con is
 * opened and closed around each step. At the success prompt, Cancel resets the form, reloads the
 * lists and the grid and works out the next item code from APOS_Transaction_Type, while OK keeps
 * every field so the item can be saved for another POS.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Saves the item on the form for the POS chosen in cmbPOS. It validates the fields, writes
        /// APOS_Item_Master, then APOS_PurchaseMaster for that POS's location, then APOS_TempRate
        /// and any discount. It finally either keeps the form for another POS, or resets it and
        /// moves the item code on.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // mall is compared as text. Only the exact value "False" takes this path; any other
            // value, null included, goes on to the save.
            if (mall == "False")
            {
                // MandatoryAll is the only work this click does on this path. The return comes
                // straight after it, so none of the flag and default fields set below is
                // refreshed, no validation tooltip appears and no statement reaches the database.
                // Whatever state those form fields held from an earlier save stays as it was.
                MandatoryAll();
                return; // Ensure no further actions on save logic are processed.
            }

            // The flags are stored as "Y" or "N" text. chk1 to chk5 feed Qty_SubItem, POS_Balance,
            // Open_Rate, Combo_Item and Pershiable_Item, column names as they stand.
            if (chkQSItem.Checked == true) // Qty in Sub item
            {
                // chk1 is not declared in this method, so it belongs to the form and keeps the
                // letter set here after the click ends. Both arms of this if assign it, so the
                // item-master update and insert never read a value left over from an earlier save.
                // Each of them sends it as Qty_SubItem.
                chk1 = "Y";
            }
            else
            {
                // An unticked box gives N. Every item-master update and insert sends this flag, so
                // saving an existing item with the box clear turns a stored Y back into N for this
                // POS instead of leaving it alone.
                chk1 = "N";
            }

            // For a WinForms CheckBox, Checked is true both in the Checked state and in the
            // Indeterminate state. A three-state box left in the middle state would therefore
            // store Y here. The same holds for every flag box this method reads, including
            // chkExpire and chkActive.
            if (chkPOSBalance.Checked == true) // Update POS Balance
            {
                chk2 = "Y";
            }
            else
            {
                chk2 = "N";
            }

            // chk3 becomes Open_Rate. Like the other flags, it is written by the updates as well
            // as the inserts. The stored value therefore follows the box as it stood at the last
            // save for that POS, and a cleared box really does reset the column.
            if (chkORate.Checked == true) // Variable Rate
            {
                chk3 = "Y";
            }
            else
            {
                chk3 = "N";
            }

            // chk4 becomes Combo_Item. Combo_Type comes from cmbType separately from this box, so
            // an item saved with chk4 as N still stores F or O as its combo type, and the two
            // columns can disagree only in that way.
            if (chkCItem.Checked == true) // Combo Item
            {
                chk4 = "Y";
            }
            else
            {
                chk4 = "N";
            }

            // chk5 becomes Pershiable_Item. The day count that goes with it, No_Days, is sent from
            // txtNDays as typed, whatever this flag says. Clearing this box therefore does not
            // clear the stored number of days.
            if (chkPItem.Checked == true) // Perishable Item
            {
                chk5 = "Y";
            }
            else
            {
                chk5 = "N";
            }

            // Only index 0 gives "F". Any other index, including -1 when nothing is selected,
            // stores "O".
            if (cmbType.SelectedIndex == 0)
            {
                // Index 0 means the first entry in the cmbType list, whatever text that entry
                // shows. Reordering the list items changes which choice stores F. The order of the
                // list and this test therefore have to change together.
                cmb1 = "F"; // combo type fixed
            }
            else
            {
                cmb1 = "O"; //combo type optional
            }

            // expire is written to the item master and to the purchase master, and the
            // purchase-master update also rewrites it for existing rows.
            if (chkExpire.Checked == true)
            {
                expire = "Y";
            }
            else
            {
                // APOS_PurchaseMaster is keyed by item, location and firm. The Expire value that
                // this save writes there therefore replaces the value saved through any other POS
                // assigned to the same location, and the last save for that location wins.
                expire = "N";
            }

            // An empty opening balance is stored as "0", and FQOH always equals opnbal. QOH, FQOH
            // and Free_Qty are written only when a row is inserted. Item-master updates rewrite
            // Opening_Balance and nothing else about stock.
            if (string.IsNullOrEmpty(txtOpnBal.Text.Trim()))
            {
                opnbal = "0";
                FQOH = "0";
            }
            else
            {
                // Only the spaces around the text are removed; nothing checks that it is a number.
                // An entry such as 12a is sent as it stands to Opening_Balance, QOH and FQOH.
                // Whether SQL Server accepts it then depends on the type of those columns, and a
                // rejected value ends the save in the catch with the earlier writes kept.
                opnbal = txtOpnBal.Text.Trim();
                // FQOH is copied from the same trimmed text. For an opening balance of 40, opnbal
                // and FQOH both hold "40", and every insert below stores 40 in QOH and in FQOH
                // alike.
                FQOH = opnbal;
            }

            // secondrate feeds Second_Rate in the item master. rate1 further down reads the same
            // box again for APOS_TempRate.
            if (string.IsNullOrEmpty(txtSecondRate.Text.Trim()))
            {
                // A blank second-rate box stores "0" in Second_Rate, so the column is never
                // written as empty text from this method.
                secondrate = "0";
            }
            else
            {
                secondrate = txtSecondRate.Text.Trim();
            }

            if (string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                // grate starts at "0" when the rate box is blank. The item-master blocks assign it
                // again from the same box, so a blank rate box gives "0" for Rate in the item
                // master and for Rate_F in the rate table.
                grate = "0";
            }
            else
            {
                // When txtRate has text, the rate is taken from column 1 of row 0 in
                // dataGridView2, not from txtRate itself. The grid must then have a row 0 whose
                // cell holds a value. This runs before the try block, so an exception here is not
                // handled by the catch blocks at the end of this method. Every item-master block
                // below sets grate again from txtRate or "0". The grid value therefore reaches
                // APOS_TempRate only when the save stops at the "ITEM DESCRIPTION ALREADY EXIST"
                // message.
                grate = dataGridView2[1, 0].Value.ToString();
            }

            // An empty MRP becomes "0" only where mrp is used, which is the APOS_TempRate writes.
            // The master tables receive txtMRP's text as typed.
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                mrp = "0";
            }
            else
            {
                // An MRP typed as " 120 " becomes "120" here. The master writes trim the same box
                // themselves, so they receive the same text. Only an empty box differs: it reaches
                // the masters as empty text, while the rate table gets "0".
                mrp = txtMRP.Text.Trim();
            }

            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(@"['^a-zA-Z0-9\s]");

            #region Validation
            // The checks run in form order and stop at the first empty field, so only one tooltip
            // shows at a time. Nothing has touched the database at this point.
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {

                tooltip.ToolTipTitle = "Empty";
                // tooltip is a ToolTip kept by the form and shared by every check. Setting
                // ToolTipTitle before Show gives the balloon the title Empty, and Show anchors the
                // message to the control whose value is missing.
                tooltip.Show("Please Enter Item Code", txtICode);
                // Focus moves the cursor into the failing box. The return that follows leaves
                // every other field as typed, so the user only has to fill the gap and press Save
                // again.
                txtICode.Focus();
                return;

            }
            // The text is trimmed before the test, so a description made only of spaces counts as
            // empty. The description feeds the duplicate-description lookup further down as well
            // as the short-code step.
            if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {

                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Description", txtDescription);
                txtDescription.Focus();
                return;

            }

            // The combo's Text is tested, not SelectedIndex. A group typed in by hand that is not
            // in the list therefore passes and is later stored exactly as typed. The category and
            // unit checks below work the same way.
            if (string.IsNullOrEmpty(cmbIGroup.Text.Trim()))
            {

                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Group", cmbIGroup);
                cmbIGroup.Focus();
                return;

            }
            if (string.IsNullOrEmpty(cmbICategory.Text.Trim()))
            {

                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Category", cmbICategory);
                cmbICategory.Focus();
                return;

            }
            // The unit of measurement is the last required field. Every other value read after
            // this point, such as cost, barcode, levels or rates, is optional and either gets a
            // default or is sent as typed.
            if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
            {

                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Unit of Measurement", cmbUOM);
                cmbUOM.Focus();
                return;

            }

            #endregion

            if (string.IsNullOrEmpty(txtSCode.Text.Trim()))
            {
                string desc = txtDescription.Text.Trim();
                // This must stay after the description check, because Substring(0, 1) throws on an
                // empty string. A description "Sugar" gives short code "S".
                scode = desc.Substring(0, 1);
            }
            else
            {
                scode = txtSCode.Text.Trim();
            }

            // With no barcode entered, the item code is used as the barcode, so item 1001 gets
            // BarCode "1001".
            if (string.IsNullOrEmpty(txtBARCode.Text.Trim()))
            {
                barcode = txtICode.Text.Trim();
            }
            else
            {
                // A typed barcode takes the place of the item code in BarCode. BarCode_Print is
                // built from the same text in every statement, so the two columns agree in each
                // table this method writes.
                barcode = txtBARCode.Text.Trim();
            }
            // An empty cost is sent as "0" wherever pcost is used.
            if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
            {
                pcost = "0";
            }
            else
            {
                // pcost feeds Purchase_Cost in the item master and in the purchase-master inserts,
                // and Pur_Cost in APOS_TempRate. A cost typed as " 8.75 " is therefore stored as
                // "8.75" in those rows.
                pcost = txtPCost.Text.Trim();
            }

            // Every statement below shares con and opens and closes it around each step. No
            // transaction wraps them, so a failure partway leaves the writes already made in
            // place. A SqlConnection serves one open reader at a time, so each Close must come
            // before the next ExecuteReader. Closing con also closes the reader still open on it.
            try
            {
                // Determine if Item Code already exists or not
                con.Open();
                // All three duplicate lookups filter by POS_Code and Firm. A code already saved
                // under another POS, or under another firm, counts as new here, and the new-code
                // path further down handles it by claiming a row that has no POS or by adding one
                // for this POS.
                string dup = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                // cmd is a form field reused for every statement. Each new SqlCommand replaces the
                // previous one, so parameters never carry over, and every statement must add all
                // of its own parameters before it runs.
                cmd = new SqlCommand(dup, con);
                // AddWithValue with a string value sends an nvarchar parameter. Because every
                // statement trims the box the same way, "1001 " and "1001" match the same stored
                // code.
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                // firm is set outside this method. Every item-master and purchase-master statement
                // here filters or stores by it, so the rows of other firms are neither matched nor
                // changed by these lookups and updates.
                cmd.Parameters.AddWithValue("@Firm", firm);

                SqlDataReader sdrItemNew = null;
                // Only HasRows is read. The reader is released when con closes on the next line.
                sdrItemNew = cmd.ExecuteReader();
                // True when the code is already stored for this POS and firm.
                bool exists = sdrItemNew.HasRows;
                con.Close();

                // Determine if Item Description already exists or not
                con.Open();
                bool ItemDescExs = false;
                // The description is compared as exact text after trimming. Whether Sugar and
                // sugar count as the same depends on the collation of the Description column in
                // SQL Server, not on this code.
                string dupDesc = "select Description from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(dupDesc, con);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);

                SqlDataReader sdrItemDesc = null;
                sdrItemDesc = cmd.ExecuteReader();
                // True when the description is already used in this POS and firm, on this code or
                // another one.
                ItemDescExs = sdrItemDesc.HasRows;
                // SqlConnection.Open throws when the connection is already open. Each lookup
                // therefore closes con before the next one opens it, and every later step in the
                // method keeps the same open, run, close order.
                con.Close();

                // Is Item Code and Item Description combination already exists
                con.Open();
                bool ItemCodeDescExs = false;
                string dupCodeDesc = "select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(dupCodeDesc, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);

                SqlDataReader sdrItemCodeDesc = null;
                sdrItemCodeDesc = cmd.ExecuteReader();
                // True only when this exact code and description pair exists, meaning the
                // description belongs to this code.
                ItemCodeDescExs = sdrItemCodeDesc.HasRows;
                con.Close();



                // poscode is a form field. It is set again from the same combo before each master
                // write and before the rate table, so every row written by one save carries the
                // POS chosen at the click.
                poscode = cmbPOS.Text.Trim();
                string locquery = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                // Fill opens con itself when it is closed and closes it again, so this lookup
                // needs no explicit Open.
                da = new SqlDataAdapter(locquery, con);
                // The trimmed combo text is the POS key here, the same text the item master stores
                // in POS_Code.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                ds = new DataSet();
                da.Fill(ds);
                // A POS with no APOS_LocationAssign row falls back to assignloc. If several rows
                // match, the first one returned is used. defloc keys the purchase-master and
                // rate-table rows below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The Location value is turned into text. A NULL Location becomes empty text,
                    // and that empty text then keys the purchase-master and rate rows of this
                    // save.
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    // assignloc is set outside this method. For a POS with no assignment row, the
                    // purchase-master and rate rows written below go under that location instead.
                    defloc = assignloc;
                }

                #region
                // Branches on the three lookups. Code and description both found: confirm, then
                // write only when they already belong together. Code found with a new description:
                // confirm, and the stored description is overwritten. Code new with a known
                // description: refuse. Both new: create. Cancel on either prompt ends the save
                // before anything is written.
                if (exists == true)
                {
                    if (ItemDescExs == true)
                    {
                        // OK goes on to the writes. Cancel, which is also what closing the box
                        // returns, ends the save.
                        DialogResult resultd = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (resultd == DialogResult.OK)
                        {
                            #region
                            // Writes happen only when the description already belongs to this
                            // code; otherwise the message further down is shown.
                            if (ItemCodeDescExs == true)
                            {

                                // The active and inactive blocks are the same apart from the
                                // Active flag, "Y" or "N". A change to one needs the same change
                                // in the other.
                                if (chkActive.Checked == true)
                                {
                                    // poscode is refreshed from cmbPOS just before the writes, so
                                    // the insert below stores the same POS that the lookups above
                                    // filtered on.
                                    poscode = cmbPOS.Text.Trim();
                                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()))
                                    {
                                        // grate now takes the trimmed rate box, so " 45.50 "
                                        // becomes "45.50". That value goes to Rate in the item
                                        // master and, later, to Rate_F in the rate table.
                                        grate = txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        // A blank rate box stores "0" as the item's Rate for this
                                        // POS.
                                        grate = "0";
                                    }

                                    // gsize and gcolor are written only by the update that claims
                                    // a POS-less row in the new-code path, which clears Size and
                                    // Color there. Every other write takes size and colour from
                                    // cmbSize and cmbColor.
                                    gsize = "";
                                    gcolor = "";
                                    // active is a form field shared by the update and the insert
                                    // below. Every path sets it before use, so the flag from an
                                    // earlier save never leaks into this one.
                                    active = "Y";

                                    // With no tax structure chosen, the item-master write is
                                    // skipped and a message is shown, but the save goes on. The
                                    // purchase-master, rate-table and discount writes and the
                                    // success prompt below still run.
                                    if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                    {
                                        // gtax takes the tax-structure text and is written to the
                                        // Tax column of the item master. It is set only inside
                                        // this check, so it changes only when the item-master
                                        // write is going to run.
                                        gtax = cmbSTCODE.Text.Trim();

                                        // Tax_Type is looked up with the code in cmbPurcTax, while
                                        // the Tax column receives the cmbSTCODE text set above.
                                        // When nothing matches, Tax_Type is stored empty and the
                                        // save continues.
                                        string datatype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        // da is a form field that is reused. con is opened
                                        // explicitly before Fill, and Fill leaves a connection it
                                        // did not open itself still open. The Close after Fill is
                                        // therefore needed before the next Open.
                                        da = new SqlDataAdapter(datatype, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        // Fill gives the table the name APOS_Tax_Structure, so the
                                        // row can be read by that name below. When no row matches,
                                        // the table is still added with no rows, so Tables[0]
                                        // exists and its row count is 0.
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        // Only one table is filled, so Tables[0] is the
                                        // "APOS_Tax_Structure" table read below. If the code
                                        // matches several rows, the first one wins.
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            // ToString on a NULL Tax_Type gives empty text, the
                                            // same result as when no row matches.
                                            TaxType = dr["Tax_Type"].ToString();
                                        }
                                        else
                                        {
                                            TaxType = "";
                                        }

                                        // Repeats the existence check made at the start with the
                                        // same filters. Inside this branch it normally finds the
                                        // row. The insert arm covers a row removed in the
                                        // meantime.
                                        con.Open();
                                        string dup1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(dup1, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        SqlDataReader sdr = cmd.ExecuteReader();
                                        // sdrexists alone decides between update and insert. The
                                        // reader is not read any further, and it is released when
                                        // con closes on the next line.
                                        bool sdrexists = sdr.HasRows;
                                        con.Close();

                                        if (sdrexists == true)
                                        {
                                            // Both dates are sent as the pickers' display text,
                                            // and SQL Server converts them with style 103, which
                                            // reads day/month/year. The pickers must therefore
                                            // show the day first. The update leaves QOH, Free_Qty,
                                            // FQOH and POS_Code as stored, so saving an existing
                                            // item again does not reset its stock.
                                            string qry5 = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print, EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Expire=@Expire,Size=@Size,Color=@Color,Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),HSN=@HSN,Second_Rate=@Second_Rate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            cmd = new SqlCommand(qry5, con);
                                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                            // Tax_Type is the value just looked up from the
                                            // purchase-tax code, or empty text when that code has
                                            // no row in APOS_Tax_Structure.
                                            cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                                            // BarCode_Print is the barcode wrapped in asterisks,
                                            // so "1001" is stored as "*1001*".
                                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                            cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                                            // Purchase_Tax stores the purchase-tax combo text, the
                                            // same code the Tax_Type lookup above used. Tax_Type
                                            // and Purchase_Tax therefore come from one source.
                                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                                            // The reorder and level boxes get no empty-to-zero
                                            // default. An empty box reaches its column as empty
                                            // text, and what SQL Server makes of that depends on
                                            // the column's type.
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
                                            // No_Days is sent as typed, whatever the perishable
                                            // flag says.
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
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            // The WHERE keys are the same three values the
                                            // existence check just used. The update therefore
                                            // changes exactly the rows that check found for this
                                            // code, POS and firm.
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            // ExecuteNonQuery returns the number of rows changed,
                                            // and that count is not read. An update that matches
                                            // nothing finishes without any message, and the save
                                            // goes on.
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                        }
                                        else
                                        {
                                            // A new row starts with QOH and FQOH equal to the
                                            // opening balance and Free_Qty at 0. An opening
                                            // balance of "25" gives 25 in Opening_Balance, QOH and
                                            // FQOH.
                                            string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                            cmd = new SqlCommand(qry6, con);
                                            // Item_Code of a new row is the trimmed code box, the
                                            // same text every lookup in this save matched against.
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
                                            // QOH starts at the opening balance. For an empty
                                            // opening box, opnbal is "0", so QOH, Opening_Balance
                                            // and FQOH all start at 0.
                                            cmd.Parameters.AddWithValue("@QOH", opnbal);
                                            cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                            cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                                            cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                                            cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                                            // The insert parses the picker text in .NET using the
                                            // current culture, while the update above leaves
                                            // parsing to SQL Server. Text that does not parse
                                            // throws FormatException, and the generic catch shows
                                            // the error box.
                                            cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateTimePicker1.Text));
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            // POS_Code is written only by the insert. The update
                                            // above filters by it and never rewrites it.
                                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                                            cmd.Parameters.AddWithValue("@Tax", gtax);
                                            cmd.Parameters.AddWithValue("@Rate", grate);
                                            // Expiry_Date is parsed even when Expire is N.
                                            // dateTimePicker2 must therefore always show a date
                                            // that Convert.ToDateTime can read in the current
                                            // culture, or the catch ends the save at this point.
                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                            cmd.Parameters.AddWithValue("@Expire", expire);
                                            cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                            cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            // Firm completes the key the lookups use. The next
                                            // save for the same code and POS in this firm
                                            // therefore finds this row and takes the update path.
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }

                                    }
                                    else
                                    {
                                        MessageBox.Show("You can't Save Item Without Tax Structure");
                                    }
                                }
                                else // flag=n
                                {
                                    // This is the inactive copy of the block above, with the same
                                    // writes and Active set to "N".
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
                                    // This line is the whole difference from the active block. The
                                    // item is stored with Active N but is otherwise saved in full,
                                    // and the purchase-master and rate rows are still written for
                                    // it.
                                    active = "N";
                                    if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                    {
                                        gtax = cmbSTCODE.Text.Trim();

                                        string datatype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                        da = new SqlDataAdapter(datatype, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Tax_Structure");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                            TaxType = dr["Tax_Type"].ToString();
                                        }
                                        else
                                        {
                                            TaxType = "";
                                        }

                                        // The same repeat existence check as in the active block.
                                        con.Open();
                                        string dup1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(dup1, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        SqlDataReader sdr = cmd.ExecuteReader();
                                        bool sdrexists = sdr.HasRows;
                                        con.Close();

                                        if (sdrexists == true)
                                        {
                                            string qry5 = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Expire=@Expire,Size=@Size,Color=@Color,Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),HSN=@HSN,Second_Rate=@Second_Rate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                            cmd = new SqlCommand(qry5, con);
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
                                            // Active is N here. The update's WHERE includes
                                            // POS_Code, so an existing row saved with the box
                                            // clear becomes inactive for this POS only, and rows
                                            // for the same code under other POS keep their own
                                            // Active value.
                                            cmd.Parameters.AddWithValue("@Active", active);
                                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                        }
                                        else
                                        {
                                            // The same insert as in the active block, with Active
                                            // "N".
                                            string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                            cmd = new SqlCommand(qry6, con);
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
                                            // With Active N, a newly inserted row exists for this
                                            // POS from the start but is marked inactive.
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

                                //For POS Master Update
                                con.Open();
                                // The purchase master is keyed by item, location and firm, not by
                                // POS. POS that share a location share one row here. This step
                                // runs whether or not the item master was written above.
                                string dupPmaster = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(dupPmaster, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);

                                SqlDataReader sdrPmaster = null;
                                sdrPmaster = cmd.ExecuteReader();
                                // HasRows only tells whether any row matched. If several rows
                                // share the same item, location and firm, the update below changes
                                // all of them, because it uses the same three keys.
                                bool PmasterExists = sdrPmaster.HasRows;
                                con.Close();

                                if (PmasterExists == true)
                                {
                                    // This update leaves Tax, Expiry_Date, Opening_Balance, QOH,
                                    // Free_Qty and FQOH as stored.
                                    string qry1d = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Category=@Category,Item_Group=@Item_Group, HSN=@HSN, UOM=@UOM ,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Expire=@Expire,Purchase_Cost=@Purchase_Cost,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(qry1d, con);
                                    // Item_Description is the purchase master's column for the
                                    // description. It gets the same trimmed text as Description in
                                    // the item master.
                                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                                    // The barcode and its printed form are rewritten here too. A
                                    // barcode changed on the form therefore reaches both master
                                    // tables in the same save.
                                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", txtPCost.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                    // The key is code, location and firm. POS_Code is not a column
                                    // in this statement, which is why POS sharing a location share
                                    // the row.
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // @PRDIMAGE is used in the statement but is not among the
                                    // parameters added above. conv_photo() runs after cmd is built
                                    // and before it executes, and every purchase-master write here
                                    // keeps that order.
                                    conv_photo();
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                else
                                {
                                    // A new purchase-master row takes Tax from the purchase-tax
                                    // box. Its stock starts the same way as in the item master:
                                    // Opening_Balance and QOH from the opening balance, and
                                    // Free_Qty at 0.
                                    string qry4d = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,PRDIMAGE,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Alias_Name,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@PRDIMAGE,@Location,@Firm)";
                                    cmd = new SqlCommand(qry4d, con);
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
                                    // Tax here is the purchase-tax code text, while the item
                                    // master's Tax column receives the tax-structure text from
                                    // cmbSTCODE. The two tables can therefore hold different codes
                                    // under the same column name.
                                    cmd.Parameters.AddWithValue("@Tax", cmbPurcTax.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                                    // Opening_Balance and QOH start from opnbal. For an opening
                                    // balance of 12, the new row holds 12 in both, and FQOH holds
                                    // 12 as well.
                                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                    cmd.Parameters.AddWithValue("@Expire", expire);
                                    // Expiry_Date is parsed in .NET with the current culture, as
                                    // in the item-master inserts. It has to parse even when Expire
                                    // is N.
                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                    // defloc keys the new row. Any POS sharing this location will
                                    // find this row and update it on its own saves instead of
                                    // inserting another.
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    conv_photo();
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                            }
                            else
                            {
                                // The code and the description both exist in this POS and firm,
                                // but not as a pair, so the description is on another code.
                                // Neither master table is written here. Execution still continues
                                // to the rate table, the discount and the success prompt below.
                                MessageBox.Show("ITEM DESCRIPTION ALREADY EXIST");
                            }
                            #endregion
                        }
                        // Cancel returns before any write.
                        if (resultd == DialogResult.Cancel)
                        {
                            // After OK, control passes this check and goes on to the rate-table
                            // and discount steps that every path shares.
                            return;
                        }
                    }
                    else
                    {
                        // Here the code exists but the description is new for this POS and firm,
                        // so OK overwrites the stored description with the typed one.
                        DialogResult input = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        // On OK, this branch writes without the pair check used in the first
                        // branch. No row of this POS and firm had the typed description when the
                        // lookups ran, so there is nothing to refuse.
                        if (input == DialogResult.OK)
                        {

                            if (chkActive.Checked == true) // Active Item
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

                                // As in the first branch, a missing tax structure skips only the
                                // item-master write. The purchase-master step after it still runs.
                                if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                {
                                    // gtax is set only when a tax structure is chosen. When none
                                    // is chosen, the item-master write does not run, so the stored
                                    // Tax and every other item-master column keep their values.
                                    gtax = cmbSTCODE.Text.Trim();

                                    string datatype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(datatype, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow dr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        TaxType = dr["Tax_Type"].ToString();
                                    }
                                    else
                                    {
                                        TaxType = "";
                                    }

                                    con.Open();
                                    string dup1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                                    cmd = new SqlCommand(dup1, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    SqlDataReader sdr = cmd.ExecuteReader();
                                    bool sdrexists = sdr.HasRows;
                                    con.Close();

                                    if (sdrexists == true)
                                    {
                                        // Description is in the SET list, and that is how this
                                        // code's stored description is replaced by the typed one
                                        // for this POS.
                                        string qry5 = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(qry5, con);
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
                                        string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                        cmd = new SqlCommand(qry6, con);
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
                                    MessageBox.Show("You can't Save Item Without Tax Structure");
                                }
                            }
                            else
                            { // flag=n
                                // This is the inactive copy of the block above, with Active set to
                                // "N".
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
                                // Active N is the only change from the active copy above. The
                                // description is overwritten in the same way.
                                active = "N";

                                if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                                {
                                    gtax = cmbSTCODE.Text.Trim();

                                    string datatype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                    da = new SqlDataAdapter(datatype, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow dr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        TaxType = dr["Tax_Type"].ToString();
                                    }
                                    else
                                    {
                                        TaxType = "";
                                    }

                                    con.Open();
                                    string dup1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                    cmd = new SqlCommand(dup1, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    SqlDataReader sdr = cmd.ExecuteReader();
                                    bool sdrexists = sdr.HasRows;
                                    con.Close();

                                    if (sdrexists == true)
                                    {
                                        string qry5 = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                        cmd = new SqlCommand(qry5, con);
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
                                        string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                        cmd = new SqlCommand(qry6, con);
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

                            //For POS Master Update
                            con.Open();
                            // Runs after the item-master step of this branch, whether or not a tax
                            // structure was chosen.
                            string dupPmaster = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(dupPmaster, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            // defloc is the location read before the branches, the same one the
                            // first branch's purchase-master step uses.
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            SqlDataReader sdrPmaster = null;
                            sdrPmaster = cmd.ExecuteReader();
                            bool PmasterExists = sdrPmaster.HasRows;
                            con.Close();

                            // An existing purchase-master row for this location also gets the new
                            // description, so the item shows under its new name there too.
                            if (PmasterExists == true)
                            {
                                // Same column set as the purchase-master update in the first
                                // branch, so Tax and Expiry_Date keep their stored values.
                                string qry1d = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Category=@Category,Item_Group=@Item_Group, HSN=@HSN, UOM=@UOM ,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Expire=@Expire,Purchase_Cost=@Purchase_Cost,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(qry1d, con);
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
                                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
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
                                // New purchase-master row with opening stock in Opening_Balance,
                                // QOH and FQOH, and Free_Qty at 0.
                                string qry4d = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,PRDIMAGE,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Alias_Name,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@PRDIMAGE,@Location,@Firm)";
                                cmd = new SqlCommand(qry4d, con);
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
                                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                conv_photo();
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // Cancel ends the save with nothing written.
                        if (input == DialogResult.Cancel)
                        {
                            // Only Cancel returns. OK falls through to the rate-table step that
                            // every path shares when it does not return.
                            return;
                        }
                    }
                }
                else
                {
                    // A new code whose description is already used in this POS and firm is refused
                    // before anything is written.
                    if (ItemDescExs == true)
                    {
                        // The message does not say which code already holds the description.
                        MessageBox.Show("DESCRIPTION ALREADY EXIST PLEASE ENTER DIFFERENT ONE");
                        // Returning here leaves every field as typed. The description can then be
                        // changed and Save pressed again without retyping the rest.
                        return;
                    }
                    else
                    {


                        // New-code path. From here on, the existing rows are looked up across
                        // every POS of the firm.
                        if (chkActive.Checked == true) // Active Item
                        {
                            // In this path the code is new for this POS and firm. poscode is what
                            // ties the row written below to the chosen POS.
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

                            // With no tax structure chosen, this path writes no item-master row at
                            // all. The purchase-master, rate and discount steps below still run
                            // for the new code.
                            if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                            {
                                gtax = cmbSTCODE.Text.Trim();

                                string datatype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(datatype, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    DataRow dr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    TaxType = dr["Tax_Type"].ToString();
                                }
                                else
                                {
                                    TaxType = "";
                                }

                                // Matches code and firm only. A row for this code may already
                                // exist under another POS, or under none.
                                con.Open();
                                string dup1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                cmd = new SqlCommand(dup1, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader sdr = cmd.ExecuteReader();
                                // True means the code exists somewhere in the firm. The POS_Code
                                // check below then decides between claiming that row and inserting
                                // a separate one.
                                bool sdrexists = sdr.HasRows;
                                con.Close();

                                if (sdrexists == true)
                                {
                                    con.Open();
                                    // Reads POS_Code from the first row returned. There is no
                                    // ORDER BY, so which row comes first is not fixed when several
                                    // exist.
                                    string dup3 = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                    cmd = new SqlCommand(dup3, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    // sdr2 is read while con is still open. The value is copied
                                    // into poscode2 before con closes, because the reader cannot
                                    // be used once con is closed.
                                    SqlDataReader sdr2 = cmd.ExecuteReader();

                                    // Read moves to the first row. Only that row's POS_Code is
                                    // used, so other rows for the same code do not affect the
                                    // choice.
                                    if (sdr2.Read())
                                    {
                                        string poscode2 = sdr2[0].ToString();
                                        con.Close();
                                        // DBNull.ToString() returns "", so an empty POS_Code and a
                                        // NULL one both count as a row not yet tied to any POS.
                                        // Such a row is updated and claimed for this POS. A row
                                        // already tied to another POS is left alone, and a new row
                                        // is inserted for this one.
                                        if (poscode2 == "")
                                        {

                                            // Sets POS_Code to claim the row for this POS. Size
                                            // and Color are cleared through gsize and gcolor.
                                            string qry5 = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,POS_Code=@POS_Code,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code and Firm=@Firm";
                                            cmd = new SqlCommand(qry5, con);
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
                                            // POS_Code is set to the chosen POS. After this update
                                            // the row belongs to that POS, so a later save for the
                                            // same POS takes the existing-code path.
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

                                            // The first row already belongs to another POS, so
                                            // this POS gets its own row for the same code.
                                            string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                            cmd = new SqlCommand(qry6, con);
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
                                            // The new row carries the chosen POS. The code then
                                            // has one item-master row for each POS it has been
                                            // saved for.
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
                                    // No row for this code exists in the firm, so a fresh one is
                                    // inserted for this POS.
                                    string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                    cmd = new SqlCommand(qry6, con);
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
                                    // poscode is the chosen POS. This is the first item-master row
                                    // for the code in this firm.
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
                        else // flag=n
                        {
                            // This is the inactive copy of the new-code block, with Active set to
                            // "N".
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
                            // Active N marks the new-code rows as inactive. The rules for claiming
                            // a row or inserting one below are the same as in the active block.
                            active = "N";

                            if (!string.IsNullOrEmpty(cmbSTCODE.Text.Trim()))
                            {
                                gtax = cmbSTCODE.Text.Trim();

                                string datatype = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                da = new SqlDataAdapter(datatype, con);
                                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbPurcTax.Text.Trim());
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    DataRow dr = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    TaxType = dr["Tax_Type"].ToString();
                                }
                                else
                                {
                                    TaxType = "";
                                }

                                con.Open();
                                string dup1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                cmd = new SqlCommand(dup1, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader sdr = cmd.ExecuteReader();
                                bool sdrexists = sdr.HasRows;
                                con.Close();

                                if (sdrexists == true)
                                {
                                    con.Open();
                                    string dup3 = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                                    cmd = new SqlCommand(dup3, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    SqlDataReader sdr2 = cmd.ExecuteReader();

                                    if (sdr2.Read())
                                    {
                                        string poscode2 = sdr2[0].ToString();
                                        con.Close();
                                        // Same rule as above: an empty or NULL POS_Code is
                                        // claimed, and otherwise a new row is inserted.
                                        if (poscode2 == "")
                                        {
                                            string qry5 = "update APOS_Item_Master set Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,Purchase_Tax=@Purchase_Tax,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,POS_Code=@POS_Code,Combo_Type=@Combo_Type,Effect_From=Convert(DateTime,@Effect_From,103),Rate=@Rate,Tax=@Tax,Active=@Active,Expiry_Date=Convert(DateTime,@Expiry_Date,103),Expire=@Expire,Size=@Size,Color=@Color,Second_Rate=@Second_Rate,HSN=@HSN where Item_Code=@Item_Code";
                                            cmd = new SqlCommand(qry5, con);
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
                                            // The claimed row takes the chosen POS here, as in the
                                            // active block.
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

                                            string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Active,Effect_From,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Active,@Effect_From,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                            cmd = new SqlCommand(qry6, con);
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
                                    // Here the column list places Effect_From before Active,
                                    // unlike the other inserts. The values list follows the same
                                    // order, and the two lists must stay matched.
                                    string qry6 = "insert into APOS_Item_Master(Item_Code,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,Effect_From,Active,POS_Code,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,HSN,Second_Rate,Firm)values(@Item_Code,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@Effect_From,@Active,@POS_Code,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@HSN,@Second_Rate,@Firm)";
                                    cmd = new SqlCommand(qry6, con);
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
                                    // AddWithValue matches parameters by name. The order of these
                                    // calls does not need to follow the column list, even though
                                    // this statement puts Active after Effect_From.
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

                        //For POS Master Update
                        con.Open();
                        // Runs for the new-code path whether or not the item master was written.
                        string dupPmaster = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(dupPmaster, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);

                        SqlDataReader sdrPmaster = null;
                        sdrPmaster = cmd.ExecuteReader();
                        // This check uses the same keys as in the other two branches: code,
                        // location and firm.
                        bool PmasterExists = sdrPmaster.HasRows;
                        con.Close();

                        if (PmasterExists == true)
                        {
                            // Unlike the updates for existing codes, this one also rewrites Tax
                            // and Expiry_Date. SQL Server parses Expiry_Date from the picker text
                            // with style 103.
                            string qry1d = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Item_Group=@Item_Group, HSN=@HSN,Category=@Category, UOM=@UOM ,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Tax=@Tax,Expire=@Expire,Purchase_Cost=@Purchase_Cost, Expiry_Date=Convert(DateTime,@Expiry_Date,103), ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(qry1d, con);
                            cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                            cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                            cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                            cmd.Parameters.AddWithValue("@BarCode", barcode);
                            cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                            // Tax takes the purchase-tax combo text. Saving a code through this
                            // path therefore replaces the purchase master's stored Tax for the
                            // whole location.
                            cmd.Parameters.AddWithValue("@Tax", cmbPurcTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@Expire", expire);
                            cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                            cmd.Parameters.AddWithValue("@Expiry_Date", dateTimePicker2.Text);
                            cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                            cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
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
                            // New purchase-master row with opening stock in Opening_Balance, QOH
                            // and FQOH, and Free_Qty at 0.
                            string qry4d = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Short_Code,Alias_Name,Category,Item_Group,HSN,UOM,BarCode,BarCode_Print,Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,PRDIMAGE,Location,Firm)values(@Item_Code,@Item_Description,@Short_Code,@Alias_Name,@Category,@Item_Group,@HSN,@UOM,@BarCode,@BarCode_Print,@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@PRDIMAGE,@Location,@Firm)";
                            cmd = new SqlCommand(qry4d, con);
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
                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            conv_photo();
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                #endregion

                // rate1 and rate2 fill Rate_S and Rate_T, and empty boxes become "0".
                if (string.IsNullOrEmpty(txtSecondRate.Text.Trim()))
                {
                    // rate1 reads the same box as secondrate. For a second rate of 15.5,
                    // Second_Rate in the item master and Rate_S here both receive "15.5".
                    rate1 = "0";
                }
                else
                {
                    rate1 = txtSecondRate.Text.Trim();
                }
                if (string.IsNullOrEmpty(txtThirdRate.Text.Trim()))
                {
                    rate2 = "0";
                }
                else
                {
                    // Rate_T comes only from txtThirdRate. None of the master writes above sends
                    // this box, so the third rate is stored only in APOS_TempRate.
                    rate2 = txtThirdRate.Text.Trim();
                }


                // poscode is set once more from the combo and keys the rate-table row.
                poscode = cmbPOS.Text.Trim();
                // Same lookup as before the master writes. defloc is set again here, and it
                // matches the earlier value unless APOS_LocationAssign changed in between.
                locquery = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(locquery, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                ds = new DataSet();
                // con is closed at this point, so Fill opens and closes it by itself.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The first Location returned is used, as in the earlier lookup.
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }


                // When savemrp is "True", APOS_TempRate keeps one row per POS, item, location and
                // firm, and its MRP is overwritten. Otherwise MRP is part of the key. Saving with
                // a new MRP then adds another row and leaves the rows for earlier MRPs as they
                // are.
                if (savemrp == "True")
                {
                    con.Open();
                    string qry9 = "select MRP from APOS_TempRate where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(qry9, con);
                    cmd.Parameters.AddWithValue("@POS_code", poscode);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sdr = cmd.ExecuteReader();
                    bool sdrExists = sdr.HasRows;
                    con.Close();
                    // True means a row already exists for this POS, item, location and firm. With
                    // savemrp set to True, the key leaves MRP out, and the insert runs only when
                    // no such row exists.
                    if (sdrExists == true)
                    {
                        // Changes the rates, cost and MRP only. Opn_Bal, QOH and Free_Qty are set
                        // by the insert alone, so saving again leaves the stock figures as they
                        // are.
                        string qry10 = "update APOS_TempRate set Rate_F=@Rate_F , Rate_S=@Rate_S, Rate_T=@Rate_T,Pur_Cost=@Pur_Cost,MRP=@MRP where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(qry10, con);
                        cmd.Parameters.AddWithValue("@Rate_F", grate);
                        cmd.Parameters.AddWithValue("@Rate_S", rate1);
                        cmd.Parameters.AddWithValue("@Rate_T", rate2);
                        cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
                        // This is the only place where an existing rate row's MRP changes. For
                        // example, saving MRP 120 over a stored 100 leaves a single row with MRP
                        // 120 and the new rates.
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
                        // Opening stock is copied to both Opn_Bal and QOH, with Free_Qty starting
                        // at 0.
                        string qry7 = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@POS_Code,@Location,@Firm)";
                        cmd = new SqlCommand(qry7, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        // mrp is "0" for an empty box, so a new rate row always has an MRP value.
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
                else
                {
                    con.Open();
                    // MRP is compared after the empty-to-"0" default. An empty MRP box therefore
                    // matches the row stored with MRP "0".
                    string qry9 = "select MRP from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(qry9, con);
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@POS_code", poscode);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sdr = cmd.ExecuteReader();
                    bool sdrExists = sdr.HasRows;
                    con.Close();
                    if (sdrExists == true)
                    {
                        // MRP is in the WHERE clause, so it is never rewritten. Only the rates and
                        // cost change, on the row for this MRP.
                        string qry10 = "update APOS_TempRate set Rate_F=@Rate_F , Rate_S=@Rate_S, Rate_T=@Rate_T,Pur_Cost=@Pur_Cost where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(qry10, con);
                        cmd.Parameters.AddWithValue("@Rate_F", grate);
                        cmd.Parameters.AddWithValue("@Rate_S", rate1);
                        cmd.Parameters.AddWithValue("@Rate_T", rate2);
                        cmd.Parameters.AddWithValue("@Pur_Cost", pcost);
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
                        // A new MRP for the same POS, item, location and firm adds a row carrying
                        // the opening balance again.
                        string qry7 = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@POS_Code,@Location,@Firm)";
                        // For example, with a row for MRP 100, saving with MRP 120 inserts a
                        // second row. A later save with MRP 100 updates the first row again.
                        cmd = new SqlCommand(qry7, con);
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

                #region Discount Save
                // Discounts are written only when a discount code is chosen. dappon picks the key:
                // the item code for "Item", the category text for "Category" and the group text
                // for "Group". Any other value writes nothing. The other d-prefixed values are
                // sent as they stand, and this method does not set them.
                if (!string.IsNullOrEmpty(cmbDisc.Text.Trim()))
                {
                    // An empty discount amount is stored as "0".
                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                    {
                        // ddisc is a form field and is set only when a discount code is chosen.
                        ddisc = "0";
                    }
                    else
                    {
                        // The discount amount is trimmed but is not checked to be a number.
                        ddisc = txtDisc.Text.Trim();
                    }


                    // The three tests are separate ifs, but dappon holds one value at a time, so
                    // at most one of them writes.
                    if (dappon == "Item")
                    {
                        con.Open();
                        // The existence check matches Code alone, with no POS, firm or
                        // Applicable_On filter. Each Code value therefore maps to one row,
                        // whichever kind of discount last wrote it.
                        string sqlFormattedDate = "select Code from APOS_Discount_Master where Code=@Code";
                        cmd = new SqlCommand(sqlFormattedDate, con);
                        cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        SqlDataReader drItem = cmd.ExecuteReader();
                        bool drexistsItem = drItem.HasRows;
                        con.Close();
                        if (drexistsItem == true)
                        {
                            // Update and insert write the same columns, with Code as the key.
                            // POS_Code takes dpos, not the POS chosen on this form.
                            string qry23 = "update APOS_Discount_Master set POS_Code=@POS_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On,Discount_Code=@Discount_Code where Code=@Code";
                            cmd = new SqlCommand(qry23, con);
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
                            // Discount_Code is rewritten on update. Choosing another discount code
                            // for the same item replaces the earlier one instead of adding a
                            // second row.
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string qry8 = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Code)";
                            cmd = new SqlCommand(qry8, con);
                            cmd.Parameters.AddWithValue("@POS_Code", dpos);
                            // A new row takes the chosen discount code, with the item code as its
                            // Code.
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

                    // Category discounts are keyed by the category text. Saving any item of that
                    // category with a discount rewrites the one row for the category.
                    if (dappon == "Category")
                    {
                        con.Open();
                        string sqlFormattedDate = "select Code from APOS_Discount_Master where Code=@Code";
                        cmd = new SqlCommand(sqlFormattedDate, con);
                        // The key is the category text as shown in the combo, trimmed.
                        cmd.Parameters.AddWithValue("@Code", cmbICategory.Text.Trim());
                        SqlDataReader drItem = cmd.ExecuteReader();
                        bool drexistsItem = drItem.HasRows;
                        con.Close();
                        if (drexistsItem == true)
                        {
                            string qry23 = "update APOS_Discount_Master set POS_Code=@POS_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On,Discount_Code=@Discount_Code where Code=@Code";
                            cmd = new SqlCommand(qry23, con);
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
                            string qry8 = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Code)";
                            cmd = new SqlCommand(qry8, con);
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
                            cmd.Parameters.AddWithValue("@Code", cmbICategory.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    // Group discounts are keyed by the group text, the same way category discounts
                    // are keyed by category.
                    if (dappon == "Group")
                    {
                        con.Open();
                        string sqlFormattedDate = "select Code from APOS_Discount_Master where Code=@Code";
                        cmd = new SqlCommand(sqlFormattedDate, con);
                        // The key is the group text as shown in the combo, trimmed.
                        cmd.Parameters.AddWithValue("@Code", cmbIGroup.Text.Trim());
                        SqlDataReader drItem = cmd.ExecuteReader();
                        bool drexistsItem = drItem.HasRows;
                        con.Close();
                        if (drexistsItem == true)
                        {
                            string qry23 = "update APOS_Discount_Master set POS_Code=@POS_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On,Discount_Code=@Discount_Code where Code=@Code";
                            cmd = new SqlCommand(qry23, con);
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
                            string qry8 = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,Discount_Flag,Discount_Status,Days,Applicable_On,Code)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Code)";
                            cmd = new SqlCommand(qry8, con);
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
                            cmd.Parameters.AddWithValue("@Code", cmbIGroup.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }
                #endregion

                // OK keeps every field, so the same item can be saved again for another POS.
                // Cancel, or closing the box, clears the form and moves the item code on.
                DialogResult result = MessageBox.Show("ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS", "SAVE RECORD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    // cmbPOS and txtICode are kept here, and txtICode is replaced by the numbering
                    // below. chkCItem, chkPItem, cmbType, txtNDays, cmbSTCODE and both date
                    // pickers also keep their values.
                    txtDescription.Text = "";
                    txtSCode.Text = "";
                    cmbIGroup.Text = "";
                    // SelectedIndex -1 clears the chosen entry of the unit combo. The purchase-tax
                    // combo below is cleared the same way, while the other combos have their Text
                    // emptied.
                    cmbUOM.SelectedIndex = -1;
                    txtAName.Text = "";
                    cmbICategory.Text = "";
                    cmbBrand.Text = "";
                    txtBARCode.Text = "";
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    txtEANCode.Text = "";
                    txtPCost.Text = "";
                    // With txtOpnBal emptied, the next save stores "0" as opening stock unless a
                    // value is typed.
                    txtOpnBal.Text = "";
                    txtMRP.Text = "";
                    cmbPurcTax.SelectedIndex = -1;
                    txtRQty.Text = "";
                    // txtRate is emptied here, and the grid loop below also empties the cell that
                    // the top of the method reads. The next save therefore starts without a rate.
                    txtRate.Text = "";
                    txtHSN.Text = "";
                    // chkActive goes back to unticked, so the next item is saved with Active N
                    // unless the box is ticked again.
                    chkActive.Checked = false;
                    txtMinLevel.Text = "";
                    txtRLevel.Text = "";
                    txtMaxLevel.Text = "";
                    // Both extra rate boxes are emptied. The next rate row therefore gets "0" for
                    // Rate_S and Rate_T unless they are filled in.
                    txtSecondRate.Text = "";
                    txtThirdRate.Text = "";
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    chkPOSBalance.Checked = false;
                    // background image empty
                    PRODUCTPIC.Image = null;
                    cmbSize.Text = "";
                    cmbColor.Text = "";

                    // chkExpire goes back to the default held in sexpire instead of being cleared.
                    if (sexpire == "True")
                    {
                        chkExpire.Checked = true;
                    }
                    else
                    {
                        chkExpire.Checked = false;
                    }


                    // The suggestion lists are rebuilt so the new item shows at once. They read
                    // every row of the table, whatever the firm or location, and repeated values
                    // are added as they come.
                    AutoCompleteStringCollection col3 = new AutoCompleteStringCollection();
                    // The description suggestions come from APOS_PurchaseMaster, not from the item
                    // master, so they show the Item_Description text stored there.
                    string queryda3 = "select Item_Description from APOS_PurchaseMaster";
                    da = new SqlDataAdapter(queryda3, con);
                    dt = new DataTable();
                    // con is closed here, so Fill opens and closes it by itself. dt is a form
                    // field, and a new table replaces it for each query.
                    da.Fill(dt);

                    for (int i = 0; i < dt.Rows.Count; i++)
                        col3.Add(dt.Rows[i][0].ToString());
                    txtDescription.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtDescription.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    // Assigning a new collection replaces the earlier suggestions instead of
                    // adding to them.
                    txtDescription.AutoCompleteCustomSource = col3;

                    AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                    string queryd1 = "select Item_Code from APOS_Item_Master";
                    da = new SqlDataAdapter(queryd1, con);
                    dt = new DataTable();
                    da.Fill(dt);

                    for (int i = 0; i < dt.Rows.Count; i++)
                        col.Add(dt.Rows[i][0].ToString());
                    txtICode.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtICode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtICode.AutoCompleteCustomSource = col;
                    // Focus goes to the code box, which the numbering below may then fill with the
                    // next code.
                    txtICode.Focus();

                    // Sorts by the letters before the first digit, then by the rest as a number,
                    // so A2 comes before A10. Worked for "AB12": PATINDEX returns 3, LEFT gives
                    // "AB", and SUBSTRING from 3 gives 12. A code with no digit, or with text
                    // after its digits, takes no number and follows in code order.
                    string queryd9 = "select Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from APOS_Item_Master where Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code";
                    da = new SqlDataAdapter(queryd9, con);
                    // Unlike the two suggestion queries, this grid query takes firm as a
                    // parameter, so the grid shows only this firm's items.
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The grid is reloaded with the sort below, so the new item appears in code
                    // order.
                    dataGridView1.DataSource = dt;
                    // ClearSelection removes the default first-row selection, so no item looks
                    // chosen after the reload.
                    dataGridView1.ClearSelection();

                    ALIASBIND();

                    // Clears columns 1 and 2 and unticks column 3 on every row of the rate grid.
                    // Column 1 of row 0 is the cell the rate is read from at the top of this
                    // method.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        // Setting the cell values clears the rate grid in place; its rows are
                        // kept.
                        dataGridView2[1, i].Value = "";
                        dataGridView2[2, i].Value = "";
                        dataGridView2[3, i].Value = false;
                    }
                    // The item code is parsed only after every write and the form reset have run.
                    // txtICode must hold digits only, spaces trimmed. Any other text throws here,
                    // and the catch shows the error box for an item that is already stored. Worked
                    // with last issued itemcode "0105": a typed 50 takes this branch and 103 takes
                    // the next one, and both show the stored number again without advancing it. A
                    // typed 105, or anything higher such as 110, advances the stored number to
                    // "0106".
                    if (Convert.ToInt32(txtICode.Text.Trim()) <= 100)
                    {
                        // firm is placed in the statement text with each single quote doubled, so
                        // A'B becomes A''B inside the literal.
                        string queryd7 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                        da = new SqlDataAdapter(queryd7, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Transaction_Type");
                        con.Close();
                        // If the firm has no Item Code row, no and refno keep whatever they held
                        // from an earlier read.
                        if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                            // Ref_Auto is read as text and parsed. The value 1 means codes are
                            // numbered automatically.
                            no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                            // refno holds the Prefix text, empty when Prefix is NULL, and is
                            // placed in front of the number shown in the code box.
                            refno = dr["Prefix"].ToString();
                        }
                        // With auto-numbering on, the stored number is shown again. Otherwise the
                        // typed code is left in the box.
                        if (no == 1)
                        {
                            // MAX returns the firm's largest stored number for Item Code. No
                            // number is advanced on this path.
                            string qry = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            cmd = new SqlCommand(qry, con);

                            con.Open();
                            SqlDataReader dritem = cmd.ExecuteReader();
                            // MAX always returns one row. With no matching row its value is NULL,
                            // which ToString turns into "", and the user is asked to define the
                            // number.
                            if (dritem.Read())
                            {
                                string item = dritem[0].ToString();

                                if (item == "")
                                {
                                    // The code box keeps the typed code when no reference number
                                    // is defined.
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    itemcode = item;
                                    // The displayed code is Prefix followed by the stored number,
                                    // so "IT" and "0106" give "IT0106". itemcode keeps the number
                                    // alone.
                                    if (refno == "")
                                    {
                                        txtICode.Text = item;
                                    }
                                    else
                                    {
                                        txtICode.Text = refno + item;
                                    }

                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            // Writing the trimmed text back removes the spaces around the typed
                            // code.
                            txtICode.Text = txtICode.Text.Trim();
                        }
                    }

                    else if (Convert.ToInt32(txtICode.Text.Trim()) < Convert.ToInt32(itemcode))
                    {
                        // Reached for a code above 100 but below the last issued number. The
                        // stored number is shown again without being advanced.
                        string queryd8 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                        da = new SqlDataAdapter(queryd8, con);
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
                            string qry = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            cmd = new SqlCommand(qry, con);

                            con.Open();
                            SqlDataReader dritem = cmd.ExecuteReader();
                            if (dritem.Read())
                            {
                                string item = dritem[0].ToString();

                                if (item == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    itemcode = item;
                                    if (refno == "")
                                    {
                                        txtICode.Text = item;
                                    }
                                    else
                                    {
                                        txtICode.Text = refno + item;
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
                        // no still holds the Ref_Auto value from the last time it was read in this
                        // form. This branch checks it before reading Ref_Auto again.
                        if (no == 1)
                        {
                            // Takes the first run of digits in itemcode, so any letters ahead of
                            // it are dropped. If itemcode has no digit, value is empty and the
                            // parse below throws.
                            string value = System.Text.RegularExpressions.Regex.Match(itemcode, @"\d+").Value;
                            // length1 is the digit count as text, turned back into an int for the
                            // builder. For "0105" it is "4".
                            string length1 = value.Length.ToString();
                            char ch = '0';
                            StringBuilder sb = new StringBuilder();
                            // Append(ch, n) adds n copies of '0', and that string is then used as
                            // a custom numeric format.
                            sb.Append(ch, Convert.ToInt32(length1));
                            // Keeps the zero padding of the stored number. For itemcode "0105",
                            // value is "0105", the format is "0000", and 105 + 1 formats as
                            // "0106". When the number outgrows its width the text simply gets
                            // longer, so "999" becomes "1000". The next code always follows
                            // itemcode, not the code that was just typed.
                            string item = (Convert.ToInt32(value) + 1).ToString(sb.ToString());
                            // item holds only the digits produced by the int format above.
                            string qry2 = "update APOS_Transaction_Type set Reference_No='" + item + "' where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            cmd = new SqlCommand(qry2, con);
                            con.Open();
                            // The advanced number is stored before it is shown. A failure in the
                            // reads after this still leaves the new number in the table.
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Ref_Auto and Prefix are read again after the update, so the box
                            // shows the newly stored number. MAX picks the largest text value
                            // among the matching rows.
                            string queryd10 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                            da = new SqlDataAdapter(queryd10, con);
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
                            // If Ref_Auto has been changed to another value since the last read,
                            // the typed code stays in the box instead.
                            if (no == 1)
                            {
                                string qry = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm='" + firm.Replace("'", "''") + "'";
                                cmd = new SqlCommand(qry, con);

                                con.Open();
                                SqlDataReader dritem = cmd.ExecuteReader();
                                if (dritem.Read())
                                {
                                    string item1 = dritem[0].ToString();

                                    if (item1 == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        // itemcode is set to the stored number. The next save
                                        // compares typed codes with it and advances from it.
                                        itemcode = item1;
                                        if (refno == "")
                                        {
                                            txtICode.Text = item1;
                                        }
                                        else
                                        {
                                            txtICode.Text = refno + item1;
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
                            // With auto-numbering off, the code box is emptied so the next code
                            // can be typed.
                            txtICode.Text = "";
                        }
                    }



                }
                // OK leaves every field filled and moves focus to the POS box for the next save.
                if (result == DialogResult.OK)
                {
                    cmbPOS.Focus();
                }
            }
            catch (SqlException ex)
            {

                // Both handlers show the same fixed text and do not display the exception detail.
                // Writes made before the failure are kept.
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close on a closed connection does nothing. This closes con, and any reader on
                // it, when an exception left it open.
                con.Close();
            }
        }

    }
}
