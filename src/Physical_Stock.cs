/*
 * Records a physical stock count for one location and posts it over the stored quantities on hand.
 * In Item mode the user resolves an item through txtCode (by code, barcode, short code or
 * description), sets a physical quantity and adds grid rows one by one. In Category and All modes
 * the grid is bound to item master rows and the Phy. QOH column is edited directly. OK inserts
 * each grid row into APOS_Physical_Stock and then triggers the two posting handlers, which rewrite
 * QOH in APOS_PurchaseMaster and APOS_TempRate. Firm and session come from the owner's caption at
 * load and the location from cmbPOS; LevelDATA must be called before the form loads, and all
 * queries share one SqlConnection that is opened and closed around most calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class Physical_Stock : Form
    {
        /// <summary>
        /// Shared adapter, command, data set and table fields; most handlers overwrite them for
        /// their own query, so a value left here by one handler means nothing to the next.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataTable dt;

        /// <summary>
        /// One tooltip reused by btnAdd to point at Help On; cmbSCode_MouseClick and a successful
        /// add hide it again.
        /// </summary>
        System.Windows.Forms.ToolTip tooltip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Title text handed to the help list form in pictureBox3_Click.
        /// </summary>
        public string str;
        /// <summary>
        /// Used here just to obtain the connection string; the constructor copies it into con, and
        /// the queries in this form run on con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The connection for every query in the form; handlers open it right before a call and
        /// close it right after, and the finally blocks close it again when an error interrupts a
        /// query.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// Code of the grid row matched by btnAdd's duplicate scan; btnAdd compares it with the
        /// entry box before offering to overwrite that row.
        /// </summary>
        public string code;

        public string qoh1;
        /// <summary>
        /// Free-plus-physical quantity built in btnPPQoh and written to FQOH.
        /// </summary>
        public string tfqty;

        public int count;
        public int qoh;

        /// <summary>
        /// Delegate shape used to hand the title, location combo, firm and session to the help list
        /// form before it is shown.
        /// </summary>
        public delegate void delPassData(string str, ComboBox pos, string fm, string ssn);
        /// <summary>
        /// Delegate shape used to hand the code box, location code, default location, firm and rate
        /// caption to the MRP list form.
        /// </summary>
        public delegate void delPassMRP(TextBox code, string pcode, string loc, string fm, string text);

        /// <summary>
        /// Builds con from the connection string dlac exposes after CreateConnection, and does so
        /// before InitializeComponent, so con exists before any wired control event can run a
        /// query.
        /// </summary>
        public Physical_Stock()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Public entry for another form to put an item code and description into the entry row.
        /// Setting txtCode.Text fires txtCode_TextChanged, which can blank the description, so the
        /// description is assigned after the code. Unit and QOH are then read from APOS_Item_Master
        /// by code alone, without the firm and location filters that txtCode_Leave uses.
        /// </summary>
        public void PassValue(String code, String desc)
        {
            txtCode.Text = code;
            txtIDesc.Text = desc;
            try
            {
                string sql23 = "select UOM,QOH from APOS_Item_Master where Item_Code=@Item_Code";
                da = new SqlDataAdapter(sql23, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();
                // Rows[0] throws when the code has no master row; the catch blocks below discard
                // that, leaving the unit and QOH boxes as they were.
                DataRow dr = ds.Tables["APOS_Item_Master"].Rows[0];
                txtUnit.Text = dr["UOM"].ToString();
                txtQOH.Text = dr["QOH"].ToString();
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Sets the MRP box from outside; typing into txtMRP is blocked by txtMRP_KeyPress, so this
        /// and the txtCode_Leave lookup are the ways it gets a value.
        /// </summary>
        public void PassMRP(String mrp)
        {
            txtMRP.Text = mrp;
        }

        public string userlevel;
        /// <summary>
        /// Stores the user level; it must be called before the form loads, because
        /// Physical_Stock_Load reads it once to decide whether the location combo is locked.
        /// </summary>
        public void LevelDATA(string level)
        {
            userlevel = level;
        }

        /// <summary>
        /// defloc and getposcode both mirror the trimmed location text (set at load and in
        /// cmbPOS_TextChanged); ratetext is the fixed caption passed with them to the MRP list.
        /// </summary>
        public string defloc, getposcode, ratetext;
        /// <summary>
        /// session and firm are parsed from the owner's caption at load and filter most stock
        /// queries and tag each saved row; time is stamped once per save; mname is the machine name
        /// used to look up the Same MRP attribute.
        /// </summary>
        public string session, firm, time, mname;
        /// <summary>
        /// Free quantity read per row in btnPPQoh; values of zero or less are replaced by 0 before
        /// use.
        /// </summary>
        public double fqty;

        /// <summary>
        /// String flag read from APOS_Attributes at load; btnPPM compares it with exactly "True" to
        /// choose between updating every rate row of an item or only the row whose MRP matches.
        /// </summary>
        public string samemrp = "False";

        /// <summary>
        /// Prepares the form from its owner and the database: parses session and firm from the
        /// owner's caption, fills the location combo, builds the description autocomplete list,
        /// reads this machine's Same MRP flag and binds the category combo. A failure inside the
        /// try shows one generic error, and whatever was loaded before it stays in place.
        /// </summary>
        private void Physical_Stock_Load(object sender, EventArgs e)
        {
            // The owner must be a Login form; this cast sits outside the try, so an owner of
            // another type throws InvalidCastException out of Load.
            Login callingForm = (Login)Owner;
            cmbCategory.Visible = false;
            label4.Visible = false;

            // The serial number for the first manual row starts at 1.
            txtSNo.Text = "1";
            try
            {

                // The owner's caption carries firm and session, for example "Shop -> Main Store
                // --15-16".
                String Para1 = this.Owner.Text;

                // IndexOf("--") + 1 starts the search at the second dash, and the regex takes the
                // first digits-dash-digits run from there: with the example caption the substring
                // is "-15-16" and session becomes "15-16". Without "--" the index is -1 + 1 = 0,
                // so the whole caption is searched; with no match session is the empty string.
                String subPara1 = Para1.Substring(Para1.IndexOf("--") + 1);
                Regex r = new Regex(@"(\d+)[-](\d+)");
                Match m = r.Match(subPara1);
                session = m.Value.ToString();

                // Firm is the caption text after "->", up to the double space after it, trimmed.
                int firmStart = Para1.IndexOf("->") + 2;
                // With the example caption "->" is at index 5, so firmStart is 7, the double space
                // is at 18, and the 11 characters " Main Store" trim to "Main Store". With no
                // double space after "->" the length goes negative, Substring throws, and the
                // catch shows the load error.
                firm = Para1.Substring(firmStart, Para1.IndexOf("  ", firmStart) - firmStart).Trim();
                // The machine name keys the per-machine Same MRP lookup further down.
                mname = System.Environment.MachineName;

                // Level "L" locks the location combo on the default location chosen below.
                if (userlevel == "L")
                {
                    cmbPOS.Enabled = false;
                }



                // The location list is built only when at least one location is marked default:
                // those rows come first and the non-default rows are merged after them, so
                // SelectedIndex 0 lands on a default location. With no default row the combo stays
                // unbound and the location text is empty.
                string sql3 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(sql3, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    String abc1 = "select Location from APOS_DefaultLocation where Default_Set='False'";
                    da = new SqlDataAdapter(abc1, con);
                    DataSet ds2 = new DataSet();
                    con.Open();
                    da.Fill(ds2, "APOS_DefaultLocation");
                    con.Close();
                    ds.Tables[0].Merge(ds2.Tables[0]);

                    // A display column copied from Location is added to the merged table and
                    // becomes the combo's DisplayMember.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {

                        row["All Location"] = row["Location"].ToString();
                    }


                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        if (row["All Location"].ToString() == "")
                        {
                            row["All Location"] = row["Location"].ToString();
                        }
                    }

                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "All Location";
                    cmbPOS.SelectedIndex = 0;

                }
                // Both fields take the selected location here; binding the combo above also fires
                // cmbPOS_TextChanged, which sets them the same way.
                defloc = cmbPOS.Text.Trim();
                getposcode = cmbPOS.Text.Trim();
                ratetext = "Physical Stock";


                // Autocomplete suggestions for txtCode are the item descriptions in
                // APOS_PurchaseMaster; txtCode_Leave can resolve a chosen description back to its
                // item code. Fill opens and closes con by itself here, since con is closed at this
                // point.
                AutoCompleteStringCollection collection = new AutoCompleteStringCollection();
                string query3 = "select Item_Description from APOS_PurchaseMaster";
                da = new SqlDataAdapter(query3, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    collection.Add(dt.Rows[i][0].ToString());
                }
                txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCode.AutoCompleteCustomSource = collection;

                // Focus starts in the code box.
                this.ActiveControl = txtCode;

                // Reads the Same MRP attribute for this machine; the first row's Active value
                // becomes samemrp, and a machine with no row keeps "False".
                string sql = "select Active from APOS_Attributes where Attributes='Same MRP' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Attributes"].Rows[0];
                    samemrp = dr["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }



                // Binds every category description to the category combo with nothing selected;
                // the combo stays hidden until Category or All is chosen in Help On.
                String abc = "Select Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(abc, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Category_Master");
                con.Close();
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCategory.DisplayMember = "Item_Description";
                    cmbCategory.SelectedIndex = -1;
                }

            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con when an exception left it open in the middle of a query.
                con.Close();
            }

        }

        /// <summary>
        /// Swallows the system move command so the window cannot be moved. The low four bits of
        /// WParam are masked off before the comparison with SC_MOVE, because the system uses those
        /// bits itself; every other message goes on to the base procedure.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            const int wmSysCommand = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (message.Msg)
            {
                case wmSysCommand:
                    int command = message.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref message);
        }

        private void Physical_Stock_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Closes only after the user confirms; the toolbar Close button and Escape in
        /// Physical_Stock_KeyDown ask the same question.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Adds or updates one manual row in Item mode. It needs a Help On choice, checks that the
        /// code exists in APOS_Item_Master (by code only), and then searches the grid's code column
        /// for the untrimmed entry text. No match appends a new row from the entry boxes; a match
        /// asks before that row is overwritten in place. In Category and All modes a valid code
        /// does nothing here.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string val1 = txtCode.Text;
            int rowIndex = -1;

            // Help On still shows its initial prompt text, so the tooltip points the user to it
            // and the add stops.
            if (cmbSCode.Text.Trim() == "--Select--")
            {
                tooltip.ToolTipTitle = "Please Select";
                tooltip.Show("Please Select Code", cmbSCode);
                cmbSCode.Focus();
                return;
            }
            con.Open();

            string que = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code";
            cmd = new SqlCommand(que, con);
            cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());

            SqlDataReader dr = cmd.ExecuteReader();
            // Only whether any row came back is used.
            bool recordExist = dr != null && dr.HasRows;
            con.Close();

            if (recordExist)
            {
                if (cmbSCode.SelectedIndex == 0)
                {
                    try
                    {
                        // Every row is scanned, so if several rows matched, the last one would set
                        // rowIndex and code.
                        foreach (DataGridViewRow row in dgvPHYSTOCK.Rows)
                        {
                            if (row.Cells[1].Value.ToString().Equals(val1))
                            {
                                rowIndex = row.Index;
                                code = dgvPHYSTOCK.Rows[rowIndex].Cells[1].Value.ToString();
                            }

                        }
                        if (rowIndex == -1)
                        {
                            // New row: the columns follow the designer order S No, Code,
                            // Description, Unit, MRP, QOH, Phy. QOH, As On Date, with the physical
                            // count taken from numericUpDown2 (0 to 25000) and the picker's
                            // display text used as the date.
                            int n = 0;
                            dgvPHYSTOCK.Rows.Add();
                            n = dgvPHYSTOCK.Rows.Count - 1;
                            dgvPHYSTOCK[0, n].Value = txtSNo.Text.Trim();
                            dgvPHYSTOCK[1, n].Value = txtCode.Text.Trim();
                            dgvPHYSTOCK[2, n].Value = txtIDesc.Text.Trim();
                            dgvPHYSTOCK[3, n].Value = txtUnit.Text.Trim();
                            dgvPHYSTOCK[4, n].Value = txtMRP.Text.Trim();
                            dgvPHYSTOCK[5, n].Value = txtQOH.Text.Trim();
                            dgvPHYSTOCK[6, n].Value = numericUpDown2.Value.ToString();
                            dgvPHYSTOCK[7, n].Value = dateTimePicker1.Text;

                            // The next serial is the largest S No in the grid plus one, not the
                            // row count: with serials 1, 2 and 5 present the box shows 6.
                            int sno = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                            sno++;
                            txtSNo.Text = sno.ToString();

                            // The entry boxes are cleared for the next item except txtMRP;
                            // clearing txtCode also fires txtCode_TextChanged, which blanks the
                            // MRP when no item has an empty code.
                            txtCode.Text = "";
                            txtIDesc.Text = "";
                            txtUnit.Text = "";
                            txtQOH.Text = "";
                            txtCode.Focus();
                            numericUpDown2.Value = 0;
                            tooltip.Hide(cmbSCode);
                            dgvPHYSTOCK.ClearSelection();
                        }
                        else
                        {
                            if (code == txtCode.Text.Trim())
                            {
                                // Overwriting keeps the row's S No and leaves txtSNo as it is;
                                // Cancel leaves both the row and the entry boxes unchanged.
                                if (MessageBox.Show("Item Code Already Exist. Do You want to Update ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                                {

                                    dgvPHYSTOCK[1, rowIndex].Value = txtCode.Text.Trim();
                                    dgvPHYSTOCK[2, rowIndex].Value = txtIDesc.Text.Trim();
                                    dgvPHYSTOCK[3, rowIndex].Value = txtUnit.Text.Trim();
                                    dgvPHYSTOCK[4, rowIndex].Value = txtMRP.Text.Trim();
                                    dgvPHYSTOCK[5, rowIndex].Value = txtQOH.Text.Trim();
                                    dgvPHYSTOCK[6, rowIndex].Value = numericUpDown2.Value.ToString();
                                    dgvPHYSTOCK[7, rowIndex].Value = dateTimePicker1.Text;
                                    txtCode.Text = "";
                                    txtIDesc.Text = "";
                                    txtUnit.Text = "";
                                    txtQOH.Text = "";
                                    numericUpDown2.Value = 0;
                                    txtCode.Focus();
                                }
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        ex.ToString();
                        MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Unknown code: a message, then the box is cleared and refocused, and nothing is
                // added.
                MessageBox.Show("Item Code not found");
                txtCode.Text = "";
                txtCode.Focus();
            }


        }

        /// <summary>
        /// Editing goes through the row header click; this button only tells the user so.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on row header which you want to modify");
        }


        /// <summary>
        /// Saves the grid, then posts it. Each row becomes one insert into APOS_Physical_Stock,
        /// stamped with the same HH:mm:ss time, the picker date, the location, firm, session and
        /// Help On text; in Category and All modes that means every bound item, counted or not. The
        /// inserts run one by one without a transaction, so an error partway leaves earlier rows
        /// saved and skips the posting and clearing below.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                time = DateTime.Now.ToString("HH:mm:ss");
                for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                {
                    string que = "insert into APOS_Physical_Stock(POS_Code,Help_On,S_No,Item_Code,Item_Description,Unit,MRP,QOH,Phy_QOH,Date,Time,Location,Firm,Session)values(@POS_Code,@Help_On,@S_No,@Item_Code,@Item_Description,@Unit,@MRP,@QOH,@Phy_QOH,@Date,@Time,@Location,@Firm,@Session)";
                    cmd = new SqlCommand(que, con);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Help_On", cmbSCode.Text.Trim());
                    // FormattedValue turns an empty cell into an empty string rather than null, so
                    // Phy. QOH cells left unedited in Category or All mode still insert.
                    cmd.Parameters.AddWithValue("@S_No", dgvPHYSTOCK.Rows[i].Cells[0].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Item_Description", dgvPHYSTOCK.Rows[i].Cells[2].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Unit", dgvPHYSTOCK.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@Phy_QOH", dgvPHYSTOCK.Rows[i].Cells[6].FormattedValue.ToString());
                    // The picker text is in "dd MMMM yyyy" form and is parsed back into a date
                    // with the current culture's rules.
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@Time", time);
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }


                // PerformClick has no effect on a disabled button, so each posting button is
                // enabled just for the call and then disabled again, which keeps the user from
                // running it alone. QOH posting to APOS_PurchaseMaster runs before the MRP-wise
                // posting to APOS_TempRate, and each asks its own confirmation; Cancel there skips
                // only that posting.
                btnPPQoh.Enabled = true;
                btnPPQoh.PerformClick();
                btnPPQoh.Enabled = false;

                btnPPM.Enabled = true;
                btnPPM.PerformClick();
                btnPPM.Enabled = false;

                // Both posting handlers catch their own errors and return quietly when they stop
                // early, so this message follows any completed insert loop; the grid is then
                // unbound and emptied, and the serial is reset.
                MessageBox.Show("RECORD SAVED SUCCESSFULLY", "SUCCESS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // DataSource is cleared first because Rows.Clear is not allowed on a bound grid.
                dgvPHYSTOCK.DataSource = null;
                dgvPHYSTOCK.Rows.Clear();
                txtSNo.Text = "1";
                txtCode.Focus();
            }
            catch (SqlException ex)
            {
                // Here the full exception text is shown instead of a fixed error code.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Clears the code, unit, serial and grid; clearing txtCode fires txtCode_TextChanged,
        /// which also blanks description, QOH, MRP and the physical count when no item has an empty
        /// code.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            txtCode.Text = "";
            txtUnit.Text = "";
            txtSNo.Text = "1";
            dgvPHYSTOCK.DataSource = null;
            dgvPHYSTOCK.Rows.Clear();

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Please Click on row header which you want to delete !");
        }

        /// <summary>
        /// Same confirmation as btnClose.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// New clears the Help On and category text, the code and the unit; clearing the category
        /// text fires cmbCategory_TextChanged, which rebinds the grid to the result for an empty
        /// category.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            cmbSCode.Text = "";
            cmbCategory.Text = "";
            txtCode.Text = "";
            txtUnit.Text = "";
        }

        /// <summary>
        /// Opens the help list form with this form as its owner; the delegate passes the title, the
        /// location combo, firm and session before Show, so the list has them when it first
        /// appears.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            str = "Help for Physical Stock";
            ListofUser form2 = new ListofUser(this);
            delPassData ps = new delPassData(form2.TXTSSNData);
            ps(str, this.cmbPOS, this.firm, session);
            form2.Owner = this;
            form2.Show();
        }

        /// <summary>
        /// Switches the layout to match the Help On choice. Item (index 0) shows the entry panel
        /// and the Add, Delete and Modify buttons, with the grid at full width. Category (1) and
        /// All (2) hide them, show the category combo, move the grid and bind it to item master
        /// rows. Unbinding first drops any rows left from an earlier binding.
        /// </summary>
        private void cmbSCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSCode.Text.Trim() == "Item")
            {
                dgvPHYSTOCK.DataSource = null;
                cmbCategory.Visible = false;
                cmbCategory.Visible = false;
                label4.Visible = false;
                panel1.Visible = true;
                btnAdd.Visible = true;
                btnDelete.Visible = true;
                btnModify.Visible = true;
                txtSNo.Text = "1";
                dgvPHYSTOCK.SetBounds(2, 161, 747, 215);
            }
            if (cmbSCode.SelectedIndex == 0)
            {
                dgvPHYSTOCK.DataSource = null;
                cmbCategory.Visible = false;
                cmbCategory.Visible = false;
                label4.Visible = false;
                panel1.Visible = true;
                btnAdd.Visible = true;
                btnDelete.Visible = true;
                btnModify.Visible = true;
                txtSNo.Text = "1";
                dgvPHYSTOCK.SetBounds(2, 161, 747, 215);
            }

            if (cmbSCode.SelectedIndex == 1)
            {
                dgvPHYSTOCK.DataSource = null;
                cmbCategory.Visible = true;
                cmbCategory.Visible = true;
                label4.Visible = true;
                // Manual entry is hidden; in this mode Phy. QOH, the one grid column not marked
                // read-only, is typed straight into the bound rows.
                panel1.Visible = false;
                btnAdd.Visible = false;
                btnDelete.Visible = false;
                btnModify.Visible = false;
                dgvPHYSTOCK.SetBounds(10, 145, 664, 227);

                try
                {
                    // Lists the items of whatever category text the combo shows at this moment;
                    // cmbCategory_TextChanged reruns the same query when the category changes.
                    string que = "select Item_Code,Description,UOM,MRP,QOH from APOS_Item_Master where Item_Category=@Item_Category";
                    da = new SqlDataAdapter(que, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCategory.Text.Trim());
                    DataTable dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    // With AutoGenerateColumns off, only designer columns 1 to 5 are bound, by
                    // DataPropertyName, to the query's Item_Code, Description, UOM, MRP and QOH; S
                    // No, Phy. QOH and As On Date stay unbound and are filled per cell. Renaming
                    // the columns does not change the indexes the rest of the form uses.
                    dgvPHYSTOCK.AutoGenerateColumns = false;
                    dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                    dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                    dgvPHYSTOCK.Columns[2].Name = "Description";
                    dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                    dgvPHYSTOCK.Columns[3].Name = "UOM";
                    dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                    dgvPHYSTOCK.Columns[4].Name = "MRP";
                    dgvPHYSTOCK.Columns[4].DataPropertyName = "MRP";
                    dgvPHYSTOCK.Columns[5].Name = "QOH";
                    dgvPHYSTOCK.Columns[5].DataPropertyName = "QOH";
                    dgvPHYSTOCK.DataSource = dt;
                    dgvPHYSTOCK.ClearSelection();
                    // Serials are written after binding, 1 to n in grid order: three items get 1,
                    // 2 and 3.
                    int sno = 0;

                    for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                    {
                        sno = sno + 1;
                        dgvPHYSTOCK.Rows[i].Cells[0].Value = sno.ToString();
                    }
                }
                catch (SqlException ex)
                {
                    ex.ToString();
                    MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // All: the same layout and column mapping without a category filter. The category
            // combo is shown here too, so choosing a category afterwards narrows the grid through
            // cmbCategory_TextChanged.
            if (cmbSCode.SelectedIndex == 2)
            {
                dgvPHYSTOCK.DataSource = null;
                cmbCategory.Visible = true;
                cmbCategory.Visible = true;
                label4.Visible = true;
                panel1.Visible = false;
                btnAdd.Visible = false;
                btnDelete.Visible = false;
                btnModify.Visible = false;
                dgvPHYSTOCK.SetBounds(10, 145, 664, 227);

                try
                {
                    string que = "select Item_Code,Description,UOM,MRP,QOH from APOS_Item_Master";
                    da = new SqlDataAdapter(que, con);
                    DataTable dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    dgvPHYSTOCK.AutoGenerateColumns = false;
                    dgvPHYSTOCK.Columns[1].Name = "Item_Code";
                    dgvPHYSTOCK.Columns[1].DataPropertyName = "Item_Code";
                    dgvPHYSTOCK.Columns[2].Name = "Description";
                    dgvPHYSTOCK.Columns[2].DataPropertyName = "Description";
                    dgvPHYSTOCK.Columns[3].Name = "UOM";
                    dgvPHYSTOCK.Columns[3].DataPropertyName = "UOM";
                    dgvPHYSTOCK.Columns[4].Name = "MRP";
                    dgvPHYSTOCK.Columns[4].DataPropertyName = "MRP";
                    dgvPHYSTOCK.Columns[5].Name = "QOH";
                    dgvPHYSTOCK.Columns[5].DataPropertyName = "QOH";
                    dgvPHYSTOCK.DataSource = dt;
                    dgvPHYSTOCK.ClearSelection();
                    int sno = 0;

                    for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                    {
                        sno = sno + 1;
                        dgvPHYSTOCK.Rows[i].Cells[0].Value = sno.ToString();
                        // The picker's date text goes into column 7, the as-on date, as in Item mode.
                        dgvPHYSTOCK.Rows[i].Cells[7].Value = dateTimePicker1.Text;
                    }
                }
                catch (SqlException ex)
                {
                    ex.ToString();
                    MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on every change of the category text, including typing, binding and clearing, and
        /// rebinds the grid to that category's items. The column mapping and AutoGenerateColumns
        /// setting made in cmbSCode_SelectedIndexChanged carry over; serials are then written into
        /// the unbound first column.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string que = "select Item_Code,Description,UOM,MRP,QOH from APOS_Item_Master where Item_Category=@Item_Category";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCategory.Text.Trim());
                dt = new DataTable();
                con.Open();
                da.Fill(dt);
                con.Close();
                dgvPHYSTOCK.DataSource = dt;
                int sno = 0;

                for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                {
                    sno = sno + 1;
                    dgvPHYSTOCK.Rows[i].Cells[0].Value = sno.ToString();
                }

                for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                {

                    // As in All mode, column 7 receives the date text.
                    dgvPHYSTOCK.Rows[i].Cells[7].Value = dateTimePicker1.Text;
                }

            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Posts the grid's physical counts to APOS_PurchaseMaster for the selected location and
        /// firm. For each row it first checks that a purchase row exists; the first row without one
        /// ends the whole loop, so later rows are not posted while earlier ones already are. Cancel
        /// at the prompt posts nothing.
        /// </summary>
        private void btnPPQoh_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult msg = MessageBox.Show("Do You want to Post Physical QOH Instead ofQOH", "Point of Sale System", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (msg == DialogResult.OK)
                {
                    for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                    {
                        con.Open();
                        bool recordexist = false;
                        string que = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(que, con);
                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        recordexist = dr != null && dr.HasRows;
                        con.Close();

                        if (recordexist)
                        {
                            if (cmbSCode.SelectedIndex == 0)
                            {

                                String qoh = "select Free_Qty from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(qoh, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Item_Master");
                                con.Close();
                                DataRow dr1 = ds.Tables["APOS_Item_Master"].Rows[0];
                                // Free_Qty comes from the first matching purchase row and is
                                // parsed with the current culture.
                                fqty = Convert.ToDouble(dr1["Free_Qty"].ToString());

                                // Free quantity below zero counts as zero, and FQOH becomes free
                                // plus physical: free 4 with a count of 10 gives QOH "10" and FQOH
                                // "14"; free -3 with a count of 10 gives FQOH "10".
                                if (fqty <= 0)
                                {
                                    fqty = 0;
                                    tfqty = ((fqty + Convert.ToDouble(dgvPHYSTOCK.Rows[i].Cells[6].Value)).ToString());
                                }
                                else
                                {
                                    tfqty = ((fqty + Convert.ToDouble(dgvPHYSTOCK.Rows[i].Cells[6].Value)).ToString());
                                }


                                // QOH is replaced by the counted quantity, not adjusted by it.
                                String qoh1 = "update APOS_PurchaseMaster set QOH=@QOH,FQOH=@FQOH where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(qoh1, con);
                                cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[6].Value.ToString());
                                cmd.Parameters.AddWithValue("@FQOH", tfqty);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }
                            // In Category and All modes the physical count column is not read
                            // here: QOH is set to '0' for each listed item the loop reaches that
                            // has a purchase row.
                            if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                            {
                                String qoh1 = "update APOS_PurchaseMaster set QOH='0' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(qoh1, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }
                        }

                        // Stops at the first item with no purchase row; the finally block still
                        // closes con.
                        if (recordexist == false)
                        {
                            return;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // The exception message is shown under a fixed caption.
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40046", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40046", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clicking Help On dismisses the prompt tooltip from btnAdd.
        /// </summary>
        private void cmbSCode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSCode);
        }


        /// <summary>
        /// A row header click asks Yes to modify, No to delete, Cancel to do nothing. Yes copies
        /// the row's cells into the entry boxes, code first, so txtCode_TextChanged runs before the
        /// rest are set; pressing Add afterwards finds that code in the grid and offers to
        /// overwrite the row.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The delete path removes the row that holds the current cell.
            int rowIndext = dgvPHYSTOCK.CurrentCell.RowIndex;
            DialogResult msg = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (msg == DialogResult.Yes)
            {

                txtCode.Text = dgvPHYSTOCK[1, e.RowIndex].Value.ToString();
                txtIDesc.Text = dgvPHYSTOCK[2, e.RowIndex].Value.ToString();
                txtUnit.Text = dgvPHYSTOCK[3, e.RowIndex].Value.ToString();
                txtQOH.Text = dgvPHYSTOCK[4, e.RowIndex].Value.ToString();

            }
            if (msg == DialogResult.No)
            {
                // After removal every row is renumbered from 1 in grid order, and txtSNo ends at
                // count plus one: deleting the second of rows 1, 2, 3 leaves 1 and 2 and shows 3.
                int i = 1;
                foreach (DataGridViewRow singleRow in dgvPHYSTOCK.SelectedRows)
                {
                    dgvPHYSTOCK.Rows.RemoveAt(rowIndext);

                    for (int j = 0; j < dgvPHYSTOCK.Rows.Count; j++)
                    {

                        dgvPHYSTOCK.Rows[j].Cells[0].Value = i.ToString();

                        i = i + 1;
                        txtSNo.Text = i.ToString();
                    }
                }


                // Recomputes the next serial: 1 for an empty grid, otherwise the largest serial
                // plus one, which after renumbering equals the row count plus one.
                if (Convert.ToInt32(dgvPHYSTOCK.Rows.Count.ToString()) == 0)
                {
                    txtSNo.Text = "1";
                }
                else
                {
                    int sno = dgvPHYSTOCK.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    sno++;
                    txtSNo.Text = sno.ToString();
                }
            }

        }

        /// <summary>
        /// Runs on every change of txtCode, including each keystroke and programmatic sets. If the
        /// text is not an exact Item_Code for this firm, the description, unit, QOH, MRP and
        /// physical count are blanked, so a partly typed code shows an empty row. Barcodes, short
        /// codes and descriptions also clear the boxes here; txtCode_Leave resolves them
        /// afterwards.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                string que1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                cmd = new SqlCommand(que1, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                bool recordexist = dr != null && dr.HasRows;
                con.Close();


                if (recordexist == false)
                {
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                    numericUpDown2.Value = 0;
                }
            }

            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Form-level key handling, which sees keys before the focused control because KeyPreview
        /// is on. Enter on an empty txtCode jumps to OK; with text it counts rate rows in
        /// APOS_TempRate for this item, location and firm, opens the MRP list when there is more
        /// than one, then moves focus on. Enter elsewhere acts like Tab, and Escape anywhere asks
        /// to close.
        /// </summary>
        private void Physical_Stock_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtCode.Focused == true)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (string.IsNullOrEmpty(txtCode.Text.Trim()) == true)
                    {
                        btnOk.Focus();
                    }
                    else
                    {
                        // Suppressing the key keeps the Enter from reaching the text box.
                        e.SuppressKeyPress = true;
                        string a = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(a, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        // COUNT(*) comes back as an int, so the direct cast holds.
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();

                        // Exactly one rate row opens no list, and the MRP then comes from
                        // APOS_PurchaseMaster in txtCode_Leave. Two or more open the MRP list,
                        // with the code box, location codes, firm and rate caption passed through
                        // the delegate before Show.
                        if (count > 1)
                        {
                            MRPLIST form2 = new MRPLIST(this);
                            delPassMRP ps = new delPassMRP(form2.DATA);
                            ps(txtCode, getposcode, (defloc), firm, ratetext);
                            form2.Owner = this;
                            form2.Show();
                        }

                        if (string.IsNullOrEmpty(txtCode.Text.Trim()) == true)
                        {
                            txtCode.Focus();
                        }
                        else
                        {
                            // Moving focus out of txtCode fires txtCode_Leave, which resolves the
                            // entry and fills the other boxes.
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                    
                }
            }
            else
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }

            if(e.KeyCode==Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;

            }




        }

        /// <summary>
        /// Opens the English help document from its fixed install path; the Hindi item below does
        /// the same for the Hindi document.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Contoso Tools\RETAIL PLUS\English Help\Physical Stock English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Contoso Tools\RETAIL PLUS\Hindi Help\Physical Stock.docx");
        }

        /// <summary>
        /// Help On accepts no typed characters; it changes only when an entry is picked from the
        /// list.
        /// </summary>
        private void cmbSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The description box swallows every typed character, Backspace included, so its value
        /// comes only from lookups and code.
        /// </summary>
        private void txtIDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// S No accepts digits and control keys such as Backspace only; btnAdd copies it into the
        /// grid as typed.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The unit is not typed either; it comes from the item lookups.
        /// </summary>
        private void txtUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete is marked handled as well, alongside the KeyPress handler that blocks typed
        /// characters; the description, serial and unit boxes below do the same.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtIDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resolves whatever was typed into txtCode to one item. Four existence checks, each
        /// filtered by firm, test the text as Item_Code, BarCode, Short_Code and Description; the
        /// first match in that order wins, so text that is one item's code and another's barcode
        /// resolves as the code. The match replaces txtCode with the item's Item_Code, then fills
        /// description and unit from APOS_Item_Master and QOH and MRP from APOS_PurchaseMaster for
        /// the selected location.
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                bool recordexist = false;
                String query99 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                cmd = new SqlCommand(query99, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr9 = null;
                dr9 = cmd.ExecuteReader();
                recordexist = dr9 != null && dr9.HasRows;
                con.Close();

                con.Open();
                bool recordexist1 = false;
                // An empty box skips the remaining three lookups and leaves their flags false.
                if (string.IsNullOrEmpty(txtCode.Text.Trim()) == true)
                {
                    recordexist1 = false;
                }
                else
                {
                    String query991 = "select BarCode from APOS_Item_Master where BarCode=@BarCode and Firm=@Firm";
                    cmd = new SqlCommand(query991, con);
                    cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr91 = null;
                    dr91 = cmd.ExecuteReader();
                    recordexist1 = dr91 != null && dr91.HasRows;
                }
                con.Close();


                con.Open();
                bool recordexist2 = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()) == true)
                {
                    recordexist2 = false;
                }
                else
                {
                    String query992 = "select Short_Code from APOS_Item_Master where Short_Code=@Short_Code and Firm=@Firm";
                    cmd = new SqlCommand(query992, con);
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr92 = null;
                    dr92 = cmd.ExecuteReader();
                    recordexist2 = dr92 != null && dr92.HasRows;
                }
                con.Close();

                con.Open();
                bool recordexist3 = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()) == true)
                {
                    recordexist3 = false;
                }
                else
                {
                    String query993 = "select Description from APOS_Item_Master where Description=@Description and Firm=@Firm";
                    cmd = new SqlCommand(query993, con);
                    cmd.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr93 = null;
                    dr93 = cmd.ExecuteReader();
                    recordexist3 = dr93 != null && dr93.HasRows;
                }
                con.Close();

                if (recordexist == true)
                {
                    String query995 = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query995, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr11 = ds.Tables["APOS_Item_Master"].Rows[0];
                        // txtCode is set to the item code before the other boxes are filled, so
                        // the clearing in txtCode_TextChanged sees an existing code and leaves
                        // them alone.
                        txtCode.Text = dr11["Item_Code"].ToString();
                        txtIDesc.Text = dr11["Description"].ToString();
                        txtUnit.Text = dr11["UOM"].ToString();

                        String query991 = "select QOH,MRP from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(query991, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        // QOH and MRP come from the purchase row for this location; an item with
                        // no purchase row here makes Rows[0] throw, and the catch shows the
                        // exception message with the boxes partly filled.
                        DataRow dr991 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr991["QOH"].ToString();
                        txtMRP.Text = dr991["MRP"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }

                else if (recordexist1 == true)
                {
                    // Barcode match: the first item carrying that barcode supplies the Item_Code,
                    // so a scanned barcode is replaced in the box by that item's code before the
                    // usual fill.
                    String query994 = "select Item_Code  from APOS_Item_Master where BarCode=@BarCode and Firm=@Firm";
                    da = new SqlDataAdapter(query994, con);
                    da.SelectCommand.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr142 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr142["Item_Code"].ToString();

                    String query995 = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query995, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr10 = ds.Tables["APOS_Item_Master"].Rows[0];
                        txtCode.Text = dr10["Item_Code"].ToString();
                        txtIDesc.Text = dr10["Description"].ToString();
                        txtUnit.Text = dr10["UOM"].ToString();

                        String query991 = "select QOH,MRP from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(query991, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr991 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr991["QOH"].ToString();
                        txtMRP.Text = dr991["MRP"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }

                else if (recordexist2 == true)
                {
                    // Short code match works like the barcode branch; this query leaves out QOH,
                    // which is read from APOS_PurchaseMaster below in any case.
                    String query994 = "select Item_Code  from APOS_Item_Master where Short_Code=@Short_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query994, con);
                    da.SelectCommand.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr143 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr143["Item_Code"].ToString();

                    String query995 = "select UOM,Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query995, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr12 = ds.Tables["APOS_Item_Master"].Rows[0];
                        txtCode.Text = dr12["Item_Code"].ToString();
                        txtIDesc.Text = dr12["Description"].ToString();
                        txtUnit.Text = dr12["UOM"].ToString();

                        String query991 = "select QOH,MRP from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(query991, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr991 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr991["QOH"].ToString();
                        txtMRP.Text = dr991["MRP"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }

                else if (recordexist3 == true)
                {
                    // Description match, as offered by the autocomplete list: the first item with
                    // that exact description supplies the code.
                    String query995 = "select Item_Code  from APOS_Item_Master where Description=@Description and Firm=@Firm";
                    da = new SqlDataAdapter(query995, con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr134 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr134["Item_Code"].ToString();

                    String query996 = "select UOM,Item_Code,Description,QOH from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query996, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr14 = ds.Tables["APOS_Item_Master"].Rows[0];
                        txtCode.Text = dr14["Item_Code"].ToString();
                        txtIDesc.Text = dr14["Description"].ToString();
                        txtUnit.Text = dr14["UOM"].ToString();

                        String query991 = "select QOH,MRP from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(query991, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        con.Close();
                        DataRow dr991 = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                        txtQOH.Text = dr991["QOH"].ToString();
                        txtMRP.Text = dr991["MRP"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Item doesn't Exist");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }

                else if (recordexist == false) //Condition Satisfy then reset all
                {
                    // Reached only when none of the four lookups matched, which leaves recordexist
                    // false; the entry boxes are blanked and the text stays as typed.
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                }

                else if (recordexist1 == false) //Condition Satisfy then reset all
                {
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                }

                else if (recordexist2 == false) //Condition Satisfy then reset all
                {
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                }

                else if (recordexist3 == false) //Condition Satisfy then reset all
                {
                    txtIDesc.Text = "";
                    txtUnit.Text = "";
                    txtQOH.Text = "";
                    txtMRP.Text = "";
                }

            }

            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// MRP is not typed; it comes from txtCode_Leave or PassMRP, or is cleared by
        /// txtCode_TextChanged.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Keeps both location fields equal to the trimmed combo text, so the MRP list and the
        /// saved POS_Code follow the current location.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            defloc = cmbPOS.Text.Trim();
            getposcode = cmbPOS.Text.Trim();
        }

        /// <summary>
        /// Posts the physical counts to APOS_TempRate, whose rate rows carry their own MRP and QOH,
        /// after the same purchase-row check and early stop as btnPPQoh. samemrp picks the matching
        /// rule: "True" ignores MRP, and anything else also matches the grid row's MRP.
        /// </summary>
        private void btnPPM_Click(object sender, EventArgs e)
        {

            try
            {
                DialogResult msg = MessageBox.Show("Do You want to Post Physical QOH Instead ofQOH", "Point of Sale System", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (msg == DialogResult.OK)
                {
                    // Same MRP on: every rate row for the item at this location gets the counted
                    // QOH. With rates 50 and 60 and a count of 8, both rows become 8.
                    if (samemrp == "True")
                    {
                        for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                        {
                            con.Open();
                            bool recordexist = false;
                            string que = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(que, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = null;
                            dr = cmd.ExecuteReader();
                            recordexist = dr != null && dr.HasRows;
                            con.Close();

                            if (recordexist)
                            {
                                if (cmbSCode.SelectedIndex == 0)
                                {
                                    con.Open();
                                    // Existence check only; the MRP value read here is not used.
                                    string query99 = "select MRP from APOS_TempRate where  Firm=@Firm and Location=@Location and Item_Code=@Item_Code ";
                                    cmd = new SqlCommand(query99, con);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());

                                    SqlDataReader dr9 = null;
                                    dr9 = cmd.ExecuteReader();
                                    bool recordexist9 = dr9 != null && dr9.HasRows;
                                    con.Close();
                                    if (recordexist9 == true)
                                    {

                                        String qoh1 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(qoh1, con);
                                        cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[6].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                }



                                // As in btnPPQoh, Category and All modes write '0' instead of the
                                // count.
                                if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                                {
                                    String qoh1 = "update APOS_TempRate set QOH='0' where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(qoh1, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }

                            if (recordexist == false)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Same MRP off: only the rate row whose MRP equals the grid's MRP cell is
                        // changed. With rates 50 and 60, a row showing MRP 60 and a count of 8
                        // sets just the 60 row to 8; an MRP with no rate row updates nothing.
                        for (int i = 0; i < dgvPHYSTOCK.Rows.Count; i++)
                        {
                            con.Open();
                            bool recordexist = false;
                            string que = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(que, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = null;
                            dr = cmd.ExecuteReader();
                            recordexist = dr != null && dr.HasRows;
                            con.Close();

                            if (recordexist)
                            {
                                if (cmbSCode.SelectedIndex == 0)
                                {
                                    con.Open();
                                    string query99 = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code ";
                                    cmd = new SqlCommand(query99, con);
                                    // The MRP text from column 4 joins item, location and firm in
                                    // the match.
                                    cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());

                                    SqlDataReader dr9 = null;
                                    dr9 = cmd.ExecuteReader();
                                    bool recordexist9 = dr9 != null && dr9.HasRows;
                                    con.Close();
                                    if (recordexist9 == true)
                                    {

                                        String qoh1 = "update APOS_TempRate set QOH=@QOH where Item_Code=@Item_Code  and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(qoh1, con);
                                        cmd.Parameters.AddWithValue("@QOH", dgvPHYSTOCK.Rows[i].Cells[6].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                }



                                // Category and All modes zero only the rate row that has the
                                // listed MRP.
                                if (cmbSCode.SelectedIndex == 1 || cmbSCode.SelectedIndex == 2)
                                {
                                    String qoh1 = "update APOS_TempRate set QOH='0' where Item_Code=@Item_Code and Location=@Location and MRP=@MRP and Firm=@Firm";
                                    cmd = new SqlCommand(qoh1, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", dgvPHYSTOCK.Rows[i].Cells[1].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@MRP", dgvPHYSTOCK.Rows[i].Cells[4].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }

                            // The first item without a purchase row ends the posting, as in
                            // btnPPQoh.
                            if (recordexist == false)
                            {
                                return;
                            }
                        }

                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40046", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40046", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
    }
}
