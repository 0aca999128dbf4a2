/*
 * Clears data from the point-of-sale database on request: the master option truncates whole
 * tables, and the transaction option deletes rows in a date range for the session, firm, till and
 * location. Load reads the session and firm from the owner window's caption. It fills the till and
 * location combos and the two checklist grids, and it reads the backup flag and target drive.
 * btnOk_Click then optionally takes a full SMO database backup and walks the visible grid, running
 * a fixed set of statements for each checked row whose text matches a known literal. All database
 * work shares one SqlConnection field, opened and closed around each group of statements with no
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace POS
{
    /// <summary>
    /// Maintenance form that truncates chosen master tables, or deletes transactions for a date
    /// range, till and location. It can first back up the database through SMO. Each grid row's
    /// display text decides which SQL runs, so that text must match the literals in btnOk_Click.
    /// </summary>
    public class DataInitialization : Form
    {
        /// <summary>
        /// Window message a form receives for system-menu commands; WndProc uses it with SC_CLOSE
        /// to pick out close requests.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// System command code for close, compared after masking the low four bits of wParam, which
        /// Windows reserves for its own use.
        /// </summary>
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// Scratch command, adapter and table fields reused by Load and btnOk_Click; each block
        /// replaces them, so no value is meant to outlive the block that set it.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Backup folder, rebuilt from drive on each backup run.
        /// </summary>
        string directory;
        /// <summary>
        /// Full connection string, kept so the backup can read the server name and database name
        /// from it.
        /// </summary>
        string connectionString;
        string session;
        string firm;
        /// <summary>
        /// SMO server built from the connection string's data source only, so the connection
        /// string's other settings are not passed to it.
        /// </summary>
        Server srv;
        /// <summary>
        /// Shared connection for every query on the form; the constructor replaces this initial
        /// empty instance.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Root path for backups, read from AUTO_Drive in Load; it must end in a backslash because
        /// the folder name is appended directly.
        /// </summary>
        string drive;
        /// <summary>
        /// Backup flag text from APOS_Attributes; only the exact string "True" turns the backup on.
        /// </summary>
        string bkactive;

        private IContainer components = null;
        private Button btnOk;
        private Button btnClose;
        private RadioButton rbtnTI;
        private RadioButton rbtnMI;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewCheckBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Label label2;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label3;
        private Label label4;
        private ComboBox cmbLoc;
        private ComboBox cmbPOS;

        /// <summary>
        /// Builds the connection before InitializeComponent, so the controls exist only once
        /// connection setup has succeeded. The form's connection is a new SqlConnection on the same
        /// connection string, so opening or closing it does not touch the DataLAccess connection.
        /// </summary>
        public DataInitialization()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            connectionString = dlac.SqlCon.ConnectionString;
            InitializeComponent();
        }

        /// <summary>
        /// Drops every system close command, so the title-bar close button and Alt+F4 do nothing.
        /// The form closes only through the confirmed Close calls in the button, tool strip and
        /// Escape handlers. All other messages, including other system commands, go on to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    if ((m.WParam.ToInt32() & 0xFFF0) == SC_CLOSE)
                    {
                        //HANDLE THE CLOSE.
                        return;
                    }
                    break;
            }
            //NOT HANDLED ALL THE SAME:
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs once when the form is first shown. It sets master mode's layout by hand because
        /// InitializeComponent sets rbtnMI.Checked before attaching its CheckedChanged handler, so
        /// that handler never ran for the initial state. The statements run in order inside one
        /// try, so a failure part-way leaves every later combo, grid and setting unfilled.
        /// </summary>
        private void DataInitialization_Load(object sender, EventArgs e)
        {
            // The owner must be a Login form; any other owner type throws InvalidCastException
            // here, outside the try, and the error escapes Load.
            Login p = (Login)Owner;
            dataGridView2.Visible = false;
            label1.Visible = false;
            label2.Visible = false;
            dateTimePicker1.Visible = false;
            dateTimePicker2.Visible = false;
            // Buttons sit at y 370 in master mode and move to 430 in transaction mode, below the
            // date pickers and the lower grid.
            btnOk.Location = new Point(103, 370);
            btnClose.Location = new Point(187, 370);
           
            try
            {
                string f = Owner.Text;
                // Taking text from one past the first "--" leaves the second hyphen at the front.
                // For "POS--7-8->Shop A  Ready", ses is "-7-8->Shop A  Ready" and the regex picks
                // the first digits-hyphen-digits run, "7-8". Without "--", IndexOf gives -1 and
                // the whole caption is searched.
                string ses = f.Substring(f.IndexOf("--") + 1);
                Regex r = new Regex(@"(\d+)[-](\d+)");
                Match m = r.Match(ses);
                session = m.Value;
                // The second argument to Substring is a length, measured from the "->" position to
                // the first double space after it. If no double space follows, IndexOf returns -1
                // and Substring throws. That exception lands in the generic catch below, leaving
                // firm, the combos, the grids and the backup settings unset.
                int firmStart = f.IndexOf("->") + 2;
                // For "POS--7-8->Shop A  Ready", firmStart is 10, the double space is at 16, the
                // length is 6, and firm is "Shop A".
                firm = f.Substring(firmStart, f.IndexOf("  ", firmStart) - firmStart).Trim();

                // Till codes for cmbPOS. When the table is empty the combo stays unbound and its
                // Text is empty, which then becomes @POSCode.
                string st = "select POS_Code from APOS_SaleInfo order by POS_Code";
                da = new SqlDataAdapter(st, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    cmbPOS.DataSource = dt;
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

                // Location names for cmbLoc, bound the same way; an empty table leaves @Location
                // empty.
                string pos = "select Location from APOS_DefaultLocation order by Location";
                da = new SqlDataAdapter(pos, con);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    cmbLoc.DataSource = dt;
                    cmbLoc.DisplayMember = "Location";
                    cmbLoc.SelectedIndex = 0;
                }
                // Each Master_Data value becomes one checklist row. btnOk_Click acts only on
                // values that exactly match its literals, such as "All" or "Item Master"; any
                // other text is listed but ignored.
                string qry1 = "select Master_Data from AUTO_MasterData";
                da = new SqlDataAdapter(qry1, con);
                dt = new DataTable();
                da.Fill(dt);
                // Turning off auto-generation keeps the designer's two columns. Only column 1 is
                // bound to the query; the checkbox column 0 is unbound, so ticks live only in the
                // grid cells.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[1].Name = "Master_Data";
                dataGridView1.Columns[1].DataPropertyName = "Master_Data";
                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();

                // Transaction checklist rows, bound like the master grid; their text must match
                // the literals in the transaction branch of btnOk_Click.
                string qry2 = "select Transaction_Data from AUTO_TransactionData";
                da = new SqlDataAdapter(qry2, con);
                dt = new DataTable();
                da.Fill(dt);
                dataGridView2.AutoGenerateColumns = false;
                dataGridView2.Columns[1].Name = "Transaction_Data";
                dataGridView2.Columns[1].DataPropertyName = "Transaction_Data";
                dataGridView2.DataSource = dt;
                dataGridView2.ClearSelection();

                string s1 = "select Active from APOS_Attributes where Attributes='Active Backup'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                // Opening before Fill keeps the connection open across the fill, which would
                // otherwise open and close it itself; the explicit Close then ends it.
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();

                // No matching attribute row means no backup.
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Attributes"].Rows[0];
                    bkactive = dr["Active"].ToString();
                }
                else
                {
                    bkactive = "False";
                }

                // Only the first row's Drive is used; with no rows the fallback is the D drive
                // root.
                string select2 = "select Drive from AUTO_Drive";
                da = new SqlDataAdapter(select2, con);

                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    drive = ds.Tables[0].Rows[0]["Drive"].ToString();
                }
                else
                {
                    drive = @"D:\";
                }
            }
            catch (SqlException sex)
            {
                // Both catch blocks show the same fixed message and discard the exception text, so
                // SQL and other failures look identical to the user.
                sex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this is harmless after the
                // explicit closes above.
                con.Close();
            }
        }

        /// <summary>
        /// Adds the six filter parameters to one command. Each command needs its own set because a
        /// SqlParameter can belong to only one collection. Every command gets all six even when its
        /// SQL uses fewer, which SqlClient allows. The dates go as the pickers' display text, and
        /// SQL converts them with style 103 (day/month/year). session and firm are null if Load
        /// failed before setting them.
        /// </summary>
        private void AddFilterParameters(SqlCommand command)
        {
            command.Parameters.AddWithValue("@FromDate", dateTimePicker1.Text);
            command.Parameters.AddWithValue("@ToDate", dateTimePicker2.Text);
            command.Parameters.AddWithValue("@Session", session);
            command.Parameters.AddWithValue("@Firm", firm);
            // Trimmed combo text is what the WHERE clauses compare; the combo key handlers block
            // typing, so this text can only come from the loaded lists.
            command.Parameters.AddWithValue("@POSCode", cmbPOS.Text.Trim());
            command.Parameters.AddWithValue("@Location", cmbLoc.Text.Trim());
        }

        /// <summary>
        /// Runs the chosen initialization. The radio buttons share the form as container, so at
        /// most one branch runs. Within a branch each checked row's statements run in grid order,
        /// and a row's block opens the connection, runs its statements and closes it. With no
        /// transaction, an exception stops the loop and leaves earlier rows' changes in place.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string all = null;
                string yes = null;
                if (rbtnMI.Checked == true)
                {
                    // The backup runs before any checked row is processed, so it holds what is
                    // wiped, and only when the stored flag text is exactly "True". If Load failed
                    // before setting bkactive, it is null and no backup is taken.
                    if (bkactive == "True")
                    {
                        // The drive is joined with no separator, so it must end in a backslash.
                        // "D:\" gives "D:\TELRONO_BackUp", while "D:" would give the
                        // drive-relative "D:TELRONO_BackUp".
                        directory = drive + @"TELRONO_BackUp";
                        // CreateDirectory does nothing when the folder exists and makes any
                        // missing parent folders. If the drive is absent it throws, and since the
                        // backup comes before the loop, no table is touched.
                        Directory.CreateDirectory(directory);
                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                        builder.ConnectionString = connectionString;
                        // Only the data source name is given to SMO; the backup runs under SMO's
                        // own connection, not under the form's SqlConnection.
                        srv = new Server(builder.DataSource);
                        DirectoryInfo destinationDirectory = new DirectoryInfo(directory);
                        if (destinationDirectory.Exists == false)
                        {
                            MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                        }
                        else
                        {
                            Backup bkp = new Backup();
                            Cursor = Cursors.WaitCursor;
                            // Every run writes to the same POS.bak path in the backup folder.
                            string destinationPath = drive + @"TELRONO_BackUp\POS.bak";
                            string sqlDBName = builder.InitialCatalog;
                            bkp.Action = BackupActionType.Database;
                            bkp.Database = sqlDBName;
                            bkp.Devices.AddDevice(destinationPath, DeviceType.File);
                            // A backup failure throws into the catch blocks before any truncate or
                            // delete has run.
                            bkp.SqlBackup(srv);
                        }
                    }
                    // AllowUserToAddRows is false, so every row here is a data row; an extra
                    // new-row placeholder would have a null Cells[1].Value and ToString would
                    // throw.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // An untouched checkbox cell holds null, and Convert.ToBoolean(null)
                        // returns false, so such rows count as unchecked.
                        if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[0].Value) == true)
                        {
                            yes = "Y";
                            // A DBNull name gives an empty string, which matches no literal, so
                            // that row does nothing.
                            all = dataGridView1.Rows[i].Cells[1].Value.ToString();
                        }
                        else
                        {
                            yes = "N";
                            all = dataGridView1.Rows[i].Cells[1].Value.ToString();
                        }

                        // Truncates every table the single-table rows cover, plus the purchase,
                        // sub-item, temporary and credit tables. Checking "All" together with
                        // single rows repeats truncates on empty tables.
                        if (yes == "Y" && all == "All")
                        {
                            string q1 = "truncate table APOS_Series_Master";
                            string q2 = "truncate table APOS_Group_Master";
                            string q3 = "truncate table APOS_Item_Category_Master";

                            string q4 = "truncate table APOS_Item_Master";
                            string q5 = "truncate table APOS_Supplier_Master";
                            string q6 = "truncate table AUTO_Employee";

                            string q7 = "truncate table AUTO_Designation";
                            string q8 = "truncate table AUTO_Department";
                            string q9 = "truncate table AUTO_Location";

                            string q10 = "truncate table AUTO_Pin";
                            string q11 = "truncate table AUTO_Area";
                            string q12 = "truncate table APOS_Tax_Code_Setup";

                            string q13 = "truncate table APOS_Tax_Structure";
                            string q14 = "truncate table AUTO_City";
                            string q15 = "truncate table AUTO_Country";

                            string q16 = "truncate table AUTO_Nationality";
                            string q17 = "truncate table AUTO_Language";
                            string q18 = "truncate table AUTO_State";

                            string q19 = "truncate table AUTO_UOM";
                            string q20 = "truncate table AUTO_Conversion";
                            string q21 = "truncate table APOS_PurchaseMaster";

                            string q22 = "truncate table APOS_Temp_ItemMaster";
                            string q23 = "truncate table APOS_SubItem";
                            string q24 = "truncate table APOS_Temp_SubItem";

                            string q25 = "truncate table APOS_Customer_Credit";
                            string q26 = "truncate table APOS_TempRate";
                            string q27 = "update APOS_PurchaseMaster set QOH='0', FQOH='0',Free_Qty='0'";

                            // The first command goes into the cmd field; the other commands here
                            // are locals, and all share con.
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);

                            SqlCommand cmd4 = new SqlCommand(q4, con);
                            SqlCommand cmd5 = new SqlCommand(q5, con);
                            SqlCommand cmd6 = new SqlCommand(q6, con);

                            SqlCommand cmd7 = new SqlCommand(q7, con);
                            SqlCommand cmd8 = new SqlCommand(q8, con);
                            SqlCommand cmd9 = new SqlCommand(q9, con);

                            SqlCommand cmd10 = new SqlCommand(q10, con);
                            SqlCommand cmd11 = new SqlCommand(q11, con);
                            SqlCommand cmd12 = new SqlCommand(q12, con);

                            SqlCommand cmd13 = new SqlCommand(q13, con);
                            SqlCommand cmd14 = new SqlCommand(q14, con);
                            SqlCommand cmd15 = new SqlCommand(q15, con);

                            SqlCommand cmd16 = new SqlCommand(q16, con);
                            SqlCommand cmd17 = new SqlCommand(q17, con);
                            SqlCommand cmd18 = new SqlCommand(q18, con);

                            SqlCommand cmd19 = new SqlCommand(q19, con);
                            SqlCommand cmd20 = new SqlCommand(q20, con);
                            SqlCommand cmd21 = new SqlCommand(q21, con);

                            SqlCommand cmd22 = new SqlCommand(q22, con);
                            SqlCommand cmd23 = new SqlCommand(q23, con);
                            SqlCommand cmd24 = new SqlCommand(q24, con);

                            SqlCommand cmd25 = new SqlCommand(q25, con);
                            // cmd26 holds q27 and cmd27 holds q26, so the QOH update runs as the
                            // 26th statement, after APOS_PurchaseMaster has been truncated by
                            // cmd21, and the APOS_TempRate truncate runs last.
                            SqlCommand cmd26 = new SqlCommand(q27, con);
                            SqlCommand cmd27 = new SqlCommand(q26, con);

                            // One open covers all 27 statements; an error partway leaves the
                            // earlier truncates done, and the finally block closes the connection.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            cmd4.ExecuteNonQuery();
                            cmd5.ExecuteNonQuery();
                            cmd6.ExecuteNonQuery();
                            cmd7.ExecuteNonQuery();
                            cmd8.ExecuteNonQuery();
                            cmd9.ExecuteNonQuery();
                            cmd10.ExecuteNonQuery();
                            cmd11.ExecuteNonQuery();
                            cmd12.ExecuteNonQuery();
                            cmd13.ExecuteNonQuery();
                            cmd14.ExecuteNonQuery();
                            cmd15.ExecuteNonQuery();
                            cmd16.ExecuteNonQuery();
                            cmd17.ExecuteNonQuery();
                            cmd18.ExecuteNonQuery();
                            cmd19.ExecuteNonQuery();
                            cmd20.ExecuteNonQuery();
                            cmd21.ExecuteNonQuery();
                            cmd22.ExecuteNonQuery();
                            cmd23.ExecuteNonQuery();
                            cmd24.ExecuteNonQuery();
                            cmd25.ExecuteNonQuery();
                            cmd26.ExecuteNonQuery();
                            cmd27.ExecuteNonQuery();
                            con.Close();
                        }

                        // The single-table rows below each run independently, so checking several
                        // runs them one after another in grid order.
                        if (yes == "Y" && all == "Series Master")
                        {
                            string q1 = "truncate table APOS_Series_Master";
                            cmd = new SqlCommand(q1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Group Master")
                        {
                            string q1 = "truncate table APOS_Group_Master";
                            cmd = new SqlCommand(q1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Category Master")
                        {
                            string q1 = "truncate table APOS_Item_Category_Master";
                            cmd = new SqlCommand(q1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Item Master also clears purchase stock, sub-items and temporary item and
                        // rate tables, the same set the "All" block clears for items.
                        if (yes == "Y" && all == "Item Master")
                        {
                            string q1 = "truncate table APOS_Item_Master";
                            string q2 = "truncate table APOS_PurchaseMaster";
                            string q3 = "truncate table APOS_Temp_ItemMaster";
                            string q4 = "truncate table APOS_SubItem";
                            string q5 = "truncate table APOS_Temp_SubItem";
                            string q6 = "truncate table APOS_TempRate";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            SqlCommand cmd4 = new SqlCommand(q4, con);
                            SqlCommand cmd5 = new SqlCommand(q5, con);
                            SqlCommand cmd6 = new SqlCommand(q6, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            cmd4.ExecuteNonQuery();
                            cmd5.ExecuteNonQuery();
                            cmd6.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Supplier Master")
                        {
                            string q1 = "truncate table APOS_Supplier_Master";
                            cmd = new SqlCommand(q1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Employee Master also clears the designation and department tables.
                        if (yes == "Y" && all == "Employee Master")
                        {
                            string q1 = "truncate table AUTO_Employee";
                            string q2 = "truncate table AUTO_Designation";
                            string q3 = "truncate table AUTO_Department";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            con.Close();
                        }
                        // Locality Master covers location, pin and area tables together.
                        if (yes == "Y" && all == "Locality Master")
                        {
                            string q1 = "truncate table AUTO_Location";
                            string q2 = "truncate table AUTO_Pin";
                            string q3 = "truncate table AUTO_Area";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Tax Master")
                        {
                            string q1 = "truncate table APOS_Tax_Code_Setup";
                            string q2 = "truncate table APOS_Tax_Structure";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            con.Close();
                        }
                        // Geography Master clears city, country, nationality, language and state
                        // tables in one go.
                        if (yes == "Y" && all == "Geography Master")
                        {
                            string q1 = "truncate table AUTO_City";
                            string q2 = "truncate table AUTO_Country";
                            string q3 = "truncate table AUTO_Nationality";
                            string q4 = "truncate table AUTO_Language";
                            string q5 = "truncate table AUTO_State";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            SqlCommand cmd4 = new SqlCommand(q4, con);
                            SqlCommand cmd5 = new SqlCommand(q5, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            cmd4.ExecuteNonQuery();
                            cmd5.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "UOM")
                        {
                            string q1 = "truncate table AUTO_UOM";
                            string q2 = "truncate table AUTO_Conversion";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Cust. Credit Limit")
                        {
                            string q1 = "truncate table APOS_Customer_Credit";
                            cmd = new SqlCommand(q1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Keeps the purchase rows but zeroes the three quantity columns on every
                        // row; the values are string literals converted by SQL Server to the
                        // column types.
                        if (yes == "Y" && all == "All Stock QOH")
                        {
                            string q1 = "update APOS_PurchaseMaster set QOH='0', FQOH='0',Free_Qty='0'";
                            cmd = new SqlCommand(q1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }

                    // Shown whenever the loop ends without an exception, including when no row was
                    // checked. Hide then Show keeps the form open without reloading it, so ticks
                    // and selections stay as they were.
                    MessageBox.Show("Data Initialize Successfully");
                    Hide();
                    Show();
                }
                if (rbtnTI.Checked == true)
                {
                    // The same backup steps as the master branch, taken before any delete; the two
                    // copies must be kept in step when either changes.
                    if (bkactive == "True")
                    {
                        directory = drive + @"TELRONO_BackUp";
                        Directory.CreateDirectory(directory);
                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                        builder.ConnectionString = connectionString;
                        srv = new Server(builder.DataSource);
                        DirectoryInfo destinationDirectory = new DirectoryInfo(directory);
                        if (destinationDirectory.Exists == false)
                        {
                            MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                        }
                        else
                        {
                            Backup bkp = new Backup();
                            Cursor = Cursors.WaitCursor;
                            string destinationPath = drive + @"TELRONO_BackUp\POS.bak";
                            string sqlDBName = builder.InitialCatalog;
                            bkp.Action = BackupActionType.Database;
                            bkp.Database = sqlDBName;
                            bkp.Devices.AddDevice(destinationPath, DeviceType.File);
                            bkp.SqlBackup(srv);
                        }
                    }
                    // Same checked-row test as the master loop, over the transaction grid.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dataGridView2.Rows[i].Cells[0].Value) == true)
                        {
                            yes = "Y";
                            all = dataGridView2.Rows[i].Cells[1].Value.ToString();
                        }
                        else
                        {
                            yes = "N";
                            all = dataGridView2.Rows[i].Cells[1].Value.ToString();
                        }

                        // Runs all 19 range deletes in one connection. The filters differ by
                        // table: CustLedger and SuppSettlement use only the dates, session and
                        // firm, purchase and transfer tables drop the till code, and
                        // Transfer_Internal matches From_Location.
                        if (yes == "Y" && all == "All")
                        {
                            string q1 = "delete from APOS_Billing where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            // This BillPrint delete also requires Sett_Type to differ from
                            // 'Wallet', which in SQL also keeps rows whose Sett_Type is NULL; the
                            // POS Billing row has no such test.
                            string q2 = "delete from APOS_BillPrint where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Sett_Type!='Wallet' and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q3 = "delete from APOS_CustBill where LO_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q4 = "delete from APOS_OrderBooking where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q5 = "delete from APOS_OrderPrint where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q6 = "delete from APOS_CustOrder where OB_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q7 = "delete from APOS_DayBook_CashHand where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q8 = "delete from APOS_DayBook_Management where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q9 = "delete from APOS_DayBook_OpenBal where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q10 = "delete from APOS_AR_CustSettlement where Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q11 = "delete from APOS_CustLedger where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm";
                            string q12 = "delete from APOS_AR_SuppSettlement where Delivered_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm";
                            string q13 = "delete from APOS_PurchaseEntry where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            string q14 = "delete from APOS_PurchaseOrder where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            string q15 = "delete from APOS_Wastage where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@Location";
                            string q16 = "delete from APOS_Transfer_Internal where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and From_Location=@Location";
                            string q17 = "delete from APOS_Transfer_Issue where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            string q18 = "delete from APOS_Transfer_Receipt where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            string q19 = "delete from APOS_Physical_Stock where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@Location";

                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            SqlCommand cmd4 = new SqlCommand(q4, con);
                            SqlCommand cmd5 = new SqlCommand(q5, con);
                            SqlCommand cmd6 = new SqlCommand(q6, con);
                            SqlCommand cmd7 = new SqlCommand(q7, con);
                            SqlCommand cmd8 = new SqlCommand(q8, con);
                            SqlCommand cmd9 = new SqlCommand(q9, con);
                            SqlCommand cmd10 = new SqlCommand(q10, con);
                            SqlCommand cmd11 = new SqlCommand(q11, con);
                            SqlCommand cmd12 = new SqlCommand(q12, con);
                            SqlCommand cmd13 = new SqlCommand(q13, con);
                            SqlCommand cmd14 = new SqlCommand(q14, con);
                            SqlCommand cmd15 = new SqlCommand(q15, con);
                            SqlCommand cmd16 = new SqlCommand(q16, con);
                            SqlCommand cmd17 = new SqlCommand(q17, con);
                            SqlCommand cmd18 = new SqlCommand(q18, con);
                            SqlCommand cmd19 = new SqlCommand(q19, con);
                            // Each command gets its own fresh parameter set; reusing one parameter
                            // object across commands would throw.
                            AddFilterParameters(cmd);
                            AddFilterParameters(cmd2);
                            AddFilterParameters(cmd3);
                            AddFilterParameters(cmd4);
                            AddFilterParameters(cmd5);
                            AddFilterParameters(cmd6);
                            AddFilterParameters(cmd7);
                            AddFilterParameters(cmd8);
                            AddFilterParameters(cmd9);
                            AddFilterParameters(cmd10);
                            AddFilterParameters(cmd11);
                            AddFilterParameters(cmd12);
                            AddFilterParameters(cmd13);
                            AddFilterParameters(cmd14);
                            AddFilterParameters(cmd15);
                            AddFilterParameters(cmd16);
                            AddFilterParameters(cmd17);
                            AddFilterParameters(cmd18);
                            AddFilterParameters(cmd19);


                            // A single open covers all 19 deletes; rows deleted before an error
                            // stay deleted.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            cmd4.ExecuteNonQuery();
                            cmd5.ExecuteNonQuery();
                            cmd6.ExecuteNonQuery();
                            cmd7.ExecuteNonQuery();
                            cmd8.ExecuteNonQuery();
                            cmd9.ExecuteNonQuery();
                            cmd10.ExecuteNonQuery();
                            cmd11.ExecuteNonQuery();
                            cmd12.ExecuteNonQuery();
                            cmd13.ExecuteNonQuery();
                            cmd14.ExecuteNonQuery();
                            cmd15.ExecuteNonQuery();
                            cmd16.ExecuteNonQuery();
                            cmd17.ExecuteNonQuery();
                            cmd18.ExecuteNonQuery();
                            cmd19.ExecuteNonQuery();
                            con.Close();
                        }
                        // Billing rows, printed bills and customer bills for the range, session,
                        // firm, till and location.
                        if (yes == "Y" && all == "POS Billing")
                        {
                            string q1 = "Delete from APOS_Billing where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q2 = "delete from  APOS_BillPrint Where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q3 = "delete from APOS_CustBill where LO_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            AddFilterParameters(cmd);
                            AddFilterParameters(cmd2);
                            AddFilterParameters(cmd3);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            con.Close();
                        }
                        // Order booking, printed orders and customer orders, filtered the same way
                        // as billing.
                        if (yes == "Y" && all == "Order Booking")
                        {
                            string q1 = "delete from APOS_OrderBooking where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q2 = "delete from APOS_OrderPrint where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q3 = "delete from  APOS_CustOrder where OB_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            AddFilterParameters(cmd);
                            AddFilterParameters(cmd2);
                            AddFilterParameters(cmd3);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            con.Close();
                        }
                        // The three day-book tables for the range and selection.
                        if (yes == "Y" && all == "Day Book")
                        {
                            string q1 = "delete from APOS_DayBook_CashHand where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q2 = "delete from APOS_DayBook_Management where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q3 = "delete from APOS_DayBook_OpenBal where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            AddFilterParameters(cmd);
                            AddFilterParameters(cmd2);
                            AddFilterParameters(cmd3);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            con.Close();
                        }
                        // Customer settlements are filtered by till and location, but the customer
                        // ledger and supplier settlement deletes use only the dates, session and
                        // firm, so they clear those rows for every till and location.
                        if (yes == "Y" && all == "AR Receipt")
                        {
                            string q1 = "delete from APOS_AR_CustSettlement where Received_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@POSCode and Location=@Location";
                            string q2 = "delete from  APOS_CustLedger where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm";
                            string q3 = "delete from  APOS_AR_SuppSettlement where Delivered_Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(q1, con);
                            SqlCommand cmd2 = new SqlCommand(q2, con);
                            SqlCommand cmd3 = new SqlCommand(q3, con);
                            AddFilterParameters(cmd);
                            AddFilterParameters(cmd2);
                            AddFilterParameters(cmd3);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            cmd2.ExecuteNonQuery();
                            cmd3.ExecuteNonQuery();
                            con.Close();
                        }
                        // Purchase entries are matched on location only, with no till filter.
                        if (yes == "Y" && all == "Purchase Entry")
                        {
                            string q1 = "delete from APOS_PurchaseEntry where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Purchase Order")
                        {
                            string q1 = "delete from APOS_PurchaseOrder where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Wastage rows are matched by comparing the POS_Code column with the
                        // location parameter.
                        if (yes == "Y" && all == "Wastage")
                        {
                            string q1 = "delete from APOS_Wastage where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Internal transfers are matched on the source location.
                        if (yes == "Y" && all == "Transfer Internal")
                        {
                            string q1 = "delete from APOS_Transfer_Internal where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and From_Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Transfer Issue")
                        {
                            string q1 = "delete from APOS_Transfer_Issue where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (yes == "Y" && all == "Transfer Receipt")
                        {
                            string q1 = "delete from APOS_Transfer_Receipt where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and Location=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Physical stock is matched like wastage, with POS_Code compared to
                        // @Location.
                        if (yes == "Y" && all == "Physical Stock")
                        {
                            string q1 = "delete from APOS_Physical_Stock where Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and Session=@Session and Firm=@Firm and POS_Code=@Location";
                            cmd = new SqlCommand(q1, con);
                            AddFilterParameters(cmd);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // Same success message and hide-then-show as the master branch.
                    MessageBox.Show("Data Initialize Successfully");
                    Hide();
                    Show();
                }
            }
            catch (SqlException sex)
            {
                // Errors in the run are reported with a message. Statements that already ran
                // stay applied, and the success message is not shown.
                sex.ToString();
                MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Closes only after the user confirms; this Close goes through directly, not through the
        /// system command that WndProc drops.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice changes, so each handler acts
        /// only when its own button becomes checked. This one restores master layout: upper grid
        /// shown, dates hidden, buttons at y 370.
        /// </summary>
        private void rbtnMI_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMI.Checked == true)
            {
                dataGridView2.Visible = false;
                dataGridView1.Visible = true;
                label1.Visible = false;
                label2.Visible = false;
                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = false;
                btnOk.Location = new Point(103, 370);
                btnClose.Location = new Point(187, 370);
            }
        }

        /// <summary>
        /// Each time transaction mode is chosen, both pickers are reset to the first
        /// digits/digits/digits run found in the owner's caption, replacing any earlier choice. It
        /// then shows the lower grid and date fields and moves the buttons down to y 430.
        /// </summary>
        private void rbtnTI_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTI.Checked == true)
            {
                string a = Owner.Text;
                Regex r = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = r.Match(a);
                dateTimePicker1.Text = m.Value;
                dateTimePicker2.Text = m.Value;
                dataGridView1.Visible = false;
                dataGridView2.Visible = true;
                label1.Visible = true;
                label2.Visible = true;
                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = true;
                btnOk.Location = new Point(103, 430);
                btnClose.Location = new Point(187, 430);
            }

        }

        /// <summary>
        /// Same confirmed close as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape before the focused control. Escape always asks
        /// before closing.
        /// </summary>
        private void DataInitialization_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        private void DataInitialization_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Delete and Backspace are swallowed, so the location text cannot be erased.
        /// </summary>
        private void cmbLoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every character as handled, so nothing typed reaches the location text; only
        /// picking from the list changes it.
        /// </summary>
        private void cmbLoc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same key blocking for the till combo as for the location combo.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows all typed characters, so the till code always comes from the loaded list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form's
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers. rbtnMI is checked before its CheckedChanged
        /// handler is attached, which is why Load sets the starting layout itself. Both grids
        /// disallow user-added rows, and their name columns are read-only, so the row texts stay
        /// exactly as loaded. The two grids overlap, and only one is visible at a time. KeyPreview
        /// lets the form's KeyDown see Escape, and only the tool strip's close button has a Click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.rbtnTI = new RadioButton();
            this.rbtnMI = new RadioButton();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewCheckBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new DataGridView();
            this.Column3 = new DataGridViewCheckBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.dateTimePicker2 = new POS.Class.DatePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label3 = new Label();
            this.label4 = new Label();
            this.cmbLoc = new ComboBox();
            this.cmbPOS = new ComboBox();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(108, 434);
            this.btnOk.Margin = new Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(192, 434);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // rbtnTI
            // 
            this.rbtnTI.AutoSize = true;
            this.rbtnTI.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnTI.ForeColor = Color.Black;
            this.rbtnTI.Location = new Point(199, 88);
            this.rbtnTI.Margin = new Padding(3, 4, 3, 4);
            this.rbtnTI.Name = "rbtnTI";
            this.rbtnTI.Size = new Size(197, 23);
            this.rbtnTI.TabIndex = 7;
            this.rbtnTI.Text = "Transaction Initialization";
            this.rbtnTI.UseVisualStyleBackColor = true;
            this.rbtnTI.CheckedChanged += new EventHandler(this.rbtnTI_CheckedChanged);
            // 
            // rbtnMI
            // 
            this.rbtnMI.AutoSize = true;
            this.rbtnMI.Checked = true;
            this.rbtnMI.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMI.ForeColor = Color.Black;
            this.rbtnMI.Location = new Point(29, 88);
            this.rbtnMI.Margin = new Padding(3, 4, 3, 4);
            this.rbtnMI.Name = "rbtnMI";
            this.rbtnMI.Size = new Size(164, 23);
            this.rbtnMI.TabIndex = 6;
            this.rbtnMI.TabStop = true;
            this.rbtnMI.Text = "Master Initialization";
            this.rbtnMI.UseVisualStyleBackColor = true;
            this.rbtnMI.CheckedChanged += new EventHandler(this.rbtnMI_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Azure;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(47, 134);
            this.dataGridView1.Margin = new Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.Size = new Size(301, 223);
            this.dataGridView1.TabIndex = 7;
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.White;
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.NullValue = false;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "Check";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Table Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.Width = 170;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.WindowText;
            this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.ColumnHeadersHeight = 30;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.Column3,
            this.Column4});
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.Azure;
            dataGridViewCellStyle7.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new Point(47, 199);
            this.dataGridView2.Margin = new Padding(3, 4, 3, 4);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ScrollBars = ScrollBars.Vertical;
            this.dataGridView2.Size = new Size(301, 223);
            this.dataGridView2.TabIndex = 8;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Check";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 50;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Table Name";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 170;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(179, 134);
            this.dateTimePicker1.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(169, 26);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(179, 163);
            this.dateTimePicker2.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(169, 26);
            this.dateTimePicker2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(62, 139);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 19);
            this.label1.TabIndex = 11;
            this.label1.Text = "FROM DATE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(62, 168);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 19);
            this.label2.TabIndex = 12;
            this.label2.Text = "TO DATE";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(411, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(7, 41);
            this.label3.Name = "label3";
            this.label3.Size = new Size(79, 19);
            this.label3.TabIndex = 18;
            this.label3.Text = "POS CODE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(199, 41);
            this.label4.Name = "label4";
            this.label4.Size = new Size(81, 19);
            this.label4.TabIndex = 19;
            this.label4.Text = "LOCATION";
            // 
            // cmbLoc
            // 
            this.cmbLoc.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLoc.FormattingEnabled = true;
            this.cmbLoc.Location = new Point(282, 38);
            this.cmbLoc.Name = "cmbLoc";
            this.cmbLoc.Size = new Size(121, 27);
            this.cmbLoc.TabIndex = 20;
            this.cmbLoc.KeyDown += new KeyEventHandler(this.cmbLoc_KeyDown);
            this.cmbLoc.KeyPress += new KeyPressEventHandler(this.cmbLoc_KeyPress);
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(86, 38);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(107, 27);
            this.cmbPOS.TabIndex = 21;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // DataInitialization
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(411, 485);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.cmbLoc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.rbtnTI);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.rbtnMI);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "DataInitialization";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DATA INITIALIZATION";
            this.FormClosed += new FormClosedEventHandler(this.DataInitialization_FormClosed);
            this.Load += new EventHandler(this.DataInitialization_Load);
            this.KeyDown += new KeyEventHandler(this.DataInitialization_KeyDown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
