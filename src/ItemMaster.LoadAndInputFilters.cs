/*
 * Loads the item master form: it reads the firm name and session date from the MDI parent's title,
 * sets up the next item code, and fills the item grid, the auto-complete lists, the pick lists and
 * the per-machine settings from SQL Server. It then applies any tax-structure changes scheduled
 * for the session date, and it can start a blinking toolbar warning for items below their reorder
 * level. The steps share the form's con, da, ds, dt and cmd fields and reassign them one query
 * after another, so each step replaces the data the step before it loaded. Two helpers fill the
 * category and group lists. Two timers take turns toggling the toolbar. Key-press handlers limit
 * numeric boxes, and the click handlers open related forms and pass them data through delegates
 * before showing them.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Linq;

#endregion

namespace POS
{
        public partial class ItemMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// All load steps share one try block, so the first query that throws skips every later
        /// step. When that happens, the later pick lists stay unfilled and no scheduled tax change
        /// is applied for that load.
        /// </summary>
        private void Item_Master_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast needs the MDI parent to be a Login form. Any other parent type throws
                // InvalidCastException, and the general catch below handles it.
                Login f1 = (Login)this.MdiParent;
                // The form takes the full working area of the primary screen. The combo-type label
                // and box start hidden, and chkCItem_CheckedChanged shows them.
                Size = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size; label21.Visible = false; cmbType.Visible = false;

                // Example: for a title "POS->Shop A  session", the firm becomes "Shop A", which is
                // the text after "->" up to the next double space. If no double space follows, the
                // length passed to Substring is negative, it throws, and the general catch ends
                // the load.
                String S_Session = MdiParent.Text;
                // The firm name is taken from the MDI parent's title, after "->". The title format
                // is set by the parent form.
                firm = S_Session.Substring(S_Session.IndexOf("->") + 2, S_Session.IndexOf("  ", S_Session.IndexOf("->") + 2) - (S_Session.IndexOf("->") + 2)).Trim();
                Regex mydate;
                // The session date is the first d/d/d group in the parent title. If none is found,
                // date is empty and today's schedule lookup matches nothing.
                mydate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match matchDate;
                matchDate = mydate.Match(S_Session);
                // The matched text is kept exactly as it appears in the title, with no padding or
                // reordering. It is used both for the two date pickers and as the style-103 @Date
                // parameter later on.
                date = matchDate.Value;

                dateTimePicker1.Text = date; dateTimePicker2.Text = date;

                // The machine name is the key for every APOS_Attributes lookup below, so each of
                // those settings is read per machine, not per firm.
                mname = System.Environment.MachineName;

                // Reads the numbering mode and the prefix for item codes of this firm. If there is
                // no row, no and refno keep whatever values they already hold.
                string str1 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@Firm";
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // The connection is opened before Fill. Fill leaves an already open connection
                // open, so it has to be closed right afterwards.
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow dr2 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    // A NULL Ref_Auto turns into "" through ToString. Convert.ToInt32 then throws
                    // FormatException, and the general catch handles it.
                    no = Convert.ToInt32(dr2["Ref_Auto"].ToString());
                    refno = dr2["Prefix"].ToString();
                }

                // A Ref_Auto of 1 means item codes are numbered automatically. Otherwise the code
                // typed by the user is kept as entered.
                if (no == 1)
                {
                    // MAX always returns exactly one row, so Read succeeds even when the firm has
                    // no matching entry. The value is then NULL, which turns into "".
                    string str = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader dr1 = cmd.ExecuteReader();
                    if (dr1.Read())
                    {
                        // This local shadows the Ref_Auto field. An empty MAX means no reference
                        // number is set up for this firm yet.
                        string no = dr1[0].ToString();
                        if (no == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            // itemcode keeps the bare number while the box shows the prefixed
                            // code. With prefix "IT" and number "15", txtICode shows "IT15" and
                            // itemcode stays "15".
                            itemcode = no;
                            if (refno == "")
                                txtICode.Text = no;
                            else
                                txtICode.Text = refno + no;
                        }
                    }
                    con.Close();
                }
                else
                {
                    // In manual mode nothing is generated. Only the text already in the box is
                    // trimmed.
                    txtICode.Text = txtICode.Text.Trim();
                }

                ALIASBIND();
                string s3;
                // Orders codes by their letter prefix and then by the number after it, so "AB2"
                // comes before "AB10". A code with no digit, or with text after its digits,
                // takes no number and follows in code order, as an imported code may.
                s3 = "select Item_Code,Description,Item_Group,Item_Category,Tax_Type,Purchase_Tax,Purchase_Cost,MRP from APOS_Item_Master where Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code ";
                // The connection is closed at this point, so Fill opens it and closes it again by
                // itself. The same holds for every later Fill that has no explicit Open before it.
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The grid columns are bound by DataPropertyName, so their display order can
                // differ from the SELECT order. Here Purchase_Tax is shown before Tax_Type and
                // Item_Category.
                dataGridView1.ColumnCount = 8;
                dataGridView1.Columns[0].Name = "Item_Code";
                dataGridView1.Columns[0].DataPropertyName = "Item_Code";
                dataGridView1.Columns[1].Name = "Description";
                dataGridView1.Columns[1].DataPropertyName = "Description";
                dataGridView1.Columns[2].Name = "Item_Group";
                dataGridView1.Columns[2].DataPropertyName = "Item_Group";
                dataGridView1.Columns[3].Name = "Purchase_Tax";
                dataGridView1.Columns[3].DataPropertyName = "Purchase_Tax";
                dataGridView1.Columns[4].Name = "Tax_Type";
                dataGridView1.Columns[4].DataPropertyName = "Tax_Type";
                dataGridView1.Columns[5].Name = "Item_Category";
                dataGridView1.Columns[5].DataPropertyName = "Item_Category";
                dataGridView1.Columns[6].Name = "Purchase_Cost";
                dataGridView1.Columns[6].DataPropertyName = "Purchase_Cost";
                dataGridView1.Columns[7].Name = "MRP";
                dataGridView1.Columns[7].DataPropertyName = "MRP";
                dataGridView1.DataSource = dt;
                // Clears the row that binding selects by default, so no item looks picked when the
                // form opens.
                dataGridView1.ClearSelection();

                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
                string s4;
                // The description suggestions come from every row of APOS_PurchaseMaster, with no
                // firm filter and with duplicates kept as returned.
                s4 = "select Item_Description from APOS_PurchaseMaster";
                da = new SqlDataAdapter(s4, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                // Suggest mode shows matching entries in a drop-down list but does not complete
                // the text inside the box.
                txtDescription.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtDescription.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtDescription.AutoCompleteCustomSource = coll;
                // code for Auto Complete


                AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();
                string s5;
                // The code suggestions use the same natural ordering as the grid, but they read
                // the codes of all firms, not only the current one.
                s5 = "select Item_Code from APOS_Item_Master order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code";
                da = new SqlDataAdapter(s5, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll1.Add(dt.Rows[i][0].ToString());
                }
                txtICode.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtICode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtICode.AutoCompleteCustomSource = coll1;
                // end code for Auto Complete

                string str4 = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise' and Machine_Name=@Machine_Name";
                // Each machine setting below follows the same pattern. It reads Active for this
                // machine name, keeps the text as it is, and falls back to "False" when no row
                // exists. Later checks compare against "True" exactly, so any other stored text
                // counts as off.
                da = new SqlDataAdapter(str4, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { searchcustid = "False"; }


                string str5 = "select Active from APOS_Attributes where Attributes='Same MRP' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str5, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    savemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { savemrp = "False"; }

                string str6 = "select Active from APOS_Attributes where Attributes='Show POS Description' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str6, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    spd = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { spd = "False"; }

                string str8 = "select Active from APOS_Attributes where Attributes='Mandatory All' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str8, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    mall = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { mall = "False"; }

                // Only active units are listed. When the query returns no rows, the combo keeps
                // the data source it already had.
                string str9 = "select UOM_Code from AUTO_UOM where Status='Active'";
                da = new SqlDataAdapter(str9, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_UOM");
                if (ds.Tables["AUTO_UOM"].Rows.Count > 0)
                {
                    // Binding a data source selects its first row. SelectedIndex -1 then clears
                    // that, so the user has to pick a unit.
                    cmbUOM.DataSource = (ds.Tables["AUTO_UOM"]);
                    cmbUOM.DisplayMember = "UOM_Code";
                    cmbUOM.SelectedIndex = -1;
                }

                // The same tax query runs again further down for cmbSTCODE with its own DataSet.
                // That lets the two combo boxes keep separate selections: this one starts empty
                // and that one starts on the first code.
                string str10 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(str10, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbPurcTax.DataSource = (ds.Tables["APOS_Tax_Structure"]);
                    cmbPurcTax.DisplayMember = "Tax_Structure_Code";
                    cmbPurcTax.SelectedIndex = -1;
                }

                string str12 = "select Brand_Description from APOS_Brand";
                da = new SqlDataAdapter(str12, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Brand");
                if (ds.Tables["APOS_Brand"].Rows.Count > 0)
                {
                    cmbBrand.DataSource = (ds.Tables["APOS_Brand"]);
                    cmbBrand.DisplayMember = "Brand_Description";
                    cmbBrand.SelectedIndex = -1;
                }

                string str14 = "select Size from AUTO_Size";
                da = new SqlDataAdapter(str14, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Size");
                if (ds.Tables["AUTO_Size"].Rows.Count > 0)
                {
                    cmbSize.DataSource = (ds.Tables["AUTO_Size"]);
                    cmbSize.DisplayMember = "Size";
                    cmbSize.SelectedIndex = -1;
                }

                string str15 = "select Color from AUTO_Color";
                da = new SqlDataAdapter(str15, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Color");
                if (ds.Tables["AUTO_Color"].Rows.Count > 0)
                {
                    cmbColor.DataSource = (ds.Tables["AUTO_Color"]);
                    cmbColor.DisplayMember = "Color";
                    cmbColor.SelectedIndex = -1;
                }

                // distinct leaves one entry per discount code even when the master table holds
                // several rows for the same code.
                string str17 = "select distinct Discount_Code from APOS_Discount_Master order by Discount_Code";
                da = new SqlDataAdapter(str17, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Discount_Master");
                if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                {
                    cmbDisc.DataSource = (ds.Tables["APOS_Discount_Master"]);
                    cmbDisc.DisplayMember = "Discount_Code";
                    cmbDisc.SelectedIndex = -1;
                }

                string str18 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(str18, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    // With automatic column generation turned off, only the POS_Code column is
                    // bound from the query. The columns inserted later stay unbound.
                    dataGridView2.AutoGenerateColumns = false;
                    dataGridView2.Columns[0].Name = "POS_Code";
                    dataGridView2.Columns[0].DataPropertyName = "POS_Code";
                    // Tables[0] is the same table that was filled under the name APOS_SaleInfo
                    // just above.
                    dataGridView2.DataSource = ds.Tables[0];
                }

                // This is the same query as above, but with a separate DataSet, so the combo box
                // and the grid do not share one binding source.
                string str26 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(str26, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = (ds.Tables["APOS_SaleInfo"]);
                    cmbPOS.DisplayMember = "POS_Code";
                    // Index 0 selects the first counter by default. The other pick lists start
                    // with no selection (-1).
                    cmbPOS.SelectedIndex = 0;
                }

                string str19 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(str19, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbSTCODE.DataSource = (ds.Tables["APOS_Tax_Structure"]);
                    cmbSTCODE.DisplayMember = "Tax_Structure_Code";
                    // Unlike the purchase-tax list, this structure list starts on its first code,
                    // so a structure code is always chosen once any exist.
                    cmbSTCODE.SelectedIndex = 0;
                }

                // Both helpers reuse the shared da and ds fields and close con in their finally
                // blocks. Anything loaded into ds before this call is therefore replaced.
                CATEGORYBIND();
                GROUPBIND();

                string str20 = "select Active from APOS_Attributes where Attributes='Reorder Level Warning' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str20, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // The value is only checked at the end of the load, after the scheduled tax
                    // changes have been applied.
                    reorder = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { reorder = "False"; }

                string str21 = "select Active from APOS_Attributes where Attributes='Show ISBN' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str21, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // str21 is reused: it held the query text and now holds the setting's value.
                    str21 = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { str21 = "False"; }
                // When ISBN is on, the same fields are relabelled for books. Only the captions
                // change, not the data.
                if (str21 == "True")
                {
                    label7.Text = "ISBN No.";
                    label4.Text = "Publisher Name";
                }
                else
                {
                    label7.Text = "EAN Code";
                    label4.Text = "Alias Name";
                }

                string str23 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(str23, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    // If no default location is set, assignloc keeps its earlier value. If several
                    // locations are flagged as default, the first row returned is used.
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                string str27 = "select Active from APOS_Attributes where Attributes='Set Expire' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str27, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // str27 is reused in the same way, from query text to setting value. The value
                    // only sets the starting state of the checkbox.
                    str27 = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { str27 = "False"; }
                if (str27 == "True")
                {
                    chkExpire.Checked = true;
                }
                else
                {
                    chkExpire.Checked = false;
                }

                string str28 = "select Active from APOS_Attributes where Attributes='Show Color Size' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(str28, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // scz only holds the setting here and is not acted on in this handler.
                    scz = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                { scz = "False"; }


                // These columns are added after POS_Code is bound, at positions 2 and 3. They are
                // only filled later, not from this query.
                DataGridViewTextBoxColumn TaxCodeTC;
                TaxCodeTC = new DataGridViewTextBoxColumn();
                // Each column is inserted before its header is set. The positions 2 and 3 place
                // them right after the columns that already exist.
                dataGridView2.Columns.Insert(2, TaxCodeTC);
                TaxCodeTC.HeaderText = "Tax Code";

                DataGridViewCheckBoxColumn activeTC;
                activeTC = new DataGridViewCheckBoxColumn();
                dataGridView2.Columns.Insert(3, activeTC);
                activeTC.HeaderText = "Active";
                activeTC.Width = 60;

                // Style 103 reads @Date as dd/mm/yyyy, so the session date has to be in that
                // order. Only changes due exactly today are picked up here.
                string str3 = "select Group_Code,POS_Code,Old_TaxStruc,New_TaxStruc,Status,Effect_Date from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Date,103)";
                da = new SqlDataAdapter(str3, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                dt = new DataTable();
                da.Fill(dt);

                // Each scheduled change moves items of one group and POS counter from the old tax
                // structure to the new one. "NT" is the only code treated as non-taxable; any
                // other code is marked taxable.
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    // TaxType is a form field that is set again for each schedule row, before that
                    // row's items are updated.
                    if (dr["New_TaxStruc"].ToString() == "NT")
                    {
                        TaxType = "N-NonTaxable";
                    }

                    else
                    {
                        TaxType = "T-Taxable";
                    }

                    // Only items still on the old structure are matched, so running this again on
                    // items that were already moved changes nothing.
                    string str24 = "select Item_Code  from APOS_Item_Master where Item_Group=@Item_Group and Tax=@Tax and POS_Code=@POS_Code";
                    // An item's Tax column holds its structure code, so matching it against
                    // Old_TaxStruc finds the items this change applies to.
                    da = new SqlDataAdapter(str24, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Group", dr["Group_Code"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Tax", dr["Old_TaxStruc"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                    // This replaces the loop's source table variable. The outer foreach still
                    // walks the rows it was given at the start.
                    dt = new DataTable();
                    da.Fill(dt);
                    // Each item is updated with its own command and opens and closes the
                    // connection around it. Items updated before a later failure therefore stay
                    // updated.
                    foreach (DataRow dr1 in dt.AsEnumerable())
                    {
                        string str = "update APOS_Item_Master set Tax=@Tax, Tax_Type=@Tax_Type where Item_Code=@Item_Code";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@Tax", dr["New_TaxStruc"].ToString());
                        cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                        cmd.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // This runs after that row's items are updated, so the schedule is cleared
                    // only once the item changes are done. It removes every change with the same
                    // effect date, not only the current row.
                    string str2 = "delete from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)";
                    cmd = new SqlCommand(str2, con);
                    // Effect_Date comes back as a DateTime, and ToString writes it in the current
                    // culture's format. Style 103 then reads that text as day/month/year, so this
                    // delete only matches when the culture's format puts the day first.
                    cmd.Parameters.AddWithValue("@Effect_Date", dr["Effect_Date"].ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // The blinking starts only when the warning is enabled for this machine and at
                // least one item is below its reorder level.
                if (reorder == "True")
                {
                    // Casting to float compares the values as numbers. A reorder level of 10
                    // against stock of 9 counts as below the level, which a text comparison of
                    // "10" and "9" would not.
                    string str7 = "select Item_Code,Item_Description from APOS_PurchaseMaster where CAST(ReOrder_Level as Float)>CAST(FQOH as Float)";
                    da = new SqlDataAdapter(str7, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // timer1 and timer2 each hide or show the toolbar for 3 seconds and then
                        // start the other timer, so the toolbar blinks for as long as the form is
                        // open.
                        timer1.Interval = (3000);
                        // The handler is attached once here. Both tick handlers remove it before
                        // adding it again, so timer1 never ends up with more than one
                        // subscription.
                        timer1.Tick += new EventHandler(timer1_Tick);
                        timer1.Start();
                    }
                }
            }
            catch (SqlException e1)
            {
                // The exception text is not kept. The user sees only the fixed error number, and
                // the finally block closes the connection whichever way the method ends.
                e1.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e2)
            {
                e2.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close runs however the method ends. Closing a SqlConnection that is already
                // closed does nothing, so this never fails after a step that already closed it.
                con.Close();
            }
        }
        /// <summary>
        /// Fills the category list with distinct names and leaves nothing selected. Errors are
        /// ignored, so the list simply stays as it was.
        /// </summary>
        public void CATEGORYBIND()
        {
            try
            {
                string str1 = "select distinct Item_Description from APOS_Item_Category_Master ";
                da = new SqlDataAdapter(str1, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                // When the query returns no rows, the combo keeps whatever data source it already
                // had, so an empty table never clears the list.
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbICategory.DataSource = (ds.Tables["APOS_Item_Category_Master"]);
                    cmbICategory.DisplayMember = "Item_Description";
                    cmbICategory.SelectedIndex = -1;
                }
            }
            catch (SqlException e1)
            {
                e1.ToString();
            }
            catch (Exception e2)
            {
                e2.ToString();
            }
            finally
            {
                // Fill has already closed the connection when it opened it itself. Closing again
                // here is harmless and also covers the error path.
                con.Close();
            }
        }

        /// <summary>
        /// Fills the group list with distinct group codes and leaves nothing selected. Errors are
        /// ignored in the same way.
        /// </summary>
        public void GROUPBIND()
        {
            try
            {
                string str1 = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(str1, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Group_Master");
                // Same rule as the category list: with no group rows, cmbIGroup keeps its current
                // items.
                if (ds.Tables["APOS_Group_Master"].Rows.Count > 0)
                {
                    cmbIGroup.DataSource = (ds.Tables["APOS_Group_Master"]);
                    cmbIGroup.DisplayMember = "GroupCode";
                    cmbIGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException e1)
            {
                e1.ToString();
            }
            catch (Exception e2)
            {
                e2.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a timer from firing again while the other one is running.
            timer1.Stop();
            toolStrip1.Visible = false;
            timer2.Interval = (3000);
            // Removing a handler that is not attached does nothing. Removing first and then adding
            // keeps exactly one subscription. Without the removal, every cycle would add another
            // one, and each tick would run the handler that many times.
            timer2.Tick -= new EventHandler(timer2_Tick);
            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Start();
            // DoEvents processes pending window messages, so the change in toolbar visibility is
            // painted before the handler returns.
            System.Windows.Forms.Application.DoEvents();
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // This is the same alternation in reverse: the toolbar is shown again, and timer1
            // takes over for the next 3 seconds.
            timer2.Stop();
            toolStrip1.Visible = true;
            timer1.Interval = (3000);
            // Load already attached timer1_Tick once. Removing before adding keeps it at that
            // single subscription.
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
            System.Windows.Forms.Application.DoEvents();
        }
        private void Item_Master_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // str1 here is the form's field, not the local of the same name in the load handler.
            // It marks the request as a brand request before the delegate is called.
            str1 = "Brand";
            Brand f5 = new Brand(this);
            delPassData2 pd;
            pd = f5.TXTData;
            // Each click creates a new Brand form and shows it without blocking. The owner is set
            // so that form stays tied to this one.
            f5.Owner = this;
            // The brand form is given the combo box before it is shown, so the combo box can be
            // updated from that form.
            pd.Invoke(str1, this.cmbBrand);
            f5.Show();
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point. The point
        /// check looks at txtPCost.
        /// </summary>
        private void txtPurCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true swallows the key so it never reaches the box. A "." typed
            // while txtPCost holds "12.5" is dropped, while a "." typed into "12" goes through.
            if (e.KeyChar == '.')
            {
                if (txtPCost.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// Same rule as the purchase cost box, but the decimal-point check reads txtMRP itself.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// Same decimal rule. The single-point check reads txtOpnBal, whatever control this handler
        /// is attached to.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOpnBal.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// Whole numbers only. A decimal point is rejected here.
        /// </summary>
        private void txtROQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtMinLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// The same whole-number rule as the reorder quantity box. Only digits and control keys
        /// such as Backspace get through.
        /// </summary>
        private void txtROLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

	private void toolStripButton1_Click(object sender, EventArgs e)
	{
	    // Only OK closes the form. Cancel, or closing the message box, leaves the form open.
	    DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

	    if (result1 == DialogResult.OK)
		    Close();
			
	}

        private void btnImage_Click(object sender, EventArgs e)
        {

        }

        private void btnCItem_Click(object sender, EventArgs e)
        {
            // The button does nothing unless the combo-item box is checked.
            if (chkCItem.Checked)
            {
                // A combo type is required before the combo item form can open.
                if (cmbType.Text == "")
                {
                    MessageBox.Show("Please select Combo type");
                    return;
                }
                // str is a form field. It is filled with the trimmed combo type and handed to the
                // ComboItem form through its CTData delegate before that form is shown, so the
                // form has the type when it opens.
                str = cmbType.Text.Trim();
                ComboItem f3 = new ComboItem();
                delPassData pd;
                pd = f3.CTData;
                pd.Invoke(str);
                f3.Show();
            }
        }

        private void btnBColor_Click(object sender, EventArgs e)
        {

        }

        private void chkCItem_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCItem.Checked)
            {
                // Checking the box reveals the combo-type picker that btnCItem_Click needs.
                label21.Visible = true; cmbType.Visible = true;
            }
            else
            { cmbType.Text = ""; label21.Visible = false; cmbType.Visible = false; }
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {

            // The shared str field now marks an item-code help request. session is a form field
            // that the load handler never assigns; that handler reads the title into a local
            // instead.
            str = "Item Code Help";
            ListofUser f2 = new ListofUser(this);
            delPassData3 pd;
            pd = f2.TXTSSNData;
            // The help list is given the group combo box, the firm and the session to work with.
            pd.Invoke(str, this.cmbIGroup, firm, session);
            f2.Owner = this;
            f2.Show();
        }

        private void cmbIGroup_TextChanged(object sender, EventArgs e)
        {

        }



    }
}
