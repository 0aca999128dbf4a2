/*
 * Edits the number series stored in APOS_Series_Master. Each series belongs to a POS code, an
 * order or bill type and a series prefix, within the firm and session read from the owning Login
 * form's title. Series_Master_Load parses firm and session and fills the POS list, which raises
 * cmbPOS_TextChanged; that handler reloads the series list and the grid for the chosen POS.
 * Clicking a grid row header copies that row into the entry fields; btnOk_Click then updates or
 * inserts a row, and btnDelete_Click removes rows. All handlers share one SqlConnection and the
 * cmd, da, ds and dt fields, and every query filters by firm, so Load must set it first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class Series_Master : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string. Each
        /// handler opens and closes it around one command at a time.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One ToolTip carries every validation message from btnOk_Click. The combo box click and
        /// key handlers hide it again once the user returns to the field.
        /// </summary>
        ToolTip tooltip= new ToolTip();
        /// <summary>
        /// Scratch objects shared by all handlers. Each query builds a fresh SqlCommand or
        /// SqlDataAdapter and a fresh DataSet or DataTable into these fields, so no value carries
        /// over from one handler to the next.
        /// </summary>
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        private DataRow dr;
        /// <summary>
        /// Y or N flags for Reset Daily, Reset Weekly and Reset Monthly, in that order. They are
        /// set from the check boxes at the start of btnOk_Click and written to the matching
        /// columns.
        /// </summary>
        public string Check = null;
        public string Check1 = null;
        public string Check2 = null;
        public string cmb1 = null;
        /// <summary>
        /// Values of the grid row that was last selected, in the order OrderBill, Series_No,
        /// Current_No, Skip_Digit, Remark and Type. dataGridView1_SelectionChanged fills them and
        /// dataGridView1_RowHeaderMouseClick reads them back into the form.
        /// </summary>
        public string cell1 = null;
        public string cell2 = null;
        public string cell3 = null;
        public string cell4 = null;
        public string cell5 = null;
        public string cell6 = null;
        /// <summary>
        /// Y or N taken from chkManual in btnOk_Click and saved in the Manual column.
        /// </summary>
        public string manual = null;
        /// <summary>
        /// Set once in Series_Master_Load from the owner's title. Session is the first
        /// digits-dash-digits run and firm is the text after the arrow; queries filter by firm, and
        /// all but the two in Load and the SBS lookup in the row-header click also filter by
        /// session.
        /// </summary>
        public string session = null;
        public string firm = null;
        /// <summary>
        /// Y or N from checkSBS; dataGridView1_RowHeaderMouseClick can also set it from the stored
        /// row. With Y, save and delete work on rows with Type 1, matched without any POS code
        /// filter. With N, rows are matched by POS code, and saves on that path write Type 0.
        /// </summary>
        public string sbs = "";
        /// <summary>
        /// Window message numbers for non-client paint and resize. WndProc drops both while the
        /// form is maximized.
        /// </summary>
        private const int WM_NCPAINT = 0x85;
        private const int WM_SIZE = 0x5;
        
        public Series_Master()
        {
            // The form keeps its own SqlConnection, built from dlac.SqlCon's connection string,
            // and opens and closes it around each query instead of sharing dlac's connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        
        private void Series_Master_Load(object sender, EventArgs e)
        {
            try
            {
                
                // The form must be shown with a Login form as its Owner. Any other owner fails the
                // cast, and no owner fails on .Text; both cases land in the catch below and show
                // the error box.
                Login session1 = (Login)this.Owner;
                string abc = session1.Text;
                // Keeps the text from the second dash of "--" onward. For a title "Shop --11-12
                // ->Main Store  Ready", session11 is "-11-12 ->Main Store  Ready".
                string session11 = abc.Substring(abc.IndexOf("--") + 1);
                int firmStart = abc.IndexOf("->") + 2;
                // The firm runs from just after "->" up to the next double space. In the same
                // example firmStart points at 'M', and the firm is "Main Store". A title with no
                // double space after the arrow gives a negative length, and Substring then throws
                // into the catch.
                firm = abc.Substring(firmStart, abc.IndexOf("  ", firmStart) - firmStart).Trim();
                // Takes the first run of digits, a dash and digits, so the example yields session
                // "11-12". With no match, Value is an empty string.
                Regex regex = new Regex("(\\d+)[-](\\d+)");
                Match numberMatch = regex.Match(session11);
                session = numberMatch.Value;

                // Lists the POS codes of the firm. If none exist, cmbPOS stays empty and every
                // later query filters by an empty POS code.
                String str = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "POS_SaleInfo");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Binding the table and selecting index 0 changes cmbPOS.Text, which raises
                    // cmbPOS_TextChanged. That is why firm and session are parsed above before
                    // this point, since the handler queries with both.
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                // Runs after cmbPOS_TextChanged has already filled the series list. This query
                // filters by POS code and firm only, without the session, and its result replaces
                // that list when rows come back.
                string s = "select distinct Series_No from APOS_Series_Master where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Series_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSeriesNo.DataSource = ds.Tables[0];
                    cmbSeriesNo.DisplayMember = "Series_No";
                    // An index of -1 leaves the series box blank, so the user picks or types a
                    // series instead of getting the first one preselected.
                    cmbSeriesNo.SelectedIndex = -1;
                }
                // Loads every series row of the selected POS in the current session for the grid.
                string z = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(z, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                // No explicit Open is needed here, because SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                da.Fill(dt);
                // Turned off so that the grid shows only the nine columns from the form layout and
                // not extra columns generated from the table.
                dataGridView1.AutoGenerateColumns = false;
                // The grid columns, in their layout order, are renamed after the database fields
                // and bound to them. dataGridView1_SelectionChanged reads cells by these names, so
                // this mapping must stay in step with the select list above.
                dataGridView1.Columns[0].Name = "OrderBill";
                dataGridView1.Columns[0].DataPropertyName = "OrderBill";               
                dataGridView1.Columns[1].Name = "Series_No";
                dataGridView1.Columns[1].DataPropertyName = "Series_No";
                dataGridView1.Columns[2].Name = "Current_No";
                dataGridView1.Columns[2].DataPropertyName = "Current_No";                
                dataGridView1.Columns[3].Name = "Skip_Digit";
                dataGridView1.Columns[3].DataPropertyName = "Skip_Digit";
                dataGridView1.Columns[4].Name = "Reset_Daily";
                dataGridView1.Columns[4].DataPropertyName = "Reset_Daily";
                dataGridView1.Columns[5].Name = "Reset_Weekly";
                dataGridView1.Columns[5].DataPropertyName = "Reset_Weekly";
                dataGridView1.Columns[6].Name = "Reset_Monthly";
                dataGridView1.Columns[6].DataPropertyName = "Reset_Monthly";
                
                dataGridView1.Columns[7].Name = "Remark";
                dataGridView1.Columns[7].DataPropertyName = "Remark";
                dataGridView1.Columns[8].Name = "Type";
                dataGridView1.Columns[8].DataPropertyName = "Type";
                dataGridView1.DataSource = dt;
                // Leaves no row highlighted until the user picks one.
                dataGridView1.ClearSelection();
                
            }
            catch (SqlException sqlex)
            {                
                // Both catches show the same fixed message. The ToString() result is discarded, so
                // no detail of a bad title, a failed cast or a query error reaches the user.
                sqlex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {                
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Filters window messages before normal processing. A system close request, meaning the
        /// title-bar close button, the system menu or Alt+F4, is swallowed. The form therefore
        /// closes only through Close() calls from the Close buttons or Escape, each behind a
        /// confirmation; Close() does not pass through WM_SYSCOMMAND, so this check does not block
        /// it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112) // WM_SYSCOMMAND
            {
                // Windows uses the low four bits of WParam internally, so they are masked off
                // before the command is compared.
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF060) // SC_CLOSE
                {
                    // Cancel the Close
                    return;
                }
            }
            // The layout uses a fixed dialog border with the maximize box turned off. If the form
            // is maximized anyway, frame painting and resize messages are dropped before base
            // processing sees them.
            if (m.Msg == WM_NCPAINT && WindowState == FormWindowState.Maximized)
                return;
            if (m.Msg == WM_SIZE && WindowState == FormWindowState.Maximized)
                return;
            base.WndProc(ref m);
        }
        private void Series_Master_FormClosed(object sender, FormClosedEventArgs e)
        {                        
        }
        /// <summary>
        /// Clears the entry fields so the user can start a new entry under the same POS code.
        /// cmbPOS and checkSBS keep their values, and nothing is written to the database.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            cmbSeriesNo.Text = "";
            txtSDigit.Text = "";
            txtRemark.Text = "";
            txtCurrentNo.Text = "";
            cmbOBill.Text = "";
            chkRDaily.Checked = false;
            chkRWeekly.Checked = false;
            chkRMonthly.Checked = false; 
            chkManual.Checked = false;
        }
        /// <summary>
        /// Deletes series rows by order or bill type. With SBS checked, it removes every Type 1 row
        /// of that type in the firm and session, whatever the POS code. Otherwise it removes every
        /// row of that type at the selected POS code, whatever its series number or Type. A lookup
        /// runs first, so a missing row gets a message instead of a delete that changes nothing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (checkSBS.Checked)
            {
                sbs = "Y";
            }
            else
            {
                sbs = "N";
            }
            // Only the order/bill type is required here. The series number and current number play
            // no part in choosing which rows to delete.
            if (string.IsNullOrEmpty(cmbOBill.Text.Trim()))
            {
                MessageBox.Show("Please select Order/Bill Type");
                return;
            }
            try
            {
                if (sbs == "Y")
                {
                    con.Open();
                    // The existence check mirrors the delete condition below, so a confirmation is
                    // asked only when at least one row would be removed.
                    bool found = false; string s1 = "select OrderBill from APOS_Series_Master where OrderBill=@OrderBill and Session=@Session and Firm=@Firm and Type=@Type";
                    cmd = new SqlCommand(s1, con);
                    cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                    cmd.Parameters.AddWithValue("@Type", "1");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sqldr = null;
                    sqldr = cmd.ExecuteReader();
                    found = (sqldr != null && sqldr.HasRows);
                    // Closing the connection also closes the open reader. The connection must be
                    // free of the reader before the delete command can run on it.
                    con.Close();
                    if (found == true)
                    {
                        // The dialog offers only OK and Cancel, so the two checks below cover
                        // every answer. OK deletes and then falls through to the found == false
                        // test, which is skipped.
                        DialogResult dlg = MessageBox.Show("Do you want to delete ?", "Delete Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dlg == DialogResult.OK)
                        {
                            String str = "delete from APOS_Series_Master where OrderBill=@OrderBill and Session=@Session and Firm=@Firm and Type='1'";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Series Deleted Successfully");
                            // Clearing cmbPOS raises cmbPOS_TextChanged, which reloads the series
                            // list and grid for an empty POS code. The refresh below then also
                            // filters by cmbPOS.Text, which is now empty.
                            cmbPOS.SelectedIndex = -1;
                            cmbOBill.SelectedIndex = -1;
                            cmbSeriesNo.Text = "";
                            txtCurrentNo.Text = "";
                            txtSDigit.Text = "";
                            txtRemark.Text = "";
                            chkRDaily.Checked = false;
                            chkRWeekly.Checked = false;
                            chkRMonthly.Checked = false;
                            string b = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(b, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView1.DataSource = dt;
                            dataGridView1.ClearSelection();
                        }
                        if (dlg == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (found == false)
                    {
                        // Shown when no row matched the chosen type in this firm and session.
                        // Nothing is deleted.
                        MessageBox.Show("Current Number not found");
                        return;
                    }
                }
                else
                {
                    con.Open();
                    // Without SBS, the check matches by POS code and ignores Type, so rows of
                    // either Type at this POS count as found.
                    bool found = false; string s1 = "select OrderBill from APOS_Series_Master where OrderBill=@OrderBill and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(s1, con);
                    cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sqldr = null;
                    sqldr = cmd.ExecuteReader();
                    found = (sqldr != null && sqldr.HasRows);
                    con.Close();
                    if (found == true)
                    {
                        DialogResult dlg = MessageBox.Show("Do you want to delete ?", "Delete Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dlg == DialogResult.OK)
                        {
                            // Series_No is not part of the condition. Every series of this order
                            // or bill type at this POS in the session is removed at once,
                            // including a Type 1 row that was created from this POS.
                            String str = "delete from APOS_Series_Master where OrderBill=@OrderBill and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Series Deleted Successfully");
                            // The reset and reload after deletion match the SBS branch; clearing
                            // cmbPOS again raises cmbPOS_TextChanged before this grid refresh
                            // runs.
                            cmbPOS.SelectedIndex = -1;
                            cmbOBill.SelectedIndex = -1;
                            cmbSeriesNo.Text = "";
                            txtCurrentNo.Text = "";
                            txtSDigit.Text = "";
                            txtRemark.Text = "";
                            chkRDaily.Checked = false;
                            chkRWeekly.Checked = false;
                            chkRMonthly.Checked = false;
                            string b = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(b, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView1.DataSource = dt;
                            dataGridView1.ClearSelection();
                        }
                        if (dlg == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (found == false)
                    {
                        MessageBox.Show("Current Number not found");
                        return;
                    }
                }
            }
            catch (SqlException sqlex)
            {                
                // Any database or other error in either branch shows the same fixed message with
                // no detail.
                sqlex.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {                
                ex.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Saves the entry. It first turns the check boxes into Y/N flags and checks the required
        /// fields. Then it follows one of two paths. With SBS, it updates or inserts the single
        /// Type 1 row for the order or bill type. Without SBS, it first refuses a starting number
        /// already used in a transaction, then updates or inserts the Type 0 row for this POS code,
        /// type and series number.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Unchecked boxes give "N" and not an empty value, so every saved row has explicit
            // flags. The CheckedChanged handlers allow at most one of the three reset boxes to be
            // Y.
            if (chkRDaily.Checked)
            {
                Check = "Y";
            }
            else
            {
                Check = "N";
            }
            if (chkRWeekly.Checked)
            {
                Check1 = "Y";
            }
            else
            {
                Check1 = "N";
            }
            if (chkRMonthly.Checked)
            {
                Check2 = "Y";
            }
            else
            {
                Check2 = "N";
            }
            if (chkManual.Checked)
            {
                manual = "Y";
            }
            else
            {
                manual = "N";
            }
            if (checkSBS.Checked)
            {
                sbs = "Y";
            }
            else
            {
                sbs = "N";
            }
            // Required fields are checked in tab order: POS code, order or bill type, then series
            // number. The first blank field gets a tooltip and the focus, and the save stops
            // there. Current number, skip digit and remark may be blank.
            if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select POS Code", cmbPOS);
                cmbPOS.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbOBill.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Bill Series", cmbOBill);
                cmbOBill.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbSeriesNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter or select Series No", cmbSeriesNo);
                cmbSeriesNo.Focus();
                return;
            }
            try
            {
                if (sbs == "Y")
                {
                    con.Open();
                    // The SBS lookup has no POS code filter. A Type 1 row for this order or bill
                    // type created from any POS counts, so there is at most one row per type in
                    // the firm and session to update.
                    String str1 = "select Current_No from APOS_Series_Master where Session=@Session and Firm=@Firm and Type=@Type and OrderBill=@OrderBill";
                    cmd = new SqlCommand(str1, con);
                    cmd.Parameters.AddWithValue("@Type", "1");
                    cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sqldr = null;
                    sqldr = cmd.ExecuteReader();
                    bool found = (sqldr != null && sqldr.HasRows);
                    con.Close();
                    if (found)
                    {
                        DialogResult dlg = MessageBox.Show("Are you sure to want to update series ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dlg == DialogResult.OK)
                        {
                            // The update matches the shared row found above, whichever POS code
                            // it was created under, and gives it the entered series number.
                            String str = "update APOS_Series_Master set Series_No=@Series_No,Current_No=@Current_No,Skip_Digit=@Skip_Digit,Reset_Daily=@Reset_Daily,Reset_Weekly=@Reset_Weekly,Reset_Monthly=@Reset_Monthly,Manual=@Manual,Create_Date=@Create_Date,Remark=@Remark,SBS=@SBS,Type='1' where Type='1' and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            // The stored current number is the series prefix followed by the typed
                            // digits. Series "B" with current number "00001" gives "B00001", the
                            // example in the form's note. With the current number blank,
                            // Current_No is just "B".
                            cmd.Parameters.AddWithValue("@Current_No", cmbSeriesNo.Text.Trim() + "" + txtCurrentNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Skip_Digit", txtSDigit.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reset_Daily", Check);
                            cmd.Parameters.AddWithValue("@Reset_Weekly", Check1);
                            cmd.Parameters.AddWithValue("@Reset_Monthly", Check2);
                            cmd.Parameters.AddWithValue("@Manual", manual);
                            // Today's date is stored as a short date string in the current
                            // culture's format. It is rewritten on every update as well as on
                            // insert.
                            cmd.Parameters.AddWithValue("@Create_Date", DateTime.Today.ToShortDateString());
                            cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                            cmd.Parameters.AddWithValue("@SBS", sbs);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Series Updated Successfully");
                            // After a successful save the entry fields and both flag boxes are
                            // cleared. The POS code and order/bill type stay selected for the next
                            // entry.
                            cmbSeriesNo.Text = "";
                            txtSDigit.Text = "";
                            txtRemark.Text = "";
                            txtCurrentNo.Text = "";
                            chkRDaily.Checked = false;
                            chkRWeekly.Checked = false;
                            chkRMonthly.Checked = false;
                            chkManual.Checked = false;
                            checkSBS.Checked = false;
                            // The refresh shows only rows of the selected POS. A Type 1 row that
                            // was created under another POS code is updated, but it does not
                            // appear in this grid.
                            string j = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(j, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView1.DataSource = dt;
                            dataGridView1.ClearSelection();
                            return;
                        }
                        if (dlg == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // No Type 1 row exists yet for this type, so one is created and tagged
                        // with the current POS code. That POS code is what puts it in that POS's
                        // grid and its delete matches.
                        String str = "insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm)values(@OrderBill,@Series_No,@Current_No,@Skip_Digit,@Reset_Daily,@Reset_Weekly,@Reset_Monthly,@Remark,@POS_Code,@Manual,@SBS,@Type,@Create_Date,@Session,@Firm)";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                        cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Current_No", cmbSeriesNo.Text.Trim() + "" + txtCurrentNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Skip_Digit", txtSDigit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reset_Daily", Check);
                        cmd.Parameters.AddWithValue("@Reset_Weekly", Check1);
                        cmd.Parameters.AddWithValue("@Reset_Monthly", Check2);
                        cmd.Parameters.AddWithValue("@SBS", sbs);
                        cmd.Parameters.AddWithValue("@Type", "1");
                        cmd.Parameters.AddWithValue("@Manual", manual);
                        cmd.Parameters.AddWithValue("@Create_Date", DateTime.Today.ToShortDateString());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Series Created Successfully");
                        cmbSeriesNo.Text = "";
                        txtSDigit.Text = "";
                        txtRemark.Text = "";
                        txtCurrentNo.Text = "";
                        chkRDaily.Checked = false;
                        chkRWeekly.Checked = false;
                        chkRMonthly.Checked = false;
                        chkManual.Checked = false;
                        checkSBS.Checked = false;
                        string j = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(j, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView1.DataSource = dt;
                        dataGridView1.ClearSelection();
                        return;
                    }
                }
                else
                {
                   // The comparison is exact text against the list entries. B-Bill,
                   // C-Complimentary and R-Refund Bill are checked against APOS_Billing. Any other
                   // choice, including C-Credit, E-Estimate and O-Order, is checked against
                   // APOS_OrderBooking in the branch below.
                   if (cmbOBill.Text.Trim() == "B-Bill" || cmbOBill.Text.Trim() == "C-Complimentary" || cmbOBill.Text.Trim() == "R-Refund Bill")
                   {
                        con.Open();
                        // Refuses a starting number that already appears as a bill at this POS in
                        // the same session and firm. For example, series B with current number
                        // 00001 is blocked when bill B00001 exists.
                        String str1 = "select POS_Code,Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());                                                                         
                        cmd.Parameters.AddWithValue("@Bill_No", cmbSeriesNo.Text.Trim()+""+txtCurrentNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader sqldr = null;
                        sqldr = cmd.ExecuteReader();
                        bool used = (sqldr != null && sqldr.HasRows);
                        con.Close();
                        // When the number is in use, only a message is shown. The entry fields
                        // stay filled so the user can change the number and save again.
                        if (used)
                        {
                            MessageBox.Show("You can't use this Series because this Series use in transaction", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  
                        }
                        else
                        {
                            con.Open();
                            // A row already exists when POS code, order/bill type and series
                            // number all match in this session and firm. An existing row is
                            // updated after confirmation; otherwise a new row is inserted.
                            String str3 = "select POS_Code,OrderBill,Series_No from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and Series_No=@Series_No and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str3, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sqldr1 = null;
                            sqldr1 = cmd.ExecuteReader();
                            bool exists = (sqldr1 != null && sqldr1.HasRows);
                            con.Close();
                            if (exists)
                            {
                                DialogResult dlg = MessageBox.Show("Are you sure to want to update series ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (dlg == DialogResult.OK)
                                {
                                    // The update sets Type to '0' and leaves POS code, order/bill
                                    // type and series number unchanged, because those three
                                    // identify the row.
                                    String str = "update APOS_Series_Master set Current_No=@Current_No,Skip_Digit=@Skip_Digit,Reset_Daily=@Reset_Daily,Reset_Weekly=@Reset_Weekly,Reset_Monthly=@Reset_Monthly,Manual=@Manual,Create_Date=@Create_Date,Remark=@Remark,SBS=@SBS,Type='0' where POS_Code=@POS_Code and OrderBill=@OrderBill and Series_No=@Series_No and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(str, con);
                                    cmd.Parameters.AddWithValue("@Current_No", cmbSeriesNo.Text.Trim() + "" + txtCurrentNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Skip_Digit", txtSDigit.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Reset_Daily", Check);
                                    cmd.Parameters.AddWithValue("@Reset_Weekly", Check1);
                                    cmd.Parameters.AddWithValue("@Reset_Monthly", Check2);
                                    cmd.Parameters.AddWithValue("@Manual", manual);
                                    cmd.Parameters.AddWithValue("@Create_Date", DateTime.Today.ToShortDateString());
                                    cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                                    cmd.Parameters.AddWithValue("@SBS", sbs);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    MessageBox.Show("Series Updated Successfully");
                                    cmbSeriesNo.Text = "";
                                    txtSDigit.Text = "";
                                    txtRemark.Text = "";
                                    txtCurrentNo.Text = "";
                                    chkRDaily.Checked = false;
                                    chkRWeekly.Checked = false;
                                    chkRMonthly.Checked = false;
                                    chkManual.Checked = false;
                                    checkSBS.Checked = false;
                                    string k = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(k, con);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    dataGridView1.DataSource = dt;
                                    dataGridView1.ClearSelection();
                                    return;
                                }
                                if (dlg == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // A per-POS series is inserted with Type "0"; the SBS path uses
                                // "1" instead.
                                String str = "insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm)values(@OrderBill,@Series_No,@Current_No,@Skip_Digit,@Reset_Daily,@Reset_Weekly,@Reset_Monthly,@Remark,@POS_Code,@Manual,@SBS,@Type,@Create_Date,@Session,@Firm)";
                                cmd = new SqlCommand(str, con);
                                cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                                cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Current_No", cmbSeriesNo.Text.Trim() + "" + txtCurrentNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Skip_Digit", txtSDigit.Text.Trim());
                                cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Reset_Daily", Check);
                                cmd.Parameters.AddWithValue("@Reset_Weekly", Check1);
                                cmd.Parameters.AddWithValue("@Reset_Monthly", Check2);
                                cmd.Parameters.AddWithValue("@SBS", sbs);
                                cmd.Parameters.AddWithValue("@Type", "0");
                                cmd.Parameters.AddWithValue("@Manual", manual);
                                cmd.Parameters.AddWithValue("@Create_Date", DateTime.Today.ToShortDateString());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                MessageBox.Show("Series Created Successfully");
                                cmbSeriesNo.Text = "";
                                txtSDigit.Text = "";
                                txtRemark.Text = "";
                                txtCurrentNo.Text = "";
                                chkRDaily.Checked = false;
                                chkRWeekly.Checked = false;
                                chkRMonthly.Checked = false;
                                chkManual.Checked = false;
                                checkSBS.Checked = false;
                                string k = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(k, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView1.DataSource = dt;
                                dataGridView1.ClearSelection();
                                return;
                            }
                        }
                    }
                    else
                    {
                        con.Open();
                        // Orders and the other non-bill types are checked against booked orders at
                        // this POS, session and firm. The check uses the same composed number as
                        // the bill check above.
                        String str1 = "select POS_Code,Order_No from APOS_OrderBooking where POS_Code=@POS_Code and Order_No=@Order_No and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        // An order or estimate carries the composed starting number, for example
                        // "O00001", as a bill does.
                        cmd.Parameters.AddWithValue("@Order_No", cmbSeriesNo.Text.Trim()+""+txtCurrentNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader sqldr = null;
                        sqldr = cmd.ExecuteReader();
                        bool used = (sqldr != null && sqldr.HasRows);
                        con.Close();
                        if (used)
                        {
                            // As with bills, nothing is saved and the fields keep their values.
                            MessageBox.Show("You can't use this  Series because  this Series use in transaction", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            con.Open();
                            // Same existence rule as the bill branch: a row matches on POS code,
                            // order/bill type and series number in the session and firm.
                            String str3 = "select POS_Code,OrderBill,Series_No from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and Series_No=@Series_No and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str3, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                            cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader sqldr2 = null;
                            sqldr2 = cmd.ExecuteReader();
                            bool exists = (sqldr2 != null && sqldr2.HasRows);
                            con.Close();
                            if (exists)
                            {
                                DialogResult dlg = MessageBox.Show("Are you sure to want to update series ?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (dlg == DialogResult.OK)
                                {
                                    // As in the bill branch, Type becomes '0' and the three key
                                    // fields stay as they are.
                                    String str = "update APOS_Series_Master set Current_No=@Current_No,Skip_Digit=@Skip_Digit,Reset_Daily=@Reset_Daily,Reset_Weekly=@Reset_Weekly,Reset_Monthly=@Reset_Monthly,Manual=@Manual,Create_Date=@Create_Date,Remark=@Remark,SBS=@SBS,Type='0' where POS_Code=@POS_Code and OrderBill=@OrderBill and Series_No=@Series_No and Session=@Session and Firm=@Firm";
                                    cmd = new SqlCommand(str, con);
                                    cmd.Parameters.AddWithValue("@Current_No", cmbSeriesNo.Text.Trim() + "" + txtCurrentNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Skip_Digit", txtSDigit.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Reset_Daily", Check);
                                    cmd.Parameters.AddWithValue("@Reset_Weekly", Check1);
                                    cmd.Parameters.AddWithValue("@Reset_Monthly", Check2);
                                    cmd.Parameters.AddWithValue("@Manual", manual);
                                    cmd.Parameters.AddWithValue("@Create_Date", DateTime.Today.ToShortDateString());
                                    cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                                    cmd.Parameters.AddWithValue("@SBS", sbs);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    MessageBox.Show("Series Updated Successfully");
                                    cmbSeriesNo.Text = "";
                                    txtSDigit.Text = "";
                                    txtRemark.Text = "";
                                    txtCurrentNo.Text = "";
                                    chkRDaily.Checked = false;
                                    chkRWeekly.Checked = false;
                                    chkRMonthly.Checked = false;
                                    chkManual.Checked = false;
                                    checkSBS.Checked = false;
                                    string l = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                    da = new SqlDataAdapter(l, con);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    dataGridView1.DataSource = dt;
                                    dataGridView1.ClearSelection();
                                    return;    
                                }
                                if (dlg == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Creates the per-POS row with Type "0" and the composed current
                                // number.
                                String str = "insert into APOS_Series_Master(OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,POS_Code,Manual,SBS,Type,Create_Date,Session,Firm)values(@OrderBill,@Series_No,@Current_No,@Skip_Digit,@Reset_Daily,@Reset_Weekly,@Reset_Monthly,@Remark,@POS_Code,@Manual,@SBS,@Type,@Create_Date,@Session,@Firm)";
                                cmd = new SqlCommand(str, con);
                                cmd.Parameters.AddWithValue("@OrderBill", cmbOBill.Text.Trim());
                                cmd.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Current_No", cmbSeriesNo.Text.Trim() + "" + txtCurrentNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Skip_Digit", txtSDigit.Text.Trim());
                                cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Reset_Daily", Check);
                                cmd.Parameters.AddWithValue("@Reset_Weekly", Check1);
                                cmd.Parameters.AddWithValue("@Reset_Monthly", Check2);
                                cmd.Parameters.AddWithValue("@Manual", manual);
                                cmd.Parameters.AddWithValue("@SBS", sbs);
                                cmd.Parameters.AddWithValue("@Type", "0");
                                cmd.Parameters.AddWithValue("@Create_Date", DateTime.Today.ToShortDateString());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                MessageBox.Show("Series Created Successfully");
                                cmbSeriesNo.Text = "";
                                txtSDigit.Text = "";
                                txtRemark.Text = "";
                                txtCurrentNo.Text = "";
                                chkRDaily.Checked = false;
                                chkRWeekly.Checked = false;
                                chkRMonthly.Checked = false;
                                chkManual.Checked = false;
                                checkSBS.Checked = false;
                                string l = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(l, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView1.DataSource = dt;
                                // This path has no return, unlike the others. Control continues
                                // into the finally block, as it does after the returns.
                                dataGridView1.ClearSelection();
                            }
                        }
                    }
                }
            }
            catch (SqlException xx)
            {                
                // Both catches show one fixed message without detail. A failure between Open and
                // Close can leave the connection open until the finally block below closes it.
                xx.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception xx)
            {                
                xx.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this runs after every
                // path. A failed query on an open connection still leaves it closed for the next
                // handler.
                con.Close();
            }
        }
        /// <summary>
        /// Allows digits and control keys such as Backspace. With MaxLength 4 the skip digit field
        /// holds at most four digits.
        /// </summary>
        private void txtSDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Records the row of the first cell listed in SelectedCells. Every cell of a row gives the
        /// same values, so it does not matter which one the collection lists first. Cells are found
        /// by the names assigned in Series_Master_Load, and a DBNull value becomes an empty string.
        /// The reset flags and Manual are not captured, so a row click does not restore them.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = null;
            foreach (DataGridViewCell selectedCell in dataGridView1.SelectedCells)
            {
                cell = selectedCell;
                break;
            }
            // With nothing selected, for example after ClearSelection, the cell fields keep the
            // values of the previously selected row.
            if (cell != null)
            {
                DataGridViewRow row = cell.OwningRow;
                cell1 = row.Cells["OrderBill"].Value.ToString();
                cell2 = row.Cells["Series_No"].Value.ToString();
                cell3 = row.Cells["Current_No"].Value.ToString();
                cell4 = row.Cells["Skip_Digit"].Value.ToString();
                cell5 = row.Cells["Remark"].Value.ToString();
                cell6 = row.Cells["Type"].Value.ToString();                
            }
        }
        /// <summary>
        /// Copies the selected row into the entry fields, using the values
        /// dataGridView1_SelectionChanged stored when the row became selected. Before any row has
        /// been selected, cell3 is null, Regex.Match throws, and the error box is shown.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                cmbSeriesNo.Text = cell2;
                cmbOBill.Text = cell1;
                // Keeps only the first run of digits, so the series prefix is dropped and the
                // leading zeros stay. "B00001" gives "00001", which btnOk_Click joins back to the
                // prefix when saving.
                string currno = Regex.Match(cell3, @"\d+").Value;
                txtCurrentNo.Text = currno;
                txtRemark.Text = cell5;
                txtSDigit.Text = cell4;
                // Looks up the stored SBS flag for this series, type and POS code, without the
                // session or firm filter. The first row returned decides the box.
                String str = "select SBS from APOS_Series_Master where Series_No=@Series_No and OrderBill=@OrderBill and POS_Code=@POS_Code";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Series_No", cmbSeriesNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OrderBill", cell1 ?? "");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                // When no row matches, checkSBS and the sbs field keep their previous values.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sbs = ds.Tables[0].Rows[0]["SBS"].ToString();
                    if (sbs == "Y")
                    {
                        checkSBS.Checked = true;
                    }
                    else
                    {
                        checkSBS.Checked = false;
                    }
                }
            }
            catch (SqlException sqlex)
            {                
                sqlex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {                
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }           
        }
        /// <summary>
        /// New clears everything, including the POS code. Setting SelectedIndex to -1 raises
        /// cmbPOS_TextChanged, which reloads the series list and grid for an empty POS code.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            cmbPOS.SelectedIndex = -1;
            cmbOBill.SelectedIndex = -1;
            cmbSeriesNo.Text = "";
            txtSDigit.Text = "";
            txtRemark.Text = "";
            txtCurrentNo.Text = "";
            chkRDaily.Checked = false;
            chkRWeekly.Checked = false;
            chkRMonthly.Checked = false;
            chkManual.Checked = false;
            checkSBS.Checked = false;
        }
        /// <summary>
        /// Asks for confirmation before closing. Close() is not blocked by WndProc, which filters
        /// only the system close command.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// Hides any validation tooltip, then accepts only character codes 65 to 122. That range is
        /// A to Z, a to z and the six symbols between them. Digits, spaces and control keys such as
        /// Backspace are swallowed, and MaxLength caps the field at five characters.
        /// </summary>
        private void cmbSeriesNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbSeriesNo);
            if (e.KeyChar < 65 || e.KeyChar > 122)
            {
                e.Handled = true;
            }
        }
        private void cmbSeriesNo_TextChanged(object sender, EventArgs e)
        {
            cmbSeriesNo.Text.Trim();
        }
        /// <summary>
        /// Swallows every typed character, so the POS code can change only by picking an item from
        /// the list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same rule as the POS box: the order/bill type comes only from the fixed item list, which
        /// keeps the exact text checks in btnOk_Click valid.
        /// </summary>
        private void cmbOBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The toolbar Close button uses the same confirmation as btnExit_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// The three reset boxes behave like a group where at most one can be checked. Checking one
        /// unchecks the other two, whose own handlers then see Checked as false and do nothing, so
        /// the handlers never chain. Unchecking a box leaves none checked, which saves N for all
        /// three.
        /// </summary>
        private void chkRDaily_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRDaily.Checked)
            {
                chkRWeekly.Checked = false;
                chkRMonthly.Checked = false;
            }
        }
        private void chkRWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRWeekly.Checked)
            {
                chkRDaily.Checked = false;
                chkRMonthly.Checked = false;
            }
        }
        private void chkRMonthly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRMonthly.Checked)
            {
                chkRDaily.Checked = false;
                chkRWeekly.Checked = false;
            }
        }
        /// <summary>
        /// Hides the "Empty" tooltip that btnOk_Click may have shown on this box once the user
        /// clicks it. The two handlers below do the same for their boxes.
        /// </summary>
        private void cmbPOS_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbPOS);
        }
        private void cmbOBill_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbOBill);
        }
        private void cmbSeriesNo_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSeriesNo);
        }
        private void cmbOBill_TextChanged(object sender, EventArgs e)
        {

        }        
        /// <summary>
        /// Opens a new SeriesRForm window without an owner and without blocking this form. Each
        /// click creates a separate instance.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            SeriesRForm sr = new SeriesRForm();
            sr.Show();
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control does. Enter moves to
        /// the next tab stop, nested controls included and wrapping at the end, and
        /// SuppressKeyPress stops the key from reaching the control. Escape asks the same close
        /// confirmation as the Close buttons.
        /// </summary>
        private void Series_Master_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);                
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }
        /// <summary>
        /// Opens the English help document from a fixed path under the install folder. The Hindi
        /// item below opens its counterpart the same way.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Help.ShowHelp(this, @"C:\Program Files\TELRONO AUTO POS\AUTO POS\English Help\Series Master English.docx");
        }
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Help.ShowHelp(this, @"C:\Program Files\TELRONO AUTO POS\AUTO POS\Hindi Help\Series Master.docx");
        }
        /// <summary>
        /// KeyPress never sees Delete, because Delete produces no character. It is therefore caught
        /// here on KeyDown, while KeyPress swallows typed characters.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbOBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbSeriesNo_KeyDown(object sender, KeyEventArgs e)
        {

        }
        
        private void txtCurrentNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs whenever the POS code text changes, including when Load binds the list and when
        /// Delete or New clear it. It clears the entry fields and the reset boxes but leaves
        /// chkManual and checkSBS. It then reloads the series list and the grid for the new POS
        /// code within the current session and firm.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                
                cmbOBill.Text = "";
                cmbSeriesNo.Text = "";
                txtCurrentNo.Text = "";
                txtSDigit.Text = "";
                chkRDaily.Checked = false;
                chkRWeekly.Checked = false;
                chkRMonthly.Checked = false;
                txtRemark.Text = "";
                // Unlike the list built in Series_Master_Load, this one is also filtered by
                // session.
                string s = "select distinct Series_No from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Series_Master");
                con.Close();
                // When the new POS has no series, the box keeps its previous data source, so the
                // old POS's series stay in the list.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSeriesNo.DataSource = ds.Tables[0];
                    cmbSeriesNo.DisplayMember = "Series_No";
                    cmbSeriesNo.SelectedIndex = -1;
                }

                string s2 = "select OrderBill,Series_No,Current_No,Skip_Digit,Reset_Daily,Reset_Weekly,Reset_Monthly,Remark,Type from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(s2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The column names and bindings set in Series_Master_Load are kept; only the data
                // source is replaced here.
                dataGridView1.AutoGenerateColumns = false;                
                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();

            }
            catch (SqlException sqlex)
            {                
                // Errors are swallowed without any message, and the finally block still closes the
                // connection.
                sqlex.ToString();                
            }
            catch (Exception ex)
            {                
                ex.ToString();                
            }
            finally
            {
                con.Close();
            }
        }        
    }
}
