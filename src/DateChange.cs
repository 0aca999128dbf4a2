/*
 * Day-end dialog that moves the application's running date, records a stock snapshot for the day
 * being closed and can back up the database. On load it reads the running date, firm and session
 * out of the owner window's title, and reads the backup and day-end flags from APOS_Attributes.
 * Previous and Next set the shown date one day either side of that running date. Save checks the
 * date, refuses while held bills exist in AUTO_SAVEITEM, writes AUTO_RunningDate, rewrites the
 * owner's title and, when the Day End flag is on, calls STOCK. One SqlConnection is shared by
 * every step and is opened and closed around each command, while the owner's menus stay locked
 * until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// Must be shown with its Owner set to a Login form: Load and FormClosed cast Owner to Login
    /// and use its menu strip and toolbar, so a null or different owner makes those handlers throw.
    /// </summary>
    public class DateChange : Form
    {
        /// <summary>
        /// SMO server handle, created only inside btnSave_Click when a backup is about to run, from
        /// the DataSource of the shared connection string.
        /// </summary>
        Microsoft.SqlServer.Management.Smo.Server srv;
        /// <summary>
        /// Single connection shared by every query in the form. Each step opens it just before its
        /// command and closes it right after, so it is closed between steps. The finally blocks
        /// close it again in case an exception left it open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Supplies the connection string. CreateConnection must run before SqlCon is read in the
        /// constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Adapter, command, table and set fields are reused by every query and replaced before
        /// each use, so they hold only the most recent query's objects.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        DataSet ds;

       /// <summary>
       /// sdate is the running date taken from the owner's title, and changedate is the date being
       /// saved. bkcheck and bkactive hold the raw Active text of the backup attributes, drive is
       /// the backup root, and firm and session are pieces of the title that get written back into
       /// it.
       /// </summary>
       public string sdate, comname, comcode, changedate, bkcheck, connectionString, bkactive, directory,defloc,session,firm,drive;
       /// <summary>
       /// Text of the 'Day End' attribute's Active column. It is "False" when that attribute has no
       /// row, and it stays null if Load fails before reaching that query. STOCK runs only when
       /// this equals "True".
       /// </summary>
       public string de;
       Login frm;

       /// <summary>
       /// Row count of APOS_PurchaseMaster, used as the progress bar maximum in STOCK.
       /// </summary>
       private int count;
       /// <summary>
       /// Running count of purchase-master rows processed in STOCK, copied into the progress bar
       /// after each row.
       /// </summary>
       private int c2;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAutoBackup;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateGET;

        /// <summary>
        /// CreateConnection must run before its connection string is copied. Both con and
        /// connectionString take the same string, and connectionString is parsed again later for
        /// the backup's server and database name.
        /// </summary>
        public DateChange()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            connectionString = dlac.SqlCon.ConnectionString;
            InitializeComponent();
        }
        /// <summary>
        /// Drops the system-menu Close command, so the title-bar close button and Alt+F4 do
        /// nothing. The dialog can then close only through the Close buttons or Escape, each of
        /// which asks for confirmation first.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x112;
            int SC_CLOSE = 0xF060;
 
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of wParam for WM_SYSCOMMAND are used internally by Windows, so
                // they are masked off before comparing with SC_CLOSE.
                if ((m.WParam.ToInt32() & 0xFFF0) == SC_CLOSE)
                {
                    return;
                }
 
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Stores the company name and code passed by the caller. The date argument is not kept.
        /// </summary>
        public void CDData(string date,string cname,string ccode)
        {
            comname = cname;
            comcode = ccode;
        }

        /// <summary>
        /// Locks the owner's menu strip and toolbar, since this dialog is modeless with respect to
        /// them. FormClosed unlocks them again.
        /// </summary>
        private void DateChange_Load(object sender, EventArgs e)
        {
            frm = (Login)this.Owner;

            frm.MainMenuStrip.Enabled = false;
            frm.toolStrip1.Enabled = false;

            label2.Visible = false;
            progressBar1.Visible = false;

            string text = this.Owner.Text;

            // Searches for the session only after the first "--", which is where the title format
            // written in btnSave_Click places it. If the title has no "--", IndexOf returns -1,
            // the start becomes 0, and the whole title is searched.
            string sname = text.Substring(text.IndexOf("--") + 1);

            // The session is the first digits-dash-digits run. For example, a tail of "--7-8"
            // gives "7-8".
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
            System.Text.RegularExpressions.Match ma = re.Match(sname);
            session = ma.Value;

            // Takes a substring that starts two characters after the first "->", with its length
            // set to the position of the first double space, then trims it. In the title format
            // written at save time, the firm name directly follows "->".
            firm = text.Substring(text.IndexOf("->") + 2, text.IndexOf("  ")).Trim();

            // The running date is the first digits/digits/digits run anywhere in the title. The
            // time part that the title also carries uses colons, so it never matches.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
            System.Text.RegularExpressions.Match m = r.Match(text);
            sdate = m.Value;

            // Setting Text makes the picker parse sdate, so sdate must be a date the current
            // culture can read.
            dateGET.Text = sdate;

            SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder();
            objBuilder.ConnectionString = connectionString;

            // All four lookups share one try block. If an earlier query fails, the later ones are
            // skipped, and the error box is the only sign of it.
            try
            {
                string Query = "select Location from APOS_DefaultLocation";
                da = new SqlDataAdapter(Query, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();

                // defloc is set only when APOS_DefaultLocation has at least one row, and only the
                // first row is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow ddr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    defloc = ddr["Location"].ToString();
                }

                string queryString = "select Active from APOS_Attributes where Attributes='Auto Backup'";
                da = new SqlDataAdapter(queryString, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Attributes"].Rows[0];
                    bkcheck = dr["Active"].ToString();

                    // The Active column's text must be exactly "True"; any other value, or a
                    // missing row, leaves auto-backup unchecked.
                    if(bkcheck=="True")
                    {
                        chkAutoBackup.Checked = true;
                    }
                    else
                    {
                        chkAutoBackup.Checked = false;
                    }
                }
                else
                {
                    chkAutoBackup.Checked = false;
                }

                string query = "select Active from APOS_Attributes where Attributes='Active Backup'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    DataRow mydr = ds.Tables["APOS_Attributes"].Rows[0];
                    bkactive = mydr["Active"].ToString();

                    // Whether the user may toggle auto-backup is controlled separately, by the
                    // 'Active Backup' attribute. A missing row disables the checkbox.
                    if (bkactive == "True")
                    {
                        chkAutoBackup.Enabled = true;
                    }
                    else
                    {
                        chkAutoBackup.Enabled = false;
                    }
                }
                else
                {
                    chkAutoBackup.Enabled = false;
                }

                string qyer = "select Active from APOS_Attributes where Attributes='Day End'";
                da = new SqlDataAdapter(qyer, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow drow = ds.Tables["APOS_Attributes"].Rows[0];
                    de = drow["Active"].ToString();
                }
                else
                {
                    de = "False";
                }
            }
             catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Always steps from sdate rather than from the date currently shown. Pressing Previous
        /// twice still shows the day before the running date, so the dialog only offers sdate-1 and
        /// sdate+1. The picker's own date entry is disabled.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            DateTime dt2 = DateTime.Parse(sdate);
            dt2 = dt2.AddDays(-1);
            dateGET.Text = dt2.ToShortDateString();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            DateTime dt2 = DateTime.Parse(sdate);
            dt2 = dt2.AddDays(1);
            dateGET.Text = dt2.ToShortDateString();
        }

        /// <summary>
        /// Flow: the new date must be on or before today. Moving back is refused if bills already
        /// exist on the current running date. After confirmation, held bills block the change.
        /// Otherwise the running date is written and the stock snapshot may run. Finally, the
        /// optional database backup runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(dateGET.Text.Trim()))
            {
                MessageBox.Show("Current Date field is Required");
                return;
            }

            changedate = dateGET.Text.Trim();

            // changedate, sdate and today are parsed with the current culture. Because the picker
            // displays dd/MM/yyyy, the culture's day-month order must match that format for these
            // comparisons to be correct.
            DateTime wDate = DateTime.Parse(changedate);
            // Converting today's short date string back to a DateTime gives today at midnight, so
            // any date up to and including today passes the check.
            DateTime toDay = DateTime.Parse(DateTime.Today.ToShortDateString());
            DateTime S_Date = DateTime.Parse(sdate);

            if (wDate > toDay)
            {
                MessageBox.Show("Date Should be less or equal to System Date");
                return;
            }

            try
            {
                // This branch handles moving the date backward. The else branch handles the same
                // date or a later date.
                if (wDate < S_Date)
                {
                    con.Open();

                    string chkbill = "select Date from APOS_Billing where Date=@Date";
                    cmd = new SqlCommand(chkbill, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(sdate));

                    SqlDataReader drb = null;
                    drb = cmd.ExecuteReader();

                    // True when at least one APOS_Billing row carries the current running date. In
                    // that case moving back is refused and the picker is reset to sdate.
                    bool CanProceed = (drb != null) && (drb.HasRows);

                    // Closing the connection also closes the open reader, which is why HasRows is
                    // read before this line.
                    con.Close();

                    if (CanProceed == true)
                    {
                        MessageBox.Show("You can't change date. Bill No. already exist on this date");
                        dateGET.Text = sdate;
                    }

                    if (CanProceed == false)
                    {
                        DialogResult dr = MessageBox.Show("Are you sure want to Day End", "Day End", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dr == DialogResult.OK)
                        {
                            //-----------------TO CHECK BILL --------------------------
                            string aBill = "select distinct Bill_No from AUTO_SAVEITEM";
                            da = new SqlDataAdapter(aBill, con);
                            ds = new DataSet();
                            // Fill opens and closes the closed connection itself. Any row in
                            // AUTO_SAVEITEM counts as a held bill and blocks the day end.
                            da.Fill(ds);

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                MessageBox.Show("SOME BILL ARE IN HOLD...PLEASE CONVERT THEM INTO BILL...THEN DAY END PROCESS WILL CONTINUE");
                            }
                            else
                            {
                                //---------FOR RUNING DATE-----------------
                                string rdate = "select SW_RunDate from AUTO_RunningDate";
                                da = new SqlDataAdapter(rdate, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "AUTO_RunningDate");
                                con.Close();

                                // Only the first AUTO_RunningDate row is examined. If the table
                                // has no rows, nothing is written here, but the stock step below
                                // still runs when Day End is on.
                                if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                                {
                                    string mydate = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                                    // A NULL SW_RunDate reads as an empty string, so an empty
                                    // first row leads to inserting a new row rather than filling
                                    // in the existing one.
                                    if (mydate == null || mydate == "")
                                        {
                                        string insert = "insert into AUTO_RunningDate(SW_RunDate)values(@SW_RunDate)";
                                        cmd = new SqlCommand(insert, con);
                                        cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("Date Change Successfully");
                                        // Rebuilds the owner's title in the layout that Load
                                        // parses: firm after "->", then the new date, then the
                                        // clock time, then "--" and the session. Changing this
                                        // format breaks the parsing in Load.
                                        this.Owner.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt")+"--"+session;
                                    }
                                    else
                                    {

                                        // Changes only a row whose stored date equals the old
                                        // running date (sdate, passed as text). The success
                                        // message is shown whether or not a row matched.
                                        string update = "update AUTO_RunningDate set SW_RunDate=@SW_RunDate where SW_RunDate=@Old_RunDate";
                                        cmd = new SqlCommand(update, con);
                                        cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                        cmd.Parameters.AddWithValue("@Old_RunDate", sdate);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("Date Change Successfully");
                                        this.Owner.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                    }
                                }

                                // When moving back, the snapshot runs whenever the Day End flag is
                                // "True". STOCK stamps its rows with the day before the new date.
                                if (de == "True")
                                {
                                    STOCK();
                                }

                                progressBar1.Visible = false;
                                label2.Visible = false;
     
                            }

                            if (dr == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Same steps as the backward branch, except for the snapshot condition below
                    // and the Cancel handling after this block.
                    DialogResult dr = MessageBox.Show("Are you sure want to Day End", "Day End", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    {
                        //-----------------TO CHECK BILL --------------------------
                        string aBill = "select distinct Bill_No from AUTO_SAVEITEM";
                        da = new SqlDataAdapter(aBill, con);
                        ds = new DataSet();
                        da.Fill(ds);

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            MessageBox.Show("SOME BILL ARE IN HOLD...PLEASE CONVERT THEM INTO BILL...THEN DAY END PROCESS WILL CONTINUE");
                        }
                        else
                        {
                            string rdate = "select SW_RunDate from AUTO_RunningDate";
                            da = new SqlDataAdapter(rdate, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "AUTO_RunningDate");
                            con.Close();

                            if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                            {
                                string mydate = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                                if (mydate == null || mydate == "")
                                {
                                    string insert = "insert into AUTO_RunningDate(SW_RunDate)values(@SW_RunDate)";
                                    cmd = new SqlCommand(insert, con);
                                    cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    MessageBox.Show("Date Change Successfully");
                                    this.Owner.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                }
                                else
                                {

                                    string update = "update AUTO_RunningDate set SW_RunDate=@SW_RunDate where SW_RunDate=@Old_RunDate";
                                    cmd = new SqlCommand(update, con);
                                    cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                    cmd.Parameters.AddWithValue("@Old_RunDate", sdate);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    MessageBox.Show("Date Change Successfully");
                                    this.Owner.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                }
                            }

                            // When moving forward, the snapshot runs only for a later date. Saving
                            // the same date as the running date updates the table but writes no
                            // stock rows.
                            if (de == "True" && wDate > S_Date)
                            {
                                STOCK();
                            }

                            progressBar1.Visible = false;
                            label2.Visible = false;
                        }

                    }

                    // Cancel leaves before the drive lookup and backup. In the backward branch,
                    // the Cancel answer is not checked at this level.
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The backup root is taken from the first AUTO_Drive row, falling back to D:\ when
                // the table is empty. This part runs after the date change and snapshot steps,
                // including when those were refused for existing or held bills.
                string g_Drive = "select Drive from AUTO_Drive";
                da = new SqlDataAdapter(g_Drive, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    drive = ds.Tables[0].Rows[0]["Drive"].ToString();
                }
                else
                {
                    drive = "D:\\";
                }

                if (chkAutoBackup.Checked)
                {
                    // drive is concatenated directly, so it must end with a separator. For
                    // example, "E:\" gives "E:\TELRONO_BackUp".
                    directory = drive+ @"TELRONO_BackUp";
                    // CreateDirectory does nothing if the folder already exists. The Exists check
                    // below catches the case where it was not created.
                    System.IO.Directory.CreateDirectory(directory);

                    SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder();
                    objBuilder.ConnectionString = connectionString;
                    // The server name and database come from the same connection string used for
                    // the queries. BACKUP writes the file on the machine hosting the SQL Server
                    // instance, so the path is interpreted there.
                    srv = new Microsoft.SqlServer.Management.Smo.Server(objBuilder.DataSource);

                    if (!(new System.IO.DirectoryInfo(directory).Exists))
                    {
                        MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                    }
                    else
                    {
                        Microsoft.SqlServer.Management.Smo.Backup bkpDB = new Microsoft.SqlServer.Management.Smo.Backup();
                        this.Cursor = Cursors.WaitCursor;

                        // Each backup targets the same POS.bak file name under the drive's
                        // TELRONO_BackUp folder.
                        string Path = drive + @"TELRONO_BackUp\POS.bak";
                        string DatabaseName = objBuilder.InitialCatalog;

                        bkpDB.Action = Microsoft.SqlServer.Management.Smo.BackupActionType.Database;
                        bkpDB.Database = DatabaseName;

                        bkpDB.Devices.AddDevice(Path, Microsoft.SqlServer.Management.Smo.DeviceType.File);
                        bkpDB.SqlBackup(srv);
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                con.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the stock record for the day before the picker's date. For every firm in
        /// AUTO_FIRM and every APOS_PurchaseMaster row of that firm, it inserts an AUTO_STOCK row
        /// and fills it with that day's purchase, sale, wastage and return totals. It then copies
        /// QOH into the opening balances of APOS_PurchaseMaster and APOS_TempRate. Errors are shown
        /// as a message, and the caller continues afterward.
        /// </summary>
        private void STOCK()
        {
            try
            {
                string dd = dateGET.Text.Trim();

                string Qty = "0.00", Pur = "0.00", Amt = "0.00", B_Qty = "0.00", W_Qty = "0.00", R_Qty = "0.00", W_Amt = "0.00", R_Amt = "0.00";

                DateTime wDate = DateTime.Parse(dd);

                // For example, when the picker shows day N, orderfor is day N-1. Every insert, sum
                // and update below uses that one date.
                wDate = wDate.AddDays(-1);

                string orderfor = wDate.ToShortDateString();

                string qurey = "select count(*) from APOS_PurchaseMaster";
                cmd = new SqlCommand(qurey, con);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();

                progressBar1.Minimum = 0;
                // progressBar1.Value must stay between 0 and this count, or setting it throws
                // ArgumentOutOfRangeException. The count covers all purchase-master rows, while c2
                // counts only rows belonging to firms listed in AUTO_FIRM.
                progressBar1.Maximum = count;
                c2 = 0;
                label2.Visible = true;
                progressBar1.Visible = true;

                string sql = "select * from AUTO_FIRM";
                da = new SqlDataAdapter(sql, con);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    // Each foreach has already captured its table, so reassigning the shared dt
                    // field inside the loop does not disturb the rows being enumerated.
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        string qurey1 = "select * from APOS_PurchaseMaster where Firm=@Firm";
                        da = new SqlDataAdapter(qurey1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", row["Company_Name"].ToString());
                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow row1 in dt.AsEnumerable())
                            {
                                c2 = c2 + 1;
                                label2.Text = row1["Item_Description"].ToString();
                                //-------------------------FOR ITEM UPDATE----------------------------------
                                string insert5 = "insert into AUTO_STOCK(Item_Code,Item_Description,UOM,OpnBal,ClsQOHBal,ClsFQOHBal,MRP,StockDate,Firm,Location)values(@Item_Code,@Item_Description,@UOM,@OpnBal,@ClsQOHBal,@ClsFQOHBal,@MRP,@StockDate,@Firm,@Location)";
                                cmd = new SqlCommand(insert5, con);
                                cmd.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", row1["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@UOM", row1["UOM"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBal", row1["Opening_Balance"].ToString());
                                cmd.Parameters.AddWithValue("@ClsQOHBal", row1["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@ClsFQOHBal", row1["FQOH"].ToString());
                                cmd.Parameters.AddWithValue("@MRP", row1["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(orderfor));
                                cmd.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                cmd.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //------------------------FOR PURCHASE ENTRY -----------------------------

                                string quer0y1 = "select SUM(CAST(Quantity as Float)) as TotalQty,SUM(CAST(Amount as Float)) as TotalPur from APOS_PurchaseEntry where Item_Code=@Item_Code and Location=@Location and Firm=@Firm and Date=@Date";
                                da = new SqlDataAdapter(quer0y1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderfor));
                                ds = new DataSet();
                                da.Fill(ds, "APOS_PurchaseEntry");

                                // A SUM without GROUP BY returns one row even when nothing
                                // matches, with NULL sums. In that case DBNull.ToString() makes
                                // Qty and Pur empty strings, not "0.00".
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    DataRow drr = ds.Tables["APOS_PurchaseEntry"].Rows[0];
                                    Qty = drr["TotalQty"].ToString();
                                    Pur = drr["TotalPur"].ToString();
                                }
                                else
                                {
                                    Qty = "0.00";
                                    Pur = "0.00";
                                }

                                //------------------------FOR BILLING -----------------------------

                                string quer0y3 = "select SUM(CAST(Quantity as Float)) as TotalBQty,SUM(CAST(NetAmount as Float)) as TotalBill from APOS_Billing where Item_Code=@Item_Code and Location=@Location and Firm=@Firm and Date=@Date";
                                da = new SqlDataAdapter(quer0y3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderfor));
                                ds = new DataSet();
                                da.Fill(ds);

                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    B_Qty = ds.Tables[0].Rows[0]["TotalBQty"].ToString();
                                    Amt = ds.Tables[0].Rows[0]["TotalBill"].ToString();
                                }
                                else
                                {
                                    B_Qty = "0.00";
                                    Amt = "0.00";
                                }

                                //------------------------FOR WASTAGE -----------------------------

                                string query0y2 = "select SUM(CAST(Quantity as Float)) as TotalWQty,SUM(CAST(Amount as Float)) as TotalWAmt from APOS_Wastage where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm and Date=@Date";
                                // In wastage and returns, the item's Location is matched against
                                // the POS_Code column rather than a Location column.
                                da = new SqlDataAdapter(query0y2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", row1["Location"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderfor));
                                ds = new DataSet();
                                da.Fill(ds);

                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    W_Qty = ds.Tables[0].Rows[0]["TotalWQty"].ToString();
                                    W_Amt = ds.Tables[0].Rows[0]["TotalWAmt"].ToString();
                                }
                                else
                                {
                                    W_Qty = "0.00";
                                    W_Amt = "0.00";
                                }

                                //------------------------FOR RETURN -----------------------------

                                string query0y3 = "select SUM(CAST(Quantity as Float)) as TotalRQty,SUM(CAST(Amount as Float)) as TotalRAmt from APOS_Return where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm and Date=@Date";
                                da = new SqlDataAdapter(query0y3, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", row1["Location"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderfor));
                                ds = new DataSet();
                                da.Fill(ds);

                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    R_Qty = ds.Tables[0].Rows[0]["TotalRQty"].ToString();
                                    R_Amt = ds.Tables[0].Rows[0]["TotalRAmt"].ToString();
                                }
                                else
                                {
                                    R_Qty = "0.00";
                                    R_Amt = "0.00";
                                }

                                //--------------------------UPDATE CODE--------------------------------

                                string update = "update AUTO_STOCK set Issued=@Issued,SaleValue=@SaleValue,PurchaseIn=@PurchaseIn,PurchaseValue=@PurchaseValue,WOut=@WOut,WValue=@WValue,ROut=@ROut,RValue=@RValue where Item_Code=@Item_Code and Firm=@Firm and Location=@Location and StockDate=@StockDate";
                                cmd = new SqlCommand(update, con);
                                cmd.Parameters.AddWithValue("@Issued", B_Qty);
                                cmd.Parameters.AddWithValue("@SaleValue", Amt);
                                cmd.Parameters.AddWithValue("@PurchaseIn", Qty);
                                cmd.Parameters.AddWithValue("@PurchaseValue", Pur);
                                cmd.Parameters.AddWithValue("@WOut", W_Qty);
                                cmd.Parameters.AddWithValue("@WValue", W_Amt);
                                cmd.Parameters.AddWithValue("@ROut", R_Qty);
                                cmd.Parameters.AddWithValue("@RValue", R_Amt);
                                cmd.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(orderfor));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Rolls the item forward so its opening balance for the next day
                                // is its current QOH. This runs after the AUTO_STOCK insert, which
                                // already captured the previous opening balance.
                                string update2 = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(update2, con);
                                cmd.Parameters.AddWithValue("@Opening_Balance", row1["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //--------------------OPEN BAL UPDATE FOR TEMP RATE-------------------------

                                string Temp = "select * from APOS_TempRate where Item_Code=@Item_Code and Firm=@Firm";
                                da = new SqlDataAdapter(Temp, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow tmp in dt.AsEnumerable())
                                    {
                                        // Every matching temp-rate row gets its own QOH as its
                                        // opening balance. Rows are selected by item and firm,
                                        // then updated by item, description, MRP, location and
                                        // firm.
                                        string tmupdate = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and Item_Description=@Item_Description and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(tmupdate, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal", tmp["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", tmp["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Description", tmp["Item_Description"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", tmp["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", tmp["Location"].ToString());
                                        cmd.Parameters.AddWithValue("@Firm", tmp["Firm"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // The progress value is set once per purchase-master row, after
                                // all of that row's writes have finished.
                                progressBar1.Value = c2;
                            }
                        }
                    }
                }
                // Shown after the loops end, including when AUTO_FIRM or the purchase master is
                // empty.
                MessageBox.Show("DAY END SUCCSSFULLY");

                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        
        /// <summary>
        /// Restores the owner's menu strip and toolbar that Load disabled, then reassigns the
        /// owner's menu shortcut keys.
        /// </summary>
        private void DateChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = (Login)this.Owner;
            frm.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;

            KEYADD();
        }

        /// <summary>
        /// Swallows every typed character, so the date can change only through Previous and Next.
        /// </summary>
        private void dateGET_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form receives Escape even when a child control has focus.
        /// </summary>
        private void DateChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Sets fixed shortcut keys on the owner's menu items. It depends on frm, which FormClosed
        /// sets before calling it.
        /// </summary>
        public void KEYADD()
        {
            frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad0);
            frm.createSeriesToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.S);
            frm.createGroupToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.G);
            frm.createCategoryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.C);
            frm.createItemToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.N);
            frm.createUOMToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.U);

            frm.saleOfGoodsToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad1);
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad2);
            frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad3);
            frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.Control | Keys.NumPad4);
            frm.billRefundToolStripMenuItem2.ShortcutKeys = (Keys.Control | Keys.R);
            frm.billSplitToolStripMenuItem3.ShortcutKeys = (Keys.Alt | Keys.S);

            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys= (Keys.Control | Keys.NumPad5);
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys=(Keys.Control | Keys.NumPad6);
            frm.goodsWastageToolStripMenuItem.ShortcutKeys=(Keys.Control | Keys.NumPad7);
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys=(Keys.Control | Keys.NumPad8);

            frm.transferInternalToolStripMenuItem3.ShortcutKeys=(Keys.Control | Keys.I);
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys=(Keys.Alt | Keys.R);
            frm.transferIssueToolStripMenuItem2.ShortcutKeys=(Keys.Alt | Keys.I);

            frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad9);
            frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.P);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. dateGET is a POS.Class.DatePicker that shows dd/MM/yyyy and is
        /// disabled. KeyPreview is enabled, and the Load, FormClosed and KeyDown handlers are
        /// attached here, along with the Save, Close, Previous and Next click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateGET = new POS.Class.DatePicker();
            this.chkAutoBackup = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(5, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "CURRENT DATE";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = global::POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(170, 162);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 45);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Image = global::POS.Properties.Resources.close_icon;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.Location = new System.Drawing.Point(254, 162);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 45);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "CLOSE";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPrevious.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.Color.Black;
            this.btnPrevious.Location = new System.Drawing.Point(278, 21);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(92, 39);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.Text = "<< Previous";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(278, 59);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 39);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = ">> Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateGET);
            this.groupBox1.Controls.Add(this.chkAutoBackup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnNext);
            this.groupBox1.Controls.Add(this.btnPrevious);
            this.groupBox1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox1.Location = new System.Drawing.Point(34, 38);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(376, 113);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Change Running Date";
            // 
            // dateGET
            // 
            this.dateGET.CustomFormat = "dd/MM/yyyy";
            this.dateGET.Enabled = false;
            this.dateGET.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateGET.Location = new System.Drawing.Point(136, 46);
            this.dateGET.Name = "dateGET";
            this.dateGET.Size = new System.Drawing.Size(136, 26);
            this.dateGET.TabIndex = 1;
            // 
            // chkAutoBackup
            // 
            this.chkAutoBackup.AutoSize = true;
            this.chkAutoBackup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoBackup.ForeColor = System.Drawing.Color.Black;
            this.chkAutoBackup.Location = new System.Drawing.Point(136, 79);
            this.chkAutoBackup.Name = "chkAutoBackup";
            this.chkAutoBackup.Size = new System.Drawing.Size(97, 20);
            this.chkAutoBackup.TabIndex = 7;
            this.chkAutoBackup.Text = "Auto Backup";
            this.chkAutoBackup.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(451, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 236);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(427, 23);
            this.progressBar1.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 17);
            this.label2.TabIndex = 19;
            this.label2.Text = "   ";
            // 
            // DateChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(451, 271);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DATE CHANGE";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DateChange_FormClosed);
            this.Load += new System.EventHandler(this.DateChange_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateChange_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
