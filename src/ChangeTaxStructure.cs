/*
 * Lets the user move items at one point of sale from an old tax structure to a new one, chosen
 * either by item group or by category. On load the form reads the firm name and working date from
 * its owner's title bar, then fills the combo boxes from the database. Save checks the four combos
 * in order, then inserts or updates a row in APOS_ChangeTaxStructure and rewrites the tax columns
 * of the matching APOS_Item_Master rows. The radio buttons and F1/F2 switch cmbGroup between group
 * and category lists. Every query shares the one connection `con`, opening it just before each
 * command and closing it right after.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
namespace POS
{
    public partial class ChangeTaxStructure : Form
    {
        /// <summary>
        /// Shared by every query on the form; each method opens it just before a command and closes
        /// it right after, so it is closed between steps.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter and data set are overwritten by each query. The tooltip is the single
        /// balloon used for validation messages and is hidden again by the combo MouseClick
        /// handlers.
        /// </summary>
        SqlCommand cmd; SqlDataAdapter da; DataSet ds; ToolTip tooltip = new ToolTip();

        /// <summary>
        /// The values of date and firm come from the owner's title in the Load handler; date
        /// restores the picker after each save, and firm narrows the item-master update.
        /// </summary>
        public string date, defloc, firm;

        public ChangeTaxStructure()
        {
            // CreateConnection must run first so that dlac.SqlCon has a connection string to copy
            // into this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Blocks the system Move command so the dialog stays where it opened.
        /// </summary>
        protected override void WndProc(ref Message m)  // prevent moving the form
        {
            const int WM_SYSCOMMAND = 0x0112; const int SC_MOVE = 0xF010;
            switch (m.Msg)
            {
                // The low four bits of wParam are masked off before comparing. A title-bar drag
                // arrives as 0xF012, which masks to 0xF010, so dragging is blocked as well as
                // keyboard moving.
                case WM_SYSCOMMAND: int command = m.WParam.ToInt32() & 0xfff0; if (command == SC_MOVE) { return; } break;
            }
            base.WndProc(ref m);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The form closes only if the user confirms with OK; Cancel leaves it open.
            DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dialog == DialogResult.OK) { this.Close(); }
        }

        private void Change_TaxStructure_Load(object sender, EventArgs e)
        {
            // The firm is the text after "->" up to the next double space, trimmed. For a title
            // "Main->Firm1  rest", fs lands just past the arrow and firm becomes "Firm1". This
            // parsing runs before the try block, so the title must contain that double space after
            // the arrow.
            Login f = (Login)this.Owner; String a = this.Owner.Text; int fs = a.IndexOf("->") + 2; firm = a.Substring(fs, a.IndexOf("  ", fs) - fs).Trim();
            // date takes the first digits/digits/digits run in the title, or an empty string if
            // the title has none.
            Regex reg = new Regex("(\\d+)[/](\\d+)[/](\\d+)"); Match matc = reg.Match(a); date = matc.Value;

            dateTimePicker1.Text = date;
            try
            {
                string Query1 = "select POS_Code from APOS_SaleInfo";
                // The connection is closed again before the list is bound, because binding cmbPOS
                // raises TextChanged, and cmbPOS_TextChanged opens the same connection.
                da = new SqlDataAdapter(Query1, con); ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_SaleInfo"); con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0]; cmbPOS.ValueMember = "POS_Code";
                    cmbPOS.DisplayMember = "POS_Code";
                    // Picking the first POS changes cmbPOS.Text, which runs cmbPOS_TextChanged and
                    // loads that POS's group codes into cmbGroup.
                    cmbPOS.SelectedIndex = 0;
                }
                // Only active structures are offered, sorted by code. If the query returns no
                // rows, the combo is left unbound.
                string Query2 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(Query2, con); ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_Tax_Structure"); con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbOTStruct.DataSource = ds.Tables[0];
                    cmbOTStruct.DisplayMember = "Tax_Structure_Code";
                    // No old structure is preselected, so Save's empty check forces the user to
                    // choose one.
                    cmbOTStruct.SelectedIndex = -1;
                }
                // The same query is run again into a fresh DataSet, so the new-structure combo is
                // bound to its own table and keeps its own position; two combos bound to one table
                // would share their selection.
                string Query3 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(Query3, con); ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_Tax_Structure"); con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbNTStruct.DataSource = ds.Tables[0];
                    cmbNTStruct.DisplayMember = "Tax_Structure_Code";
                    cmbNTStruct.SelectedIndex = -1;
                }
                // Runs last, so when the purchase master returns rows, its distinct item groups
                // replace the list that cmbPOS_TextChanged just loaded.
                GRPBIND();
            }
            catch (SqlException d) { d.ToString(); MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception d1) { d1.ToString(); MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills cmbGroup with the distinct Item_Group values from the purchase master and leaves
        /// nothing selected. If there are no rows, the previous list stays. Errors are caught and
        /// no message is shown.
        /// </summary>
        void GRPBIND()
        {
            try
            {
                string Query1 = "select distinct Item_Group from APOS_PurchaseMaster";
                da = new SqlDataAdapter(Query1, con); ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_PurchaseMaster"); con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbGroup.DataSource = ds.Tables[0];
                    cmbGroup.DisplayMember = "Item_Group";
                    cmbGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException d) { d.ToString(); }
            catch (Exception d1) { d1.ToString(); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Works the same way as GRPBIND but lists distinct Category values. Because it binds the
        /// same combo, cmbGroup holds either groups or categories, never both.
        /// </summary>
        void CATBIND()
        {
            try
            {
                string Query1 = "select distinct Category from APOS_PurchaseMaster";
                da = new SqlDataAdapter(Query1, con); ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_PurchaseMaster"); con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbGroup.DataSource = ds.Tables[0];
                    cmbGroup.DisplayMember = "Category";
                    cmbGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException d) { d.ToString(); }
            catch (Exception d1) { d1.ToString(); }
            finally { con.Close(); }
        }

        private void Change_TaxStructure_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        /// <summary>
        /// Two passes with the same shape, one for group mode and one for category mode; the radio
        /// buttons share a container, so only one of the two blocks runs. A pass writes nothing
        /// until all four combos are non-blank.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnGROUP.Checked == true)
                {
                    // The checks run in order: POS, group, old structure, new structure. The first
                    // blank one gets the tooltip and focus, and nothing is written.
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please select POS Code", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbGroup.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please select Group", cmbGroup);
                        cmbGroup.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbOTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please Select Tax Structure", cmbOTStruct);
                        cmbOTStruct.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbNTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please Select Tax Structure", cmbNTStruct);
                        cmbNTStruct.Focus();
                    }
                    else
                    {
                        con.Open();
                        // A change record is identified by POS, effective date, group and old
                        // structure. If a row with these four values exists, only its new
                        // structure is overwritten; otherwise a new row is inserted.
                        string Query1 = "select POS_Code,Effect_Date,Group_Code,Old_TaxStruc from APOS_ChangeTaxStructure where POS_Code=@POS_Code and Effect_Date=@Effect_Date "+
                                        "and Group_Code=@Group_Code and Old_TaxStruc=@Old_TaxStruc";
                        cmd = new SqlCommand(Query1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        // The picker text is parsed back into a DateTime with the current culture,
                        // so the comparison uses the date shown in the picker.
                        cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                        SqlDataReader dr = cmd.ExecuteReader();
                        // HasRows is read before con.Close(), because closing the connection also
                        // ends the reader.
                        bool exists = dr != null && dr.HasRows;
                        con.Close();
                        if (exists)
                        {
                            string Query2 = "update APOS_ChangeTaxStructure set New_TaxStruc=@New_TaxStruc where POS_Code=@POS_Code and Group_Code=@Group_Code " +
                             "and Old_TaxStruc=@Old_TaxStruc and Effect_Date=@Effect_Date";
                            cmd = new SqlCommand(Query2, con);
                            cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();

                            cmd.Parameters.Clear();
                            // The new structure is written to both Purchase_Tax and Tax for every
                            // item of this POS, firm and group. Each statement runs on its own
                            // open and close, so an earlier write stays even if this one fails.
                            string Query3 = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax,Tax=@Tax where POS_Code=@POS_Code and Firm=@Firm and Item_Group=@Item_Group";
                            cmd = new SqlCommand(Query3, con);
                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();

                            // After a save the form is reset for the next entry: the selections
                            // are cleared, focus returns to POS, and the picker goes back to the
                            // date taken from the owner's title.
                            MessageBox.Show("Tax Structure Updated Successfully"); cmbGroup.Text = ""; cmbOTStruct.Text = "";
                            cmbNTStruct.Text = ""; cmbPOS.Focus(); dateTimePicker1.Text = date;
                        }
                        else
                        {
                            string Query2 = @"insert into APOS_ChangeTaxStructure(POS_Code,Group_Code,Old_TaxStruc,New_TaxStruc,Effect_Date,Status)
                                         values(@POS_Code,@Group_Code,@Old_TaxStruc,@New_TaxStruc,@Effect_Date,@Status)";
                            cmd = new SqlCommand(Query2, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            // New change rows are always stored with Status "Active".
                            cmd.Parameters.AddWithValue("@Status", "Active");
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();
                            cmd.Parameters.Clear();

                            string Query3 = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax,Tax=@Tax where POS_Code=@POS_Code and Firm=@Firm and Item_Group=@Item_Group";
                            cmd = new SqlCommand(Query3, con);
                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Group", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();

                            MessageBox.Show("Tax Structure Updated Successfully"); cmbGroup.Text = ""; cmbOTStruct.Text = "";
                            cmbNTStruct.Text = ""; cmbPOS.Focus(); dateTimePicker1.Text = date;
                        }
                    }
                    
                }

                // This mirrors the group pass, but the category name is stored in the Group_Code
                // column of the change record.
                if (rbtnCATEGORY.Checked == true)
                {
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please select POS Code", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbGroup.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please select Category", cmbGroup);
                        cmbGroup.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbOTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please Select Tax Structure", cmbOTStruct);
                        cmbOTStruct.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbNTStruct.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty"; tooltip.Show("Please Select Tax Structure", cmbNTStruct);
                        cmbNTStruct.Focus();
                    }
                    else
                    {
                        con.Open();
                        // The duplicate check uses the same four key values as group mode, so a
                        // category and a group with the same name would match the same change
                        // record.
                        string Query1 = "select POS_Code,Effect_Date,Group_Code,Old_TaxStruc from APOS_ChangeTaxStructure where POS_Code=@POS_Code and Effect_Date=@Effect_Date "+
                                        "and Group_Code=@Group_Code and Old_TaxStruc=@Old_TaxStruc";
                        cmd = new SqlCommand(Query1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool exists = dr != null && dr.HasRows;
                        con.Close();
                        if (exists)
                        {
                            string Query2 = "update APOS_ChangeTaxStructure set New_TaxStruc=@New_TaxStruc where POS_Code=@POS_Code and Group_Code=@Group_Code " +
                             "and Old_TaxStruc=@Old_TaxStruc and Effect_Date=@Effect_Date";
                            cmd = new SqlCommand(Query2, con);
                            cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();

                            cmd.Parameters.Clear();
                            // Only this statement differs from group mode: items are matched on
                            // Item_Category instead of Item_Group.
                            string Query3 = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax,Tax=@Tax where POS_Code=@POS_Code and Firm=@Firm and Item_Category=@Item_Category";
                            cmd = new SqlCommand(Query3, con);
                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();

                            MessageBox.Show("Tax Structure Updated Successfully"); cmbGroup.Text = ""; cmbOTStruct.Text = "";
                            cmbNTStruct.Text = ""; cmbPOS.Focus(); dateTimePicker1.Text = date;
                        }
                        else
                        {
                            string Query2 = @"insert into APOS_ChangeTaxStructure(POS_Code,Group_Code,Old_TaxStruc,New_TaxStruc,Effect_Date,Status)
                                         values(@POS_Code,@Group_Code,@Old_TaxStruc,@New_TaxStruc,@Effect_Date,@Status)";
                            cmd = new SqlCommand(Query2, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Group_Code", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Old_TaxStruc", cmbOTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@New_TaxStruc", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Effect_Date", Convert.ToDateTime(dateTimePicker1.Text));
                            cmd.Parameters.AddWithValue("@Status", "Active");
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();
                            cmd.Parameters.Clear();

                            string Query3 = "update APOS_Item_Master set Purchase_Tax=@Purchase_Tax,Tax=@Tax where POS_Code=@POS_Code and Firm=@Firm and Item_Category=@Item_Category";
                            cmd = new SqlCommand(Query3, con);
                            cmd.Parameters.AddWithValue("@Purchase_Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@Tax", cmbNTStruct.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Category", cmbGroup.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();

                            MessageBox.Show("Tax Structure Updated Successfully"); cmbGroup.Text = ""; cmbOTStruct.Text = "";
                            cmbNTStruct.Text = ""; cmbPOS.Focus(); dateTimePicker1.Text = date;
                        }
                    }

                }
            }
            catch (SqlException d) { d.ToString(); MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception d1) { d1.ToString(); MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control does.
        /// </summary>
        private void Change_TaxStructure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter acts like Tab: focus moves forward through tab stops, including nested
                // controls, and wraps at the end. Suppressing the key press stops the Enter from
                // reaching the control.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dialog == DialogResult.OK) { this.Close(); }
                if (dialog == DialogResult.Cancel) { return; }
            }
            // F1 and F2 are shortcuts for the GROUP and CATEGORY radio buttons; checking one
            // raises its CheckedChanged and rebinds cmbGroup.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                rbtnGROUP.Checked = true;
                cmbPOS.Focus();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                rbtnCATEGORY.Checked = true;
                cmbPOS.Focus();
            }

        }

        /// <summary>
        /// Typed characters are discarded, so the combo text can only change by choosing a list
        /// item; the same holds for the other three combos below.
        /// </summary>
        private void cmbOTStruct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbNTStruct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clicking a combo hides any validation balloon that Save attached to it.
        /// </summary>
        private void cmbPOS_MouseClick(object sender, MouseEventArgs e)
        {
            this.tooltip.Hide(this.cmbPOS);
        }

        private void cmbGroup_MouseClick(object sender, MouseEventArgs e)
        {
            this.tooltip.Hide(this.cmbGroup);
        }

        private void cmbOTStruct_MouseClick(object sender, MouseEventArgs e)
        {
            this.tooltip.Hide(this.cmbOTStruct);
        }

        private void cmbNTStruct_MouseClick(object sender, MouseEventArgs e)
        {
            this.tooltip.Hide(this.cmbNTStruct);
        }

        /// <summary>
        /// This runs on every POS text change. Outside category mode it replaces cmbGroup with the
        /// group codes for that POS; while categories are shown the list is left alone.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            // Returns before querying in category mode. When rows come back, the group codes are
            // bound with nothing selected; when none come back, the current list stays.
            if (rbtnCATEGORY.Checked) { return; }
            try
            {
                string Query1 = "select GroupCode from APOS_Group_Master where POS=@POS";
                da = new SqlDataAdapter(Query1, con); da.SelectCommand.Parameters.AddWithValue("@POS", cmbPOS.Text.Trim()); ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_Group_Master"); con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbGroup.DataSource = ds.Tables[0];
                    cmbGroup.ValueMember = "GroupCode";
                    cmbGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException d) { d.ToString(); }
            catch (Exception d1) { d1.ToString(); }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key is also blocked, so the POS text cannot be cleared from the keyboard.
            if (e.KeyCode == Keys.Delete)
            { e.Handled = true; }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dialog == DialogResult.OK) { this.Close(); }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, so switching modes runs this handler and the category handler.
        /// </summary>
        private void rbtnGROUP_CheckedChanged(object sender, EventArgs e)
        {
            label5.Text = "GROUP NAME";
            GRPBIND();
        }

        private void rbtnCATEGORY_CheckedChanged(object sender, EventArgs e)
        {
            // Relabels the field and reloads cmbGroup with categories; any group chosen earlier is
            // lost because CATBIND leaves nothing selected.
            label5.Text = "CATEGORY NAME";
            CATBIND();
        }


    }
}
