/*
 * Loads a picked item into the item master form, fills its per-outlet grid, filters key input,
 * resets fields and opens related master forms. Selecting a row in dataGridView1 stores its values
 * in cell1–cell7, and a row header click then copies them to the form. The click then checks
 * APOS_SubItem and fills dataGridView2, which has one row per outlet keyed by the code in column
 * 0. Items with sub items get one rate column per colour/size pair, and other items get a single
 * rate in column 1. Queries share the connection con, opening and closing it around each call, and
 * reuse the fields da, ds, dt and cmd. GETRESET clears the form and, when auto numbering is on,
 * proposes the next item code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        private void cmbPurcTax_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the picked row's values into the form fields cell1–cell7, which the row header
        /// click reads later; columns 4 and 6 are stored but not used by that handler.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Despite its name this holds the first cell the SelectedCells enumeration yields,
            // because the loop breaks after one pass.
            DataGridViewCell lastcell = null;
            foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
            {
                lastcell = cell;
                break;
            }

            // An empty selection leaves cell1–cell7 holding the previous row's values.
            if (lastcell != null && !lastcell.OwningRow.IsNewRow)
            {
                DataGridViewRow row = lastcell.OwningRow;
                // Value.ToString() throws on a null cell, so the new-row placeholder is skipped.
                // Every column named here must exist in the grid.
                cell1 = row.Cells["Item_Code"].Value.ToString();
                cell2 = row.Cells["Description"].Value.ToString();
                cell3 = row.Cells["Item_Group"].Value.ToString();
                cell4 = row.Cells["Purchase_Tax"].Value.ToString();
                cell5 = row.Cells["Item_Category"].Value.ToString();
                cell6 = row.Cells["Purchase_Cost"].Value.ToString();
                cell7 = row.Cells["MRP"].Value.ToString();
            }
        }

        /// <summary>
        /// Copies the stored row values into the form, then loads per-outlet details into
        /// dataGridView2. It relies on SelectionChanged having already stored cell1–cell7 for the
        /// clicked row.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
          
            // Blanks the rate and tax cells and unticks the active box on every outlet row, so
            // outlets with no record for this item show empty.
            for (Int32 rowIndex = 0; rowIndex < this.dataGridView2.Rows.Count; rowIndex++)
            {
                dataGridView2[1, rowIndex].Value = "";
                dataGridView2[2, rowIndex].Value = "";
                dataGridView2[3, rowIndex].Value = false;
            }

            txtICode.Text = cell1;
            txtDescription.Text = cell2;
            cmbIGroup.Text = cell3;
            cmbICategory.Text = cell5;
            txtMRP.Text = cell7;
            // Stays null until an outlet row is found; it is only read after being set from that
            // row.
            string taxText = null;
            try
            {
                con.Open();
                // Only tests whether the item has any sub items, and that choice picks between the
                // two grid layouts below.
                string Query1 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                cmd = new SqlCommand(Query1, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                SqlDataReader dr = cmd.ExecuteReader();
                // HasRows is read before con.Close, which also closes the reader, so the answer
                // survives the close.
                bool found = ((dr != null) && (dr.HasRows));
                con.Close();
                if (found)
                {
                    // Makes the extra columns be cleared once per click, on the first outlet that
                    // has a record, and not again for later outlets whose variant columns are
                    // being added.
                    bool variantsCleared = false;
                    // Runs one query per outlet row; the form's text fields are overwritten on
                    // each hit, so they end up with the last outlet that has a record.
                    for (Int32 rowIndex = 0; rowIndex < this.dataGridView2.Rows.Count; rowIndex++)
                    {
                        string Query = "select Alias_Name,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(Query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        // Column 0 of each outlet row must hold a value, or ToString throws and
                        // the click ends in the error message.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[rowIndex].Cells[0].Value.ToString());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Item_Master"].Rows[0];
                            txtAName.Text = dr1["Alias_Name"].ToString();
                            cmbUOM.Text = dr1["UOM"].ToString();
                            cmbBrand.Text = dr1["Brand"].ToString();
                            txtEANCode.Text = dr1["EANCode"].ToString();
                            txtBARCode.Text = dr1["BarCode"].ToString();
                            txtOpnBal.Text = dr1["Opening_Balance"].ToString();
                            txtRQty.Text = dr1["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dr1["ReOrder_Level"].ToString();
                            txtMinLevel.Text = dr1["Minimum_Level"].ToString();
                            txtMaxLevel.Text = dr1["Maximum_Level"].ToString();
                            dateTimePicker1.Text = dr1["Effect_From"].ToString();
                            dateTimePicker2.Text = dr1["Expiry_Date"].ToString();
                            txtPCost.Text = dr1["Purchase_Cost"].ToString();
                            poscode = dr1["POS_Code"].ToString();
                            tax = dr1["Tax"].ToString();
                            orate = dr1["Open_Rate"].ToString();
                            qsitem = dr1["Qty_SubItem"].ToString();
                            cmbColor.Text = dr1["Color"].ToString();
                            cmbSize.Text = dr1["Size"].ToString();
                            chkexp = dr1["Expire"].ToString();
                            // Both branches leave taxText equal to tax.
                            if (tax == "")
                            { taxText = ""; }
                            else
                            { taxText = tax; }
                            // Open_Rate, Expire and Qty_SubItem are stored as "Y" flags, and any
                            // other value, empty included, unticks the box.
                            if (orate == "Y")
                            { chkORate.Checked = true; }
                            else
                            { chkORate.Checked = false; }
                            if (chkexp == "Y")
                            { chkExpire.Checked = true; }
                            else
                            { chkExpire.Checked = false; }
                            if (qsitem == "Y")
                            { chkQSItem.Checked = true; }
                            else
                            { chkQSItem.Checked = false; }
                            active = dr1["Active"].ToString();

                            if (!variantsCleared)
                            {
                            // Clears the variant columns left by a previous click, keeping the
                            // first four fixed columns. Columns.Remove takes a column name, and
                            // the header text is used here because added columns get the same text
                            // for both. Removing a column shifts the later ones left, so each pass
                            // skips every other column and removes about half of those left, for
                            // example 6 extra columns go 6→3→1→0 over three passes. Seven passes
                            // clear fewer than 128 extra columns.
                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }

                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }

                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }

                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }
                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }
                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }
                            for (int i = 4; i < dataGridView2.Columns.Count; i++)
                            {
                                string item = dataGridView2.Columns[i].HeaderText.ToString();
                                dataGridView2.Columns.Remove(item);
                            }

                                      
                            variantsCleared = true;
                            }
                            // Hides the single-rate column, since with sub items each rate sits in
                            // its own colour/size column.
                            dataGridView2.Columns[1].Visible = false;
                            string colors = null;

                            // Da.Fill below is called with con closed; a data adapter opens and
                            // closes a closed connection by itself.
                            string Query2 = "select Color,Size,POS_Code,Rate from APOS_SubItem where Item_Code=@Item_Code and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(Query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[rowIndex].Cells[0].Value.ToString());
                            dt = new DataTable();
                            da.Fill(dt);
                            foreach (var row1 in dt.AsEnumerable())
                            {
                                // Builds the header as Color(Size), for example Red and XL give
                                // "Red(XL)". Later code parses this format back, so it has to stay
                                // this way.
                                colors = row1["Color"].ToString() + "(" + row1["Size"].ToString() + ")";
                                DataGridViewColumn column = new DataGridViewColumn();
                                DataGridViewCell cell = new DataGridViewTextBoxCell();
                                column.CellTemplate = cell;
                                column.HeaderText = colors.ToString();
                                column.Name = colors.ToString();
                                column.Width = 80;
                                // Each colour/size pair gets only one column, even when several
                                // outlets have it.
                                if (!dataGridView2.Columns.Contains(colors)) dataGridView2.Columns.Add(column);

                            }

                            // Finds the grid row of the outlet this record belongs to, and the
                            // last matching row wins.
                            int RowIndex = -1;


                            foreach (DataGridViewRow row2 in dataGridView2.Rows)
                            {
                                if (row2.Cells[0].Value.ToString().Equals(poscode))
                                {
                                    RowIndex = row2.Index;
                                    cposcode = dataGridView2[0, RowIndex].Value.ToString();
                                }
                            }


                            // Only fills a row when the outlet code from the record was found in
                            // the grid.
                            if (poscode == cposcode)
                            {
                                dataGridView2[2, RowIndex].Value = taxText.ToString();
                                if (active == "Y")
                                { dataGridView2[3, RowIndex].Value = true; }
                                else { dataGridView2[3, RowIndex].Value = false; }
                                
                                // For each variant column, splits the header back into colour and
                                // size and fetches that variant's rate for this outlet. Every
                                // column from index 4 onward must have a header with "(" and ")"
                                // or Substring throws.
                                for (int i = 4; i < dataGridView2.Columns.Count; i++)
                                {
                                    string item = dataGridView2.Columns[i].HeaderText.ToString();
                                    // For "Red(XL)" this gives "Red"; the size part below gives
                                    // "XL", taken between the brackets.
                                    string item1 = item.Substring(0, item.IndexOf("("));
                                    int sizeStart = item.IndexOf("(") + 1;
                                    int sizeEnd = item.IndexOf(")", sizeStart);
                                    string rate1 = item.Substring(sizeStart, sizeEnd - sizeStart);
                                    string Query3 = "select Color,Size,POS_Code,Rate from APOS_SubItem where Item_Code=@Item_Code and Color=@Color and Size=@Size and POS_Code=@POS_Code";
                                    da = new SqlDataAdapter(Query3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Color", item1);
                                    da.SelectCommand.Parameters.AddWithValue("@Size", rate1);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[rowIndex].Cells[0].Value.ToString());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_SubItem");
                                    con.Close();
                                    // A colour/size pair from another outlet may have no row for
                                    // this outlet, and its cell is then left blank.
                                    if (ds.Tables["APOS_SubItem"].Rows.Count > 0)
                                    {
                                    dr1 = ds.Tables["APOS_SubItem"].Rows[0];
                                    rate = dr1["Rate"].ToString();
                                    dataGridView2[i, RowIndex].Value = rate.ToString();
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Items without sub items show a single rate per outlet in column 1, so that
                    // column is shown again.
                    dataGridView2.Columns[1].Visible = true;

                    // Removes the variant columns left by a previous click. As in the other
                    // branch, each RemoveAt shifts later columns down, so one pass takes about
                    // half of them and seven passes clear fewer than 128.
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }
                    for (int i = 4; i < dataGridView2.Columns.Count; i++)
                    {
                        dataGridView2.Columns.RemoveAt(i);
                    }

                    // Unlike the sub item query, this one is also filtered by firm.
                    for (int rowIndex = 0; rowIndex < this.dataGridView2.Rows.Count; rowIndex++)
                    {
                        string Query = "select Alias_Name,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(Query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", dataGridView2.Rows[rowIndex].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Item_Master"].Rows[0];
                            txtAName.Text = dr1["Alias_Name"].ToString();
                            cmbUOM.Text = dr1["UOM"].ToString();
                            cmbBrand.Text = dr1["Brand"].ToString();
                            txtEANCode.Text = dr1["EANCode"].ToString();
                            txtBARCode.Text = dr1["BarCode"].ToString();
                            txtOpnBal.Text = dr1["Opening_Balance"].ToString();
                            txtRQty.Text = dr1["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dr1["ReOrder_Level"].ToString();
                            txtMinLevel.Text = dr1["Minimum_Level"].ToString();
                            txtMaxLevel.Text = dr1["Maximum_Level"].ToString();
                            dateTimePicker1.Text = dr1["Effect_From"].ToString();
                            dateTimePicker2.Text = dr1["Expiry_Date"].ToString();
                            txtPCost.Text = dr1["Purchase_Cost"].ToString();
                            poscode = dr1["POS_Code"].ToString();
                            // Rate is only read in this branch, where it goes into column 1.
                            rate = dr1["Rate"].ToString();
                            tax = dr1["Tax"].ToString();
                            orate = dr1["Open_Rate"].ToString();
                            qsitem = dr1["Qty_SubItem"].ToString();
                            gcolor = dr1["Color"].ToString();
                            gsize = dr1["Size"].ToString();
                            chkexp = dr1["Expire"].ToString();
                            if (tax == "")
                            { taxText = ""; }
                            else
                            { taxText = tax; }
                            if (orate == "Y")
                            { chkORate.Checked = true; }
                            else
                            { chkORate.Checked = false; }
                            if (chkexp == "Y")
                            { chkExpire.Checked = true; }
                            else
                            { chkExpire.Checked = false; }
                            if (qsitem == "Y")
                            { chkQSItem.Checked = true; }
                            else
                            { chkQSItem.Checked = false; }
                            // Both branches copy the value as is, so gcolor1 and gsize1 equal
                            // gcolor and gsize.
                            if (gcolor == "")
                            { gcolor1 = ""; }
                            else
                            { gcolor1 = gcolor; }
                            if (gsize == "")
                            { gsize1 = ""; }
                            else
                            { gsize1 = gsize; }
                            active = dr1["Active"].ToString();
                            int RowIndex = -1;

                            foreach (DataGridViewRow row3 in dataGridView2.Rows)
                            {
                                if (row3.Cells[0].Value.ToString().Equals(poscode))
                                {
                                    RowIndex = row3.Index;
                                    cposcode = dataGridView2[0, RowIndex].Value.ToString();
                                }
                            }

                            // Writes the rate, tax and active state into the outlet's row; outlets
                            // with no record keep the blanks set at the top.
                            if (poscode == cposcode)
                            {
                                dataGridView2[1, RowIndex].Value = rate.ToString();
                                dataGridView2[2, RowIndex].Value = taxText.ToString();
                                if (active == "Y")
                                { dataGridView2[3, RowIndex].Value = true; }
                                else { dataGridView2[3, RowIndex].Value = false; }
                            }
                        }
                    }
                   
                }
            }
            catch (SqlException x)
            {
                x.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception w)
            {
                w.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection even when a query failed between an Open and its Close.
                con.Close();
            }
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace into the item code.
        /// </summary>
        private void txtICode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtICode);
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDescription);
        }

        private void cmbIGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbIGroup);
            // Upper-cases each typed character, so group names are entered in capitals.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbUOM);
        }

        private void cmbICategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbICategory);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Blocks all typed characters, so a brand can only be picked with the mouse or arrow keys.
        /// </summary>
        private void cmbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks typing in the purchase tax box, leaving only picking from its list.
        /// </summary>
        private void cmbPurcTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbIGroup_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbIGroup);
        }

        private void cmbICategory_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbICategory);
        }

        private void cmbUOM_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbUOM);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears the form for a new item and, when the item code is set to auto numbering, puts
        /// the next code into txtICode. The numbering settings come from APOS_Transaction_Type's
        /// 'Item Code' row for the current firm.
        /// </summary>
        private void GETRESET()
        {
            try
            {
                 string Query2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@Firm";
                da = new SqlDataAdapter(Query2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow drTran = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    // Convert.ToInt32 throws on a non-number, which jumps to the catch and skips
                    // clearing the fields below.
                    no = Convert.ToInt32(drTran["Ref_Auto"].ToString());
                    refno = drTran["Prefix"].ToString();
                }
                // If no settings row was found, no keeps whatever value it held before.
                if (no == 1)
                {
                    // Takes the largest Reference_No as the code, for example prefix "IT" with 105
                    // gives "IT105", and an empty prefix gives "105".
                    string get1 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@Firm";
                    cmd = new SqlCommand(get1, con);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader resreader;
                    resreader = cmd.ExecuteReader();
                    if (resreader.Read())
                    {
                        string code = resreader[0].ToString();
                        // A NULL MAX means no reference number is set yet; the user is told and
                        // the item code is left as it was.
                        if (code == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            itemcode = code;
                            if (refno == "") 
                            { txtICode.Text = code; }
                            else { txtICode.Text = refno + code; }

                        }
                    }
                    con.Close();
                }
                else
                {
                    // With manual numbering the code typed by the user is kept, only trimmed.
                    txtICode.Text = txtICode.Text.Trim();
                }
                // Puts the caret after the code, so typing continues at its end.
                txtICode.SelectionStart = txtICode.Text.Length;
                txtDescription.Text = "";
                txtSCode.Text = "";
                cmbIGroup.Text = "";
                cmbUOM.SelectedIndex = -1;
                txtAName.Text = "";
                cmbICategory.Text = "";
                cmbBrand.Text = "";
                cmbDisc.Text = "";
                txtDisc.Text = "";
                txtBARCode.Text = "";
                txtEANCode.Text = "";
                txtPCost.Text = "";
                txtOpnBal.Text = "";
                txtMRP.Text = "";
                cmbPurcTax.SelectedIndex = -1;
                txtRQty.Text = "";
                txtRate.Text = "";
                chkActive.Checked = false;
                txtHSN.Text = "";
                txtMinLevel.Text = "";
                txtRLevel.Text = "";
                txtMaxLevel.Text = "";
                PRODUCTPIC.Image = null;
                cmbSize.Text = "";
                cmbColor.Text = "";
                // Blanks the rate and tax cells and unticks the active box on every outlet row, as
                // the row header click does.
                for (Int32 rowIndex = 0; rowIndex < this.dataGridView2.Rows.Count; rowIndex++)
                {
                    dataGridView2[1, rowIndex].Value = "";
                    dataGridView2[2, rowIndex].Value ="";
                    dataGridView2[3, rowIndex].Value = false;
                }
            }
            catch (SqlException x)
            {
                x.ToString();
            }
            catch (Exception y)
            {
                y.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The grid reuses its editing control, so the handler is taken off first to avoid stacking
        /// it. It is then added back only when the cell being edited is in the rate column, index
        /// 1.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dataGridView2.CurrentCell.ColumnIndex == 1)
            {
                // Saved in tb so that Column1_KeyPress can check the text already typed.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        /// <summary>
        /// Lets only digits, control keys and a single decimal point into a rate cell. For example,
        /// typing "12.5" works, but another "." after it is blocked.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // Checks the whole current text, so a second point is refused wherever the caret
                // is.
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void itemPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the firm through the form's DATAFM delegate before showing it, so the report
            // opens with the firm already set.
            ItemInfoRForm obj = new ItemInfoRForm();
            delItemList dfmDelegate = obj.DATAFM;
            dfmDelegate(firm);
            obj.Show();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Tells the group master which kind of group it handles, through IGDATA, before it is
            // shown.
            cg = "ITEM";
            GroupMaster objNewMDIChild = new GroupMaster(this);
            delPassCG dfmpassCG = objNewMDIChild.IGDATA;
            dfmpassCG(cg);
            // The new group form is only shown when no GroupMaster is open, and it gets this
            // form's owner as its owner.
            if (IsFormAlreadyOpen(typeof(POS.GroupMaster)) == null)
            {
                objNewMDIChild.Owner = this.Owner;
                objNewMDIChild.Show();
            }
            else
            {
                objNewMDIChild.BringToFront();
                objNewMDIChild.Focus();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Passes "ITEM" through ICDATA before showing; unlike the group form, this one is
            // owned by this form.
            cg = "ITEM";
            ItemCategory_Master objNewMDIChild = new ItemCategory_Master(this);
            delPassCG dfmpassCG = objNewMDIChild.ICDATA;
            dfmpassCG(cg);
            if (IsFormAlreadyOpen(typeof(POS.ItemCategory_Master)) == null)
            {
                objNewMDIChild.Owner = this;
                objNewMDIChild.Show();
            }
            else
            {
                objNewMDIChild.BringToFront();
                objNewMDIChild.Focus();
            }
        }

        private void Item_Master_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, and SuppressKeyPress stops the
            // key also reaching the focused control.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);

            }

            if (e.KeyCode == Keys.F1)
            {
                // F1 opens the lookup with "Item Code Help", the group combo box, the firm and the
                // session.
                str = "Item Code Help";
                ListofUser objNewMDIChild = new ListofUser(this);
                delPassData3 dfmpassdata = objNewMDIChild.TXTSSNData;
                dfmpassdata(str, cmbIGroup, firm, session);
                objNewMDIChild.Owner = this;
                objNewMDIChild.Show();
            }

            // F2 and F3 do the same as the group and category picture boxes.
            if (e.KeyCode == Keys.F2)
            {
                cg = "ITEM";
                GroupMaster objNewMDIChild = new GroupMaster(this);
                delPassCG dfmpassCG = objNewMDIChild.IGDATA;
                dfmpassCG(cg);
                if (IsFormAlreadyOpen(typeof(POS.GroupMaster)) == null)
                {
                    objNewMDIChild.Owner = this.Owner;
                    objNewMDIChild.Show();
                }
                else
                {
                    objNewMDIChild.BringToFront();
                    objNewMDIChild.Focus();
                }
            }

            if (e.KeyCode == Keys.F3)
            {
                cg = "ITEM";
                ItemCategory_Master objNewMDIChild = new ItemCategory_Master(this);
                delPassCG dfmpassCG = objNewMDIChild.ICDATA;
                dfmpassCG(cg);
                if (IsFormAlreadyOpen(typeof(POS.ItemCategory_Master)) == null)
                {
                    objNewMDIChild.Owner = this;
                    objNewMDIChild.Show();
                }
                else
                {
                    objNewMDIChild.BringToFront();
                    objNewMDIChild.Focus();
                }
            }

            if (e.KeyCode == Keys.F4)
            {
                // F4 saves through the Save button, so the same click handler runs.
                btnSave.PerformClick();

            }
            if (e.KeyCode == Keys.F5)
            {
                GETRESET();
            }
            // F6 clears the item code and puts the cursor there for a new code.
            if (e.KeyCode == Keys.F6)
            {
                txtICode.Text = "";
                txtICode.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks first, and the form closes only when the user presses OK.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Shows a new colour/size master owned by this form when none is open yet.
        /// </summary>
        private void btnSCMaster_Click(object sender, EventArgs e)
        {
            ColorSizeMaster objNewMDIChild = new ColorSizeMaster();
            if (IsFormAlreadyOpen(typeof(POS.ColorSizeMaster)) == null)
            {
                objNewMDIChild.Owner = this;
                objNewMDIChild.Show();
            }
            else
            {
                objNewMDIChild.BringToFront();
                objNewMDIChild.Focus();
            }
        }
    }
}
