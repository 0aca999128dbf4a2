/*
 * Runs the change-running-date and day-end dialog of the POS client, hosted as an MDI child whose
 * parent title carries the firm name and session. Load reads the company header, the stored
 * running date and the Day End flag into fields, and parses the firm and session out of the
 * parent's title. The OK handler compares the picked date with the stored running date and today.
 * It checks billed, pending and held bills, asks for confirmation, then inserts or updates the
 * AUTO_RunningDate row and rebuilds the parent title in the same shape Load parses. When the Day
 * End flag is "True", STOCK then writes a per-item stock snapshot for the previous day and rolls
 * closing quantities into opening balances. Every query shares one SqlConnection that is opened
 * and closed around each call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    
    public partial class CurrentDate : Form
    {
        #region "Declaration"
        /// <summary>
        /// Connection owned by this form; the constructor replaces this instance with one built
        /// from the data-access helper's connection string, and every method opens and closes it
        /// per query rather than holding it open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Scratch ADO.NET objects shared by all methods; each query overwrites them, so no value
        /// in them survives from one step to the next.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataRow dr;
        DataTable dt;
        /// <summary>
        /// Set at the start of the OK click: changedate is the picker text (the new running date)
        /// and sdate the stored running date; both are later sent as SQL parameters and changedate
        /// is also written into the parent title.
        /// </summary>
        string changedate;
        string sdate;
        /// <summary>
        /// Filled from PCS_INFO during Load alongside label3.
        /// </summary>
        string comname;
        /// <summary>
        /// Session and firm are parsed from the parent title during Load and written back unchanged
        /// when the title is rebuilt after a date change.
        /// </summary>
        string session;
        string firm;
        /// <summary>
        /// Text of the Day End attribute read during Load; STOCK runs only when it equals "True"
        /// exactly, and it falls back to "False" when the attribute row is missing.
        /// </summary>
        string de;
        /// <summary>
        /// count is the progress bar maximum (all APOS_PurchaseMaster rows) and c2 the number of
        /// purchase-master rows processed so far in STOCK.
        /// </summary>
        int count;
        int c2;
        /// <summary>
        /// Helper whose connection string seeds con; only CreateConnection and SqlCon are used
        /// here.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        #endregion

        /// <summary>
        /// The connection is prepared before InitializeComponent, so any handler wired by the
        /// designer already finds con ready to open.
        /// </summary>
        public CurrentDate()
        {
            // CreateConnection runs first so that SqlCon holds the connection string copied on the
            // next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Loads header labels, the current running date and the Day End flag. Any failure shows
        /// the message and closes the dialog, since btnOK_Click relies on txtDate and de being
        /// filled.
        /// </summary>
        private void CurrenDate_Load(object sender, EventArgs e)
        {
            // Focus is requested before the try, so the picker gets it even if the queries below
            // fail.
            dateTimePicker1.Focus();
            try
            {
                // The day-end progress label and bar stay hidden until STOCK starts.
                label6.Visible = false;
                progressBar1.Visible = false;
                // Reading MdiParent.Text throws when the form is shown without a parent; the
                // general catch then closes the dialog.
                string po = MdiParent.Text;
                // Starts one character after the first "--", i.e. at its second dash. When "--" is
                // absent IndexOf gives -1, so the whole title is searched.
                string noo = po.Substring(po.IndexOf("--") + 1);
                // Takes the first "digits-dash-digits" group as the session; for a tail "--12-13"
                // the search text is "-12-13" and session becomes "12-13". With no match, session
                // is an empty string.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match coll = reg.Match(noo);
                session = coll.Value;
                // Starts two characters after "->" and uses the index of the first double space as
                // the length argument before trimming. If no double space exists the length is -1
                // and Substring throws, which closes the dialog.
                firm = po.Substring(po.IndexOf("->") + 2, po.IndexOf("  ")).Trim();
                // Only the first row with User_Level 'T' is used, for the company name and contact
                // shown in the header.
                string sql = "select Company_Name,Contact_Person from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                // Opened and closed explicitly around Fill; the finally block closes again in case
                // Fill throws.
                con.Open();
                da.Fill(ds, "PCS_INFO");
                con.Close();
                // With no matching row the header labels keep their designer text.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables["PCS_INFO"].Rows[0];
                    label3.Text = dr["Company_Name"].ToString();
                    comname = dr["Company_Name"].ToString();
                    // A NULL contact becomes an empty string through ToString, so this branch also
                    // covers database NULL.
                    if (string.IsNullOrEmpty(dr["Contact_Person"].ToString()))
                    {
                        label4.Text = "";
                    }
                    else
                    {
                        label4.Text = dr["Contact_Person"].ToString();
                    }
                }
                // Only the first row of AUTO_RunningDate is read; its text goes to the read-only
                // txtDate and also seeds the picker. With no row txtDate stays empty, and
                // DateTime.Parse of that text in btnOK_Click then throws and is reported there.
                string sql1 = "select SW_RunDate from AUTO_RunningDate";
                da = new SqlDataAdapter(sql1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "AUTO_RunningDate");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables["AUTO_RunningDate"].Rows[0];
                    txtDate.Text = dr["SW_RunDate"].ToString();
                    // Setting Text on the picker parses the stored value; text it cannot parse
                    // throws here and the dialog closes.
                    dateTimePicker1.Text = dr["SW_RunDate"].ToString();
                }
                // Decides whether confirming a new date also runs STOCK.
                string sql2 = "select Active from APOS_Attributes where Attributes='Day End'";
                da = new SqlDataAdapter(sql2, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr2 = ds.Tables["APOS_Attributes"].Rows[0];
                    // For a bit column ToString yields "True" or "False", which is what the later
                    // comparisons test.
                    de = dr2["Active"].ToString();
                }
                else
                {
                    // A missing attribute row disables the stock snapshot.
                    de = "False";
                }
            }
            catch (SqlException sq)
            {
               
                // Errors are reported and the dialog closes, since the running date and day-end
                // flag may not have been filled.
                MessageBox.Show(sq.Message);
                // Close is queued with BeginInvoke so the form finishes its Load event before it
                // is closed.
                BeginInvoke((MethodInvoker)Close);
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.Message);
                BeginInvoke((MethodInvoker)Close);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is safe after the
                // explicit closes above.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control does.
        /// </summary>
        private void CurrentDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the Enter from also reaching the focused control.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, including nested controls, wrapping at the end;
                // Enter on the picker thus moves focus to OK.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape leaves without changing anything; FormClosed still re-enables the parent
                // menu.
                Close();
            }
        }

        /// <summary>
        /// Chooses one of four cases from the picked date p, today pe and the stored running date
        /// po. Equal to po just closes. Later than today is refused. Earlier than po first requires
        /// no bills on the current running date. Otherwise (after po and not after today) it goes
        /// straight to the pending/held checks. Both write paths end in the same insert-or-update,
        /// title rebuild and optional STOCK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker shows dd/MM/yyyy; parsing that text below uses the current culture,
                // so it only yields the intended day where the culture reads day first.
                changedate = dateTimePicker1.Text;
                sdate = txtDate.Text;
                DateTime p = DateTime.Parse(changedate);
                // Round-tripping today's short date string gives midnight, so p > pe compares
                // whole days.
                DateTime pe = DateTime.Parse(DateTime.Today.ToShortDateString());
                DateTime po = DateTime.Parse(txtDate.Text);
                // Same date as the stored running date: nothing is written, the parent menu is
                // re-enabled and the dialog closes.
                if (p == po)
                {
                    MdiParent.MainMenuStrip.Enabled = true;
                    // The cast throws InvalidCastException when the parent is not a Login form,
                    // which the general catch reports; the variable itself is not used.
                    Login D = (Login)MdiParent;
                    Close();
                }
               else if (p > pe)
                {
                    // A future date is refused and the dialog closes with the running date
                    // unchanged.
                    MessageBox.Show("Date Should be less or equal to System Date");
                    Close();
                }
                else if (p < po)
                {
                 {
                        // Moving backwards is checked against bills dated on the current running
                        // date (sdate), not on the picked date.
                        con.Open();
                        string sql5 = "select Date from APOS_Billing where Date=@Date";
                        cmd = new SqlCommand(sql5, con);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(sdate));
                        SqlDataReader dr5 = null;
                        dr5 = cmd.ExecuteReader();
                        // HasRows is captured before the connection closes, because closing con
                        // also ends the open reader.
                        bool billExists = dr5 != null && dr5.HasRows;
                        con.Close();
                        if (billExists)
                        {
                            MessageBox.Show("You can't change date. Bill No. already exist on this date");
                            // The picker is put back to the stored date before closing.
                            dateTimePicker1.Text = sdate;
                            Close();
                        }
                        // Close does not stop this handler, so this second test is what keeps the
                        // day-end steps from running after the refusal above.
                        if (billExists == false)
                        {
                            con.Open();
                            // Any APOS_BillPrint row with status 'Pending' triggers the
                            // settle-or-continue prompt.
                            string sql6 = "select Bill_No from APOS_BillPrint where Bill_Status='Pending'";
                            cmd = new SqlCommand(sql6, con);
                            SqlDataReader dr6 = cmd.ExecuteReader();
                            bool hasPending = dr6 != null && dr6.HasRows;
                            con.Close();
                            if (hasPending)
                            {
                                // The prompt offers OK and Cancel: OK continues toward the day end
                                // and Cancel closes the dialog.
                                DialogResult dialogResult = MessageBox.Show("Some Bills are not Settled... Do you want to Settled or Continue to Day End...Press No for Settled and yes for Continue", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (dialogResult == DialogResult.OK)
                                {
                                    // Any row in AUTO_SAVEITEM counts as a held bill and blocks
                                    // the day end; in that case the dialog stays open.
                                    string sq = "select distinct Bill_No from AUTO_SAVEITEM";
                                    da = new SqlDataAdapter(sq, con);
                                    ds = new DataSet();
                                    // con is closed here, so Fill opens it for the query and
                                    // closes it again itself.
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        MessageBox.Show("SOME BILL ARE IN HOLD...PLEASE CONVERT THEM INTO BILL...THEN DAY END PROCESS WILL CONTINUE");

                                    }
                                    else
                                    {
                                        // In the pending-bill path the held-bill check runs before
                                        // this confirmation; in the no-pending path below the
                                        // confirmation comes first.
                                        DialogResult dialogResult1 = MessageBox.Show("Are you sure want to Date End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                        if (dialogResult1 == DialogResult.OK)
                                        {
                                            // The running date is re-read rather than taken from
                                            // txtDate, to choose between insert and update.
                                            string sql1112 = "select SW_RunDate from AUTO_RunningDate";
                                            da = new SqlDataAdapter(sql1112, con);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "AUTO_RunningDate");
                                            con.Close();

                                            // With no AUTO_RunningDate row at all neither insert
                                            // nor update runs, and the dialog stays open without a
                                            // message.
                                            if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                                            {
                                                string st = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                                                // A NULL SW_RunDate becomes "" through ToString, so
                                                // an empty stored value leads to an insert instead
                                                // of an update.
                                                if (st == null || st == "")
                                                {
                                                    // Adds a new row holding the picker text as the
                                                    // running date.
                                                    string sql11 = "insert into AUTO_RunningDate(SW_RunDate)values(@SW_RunDate)";
                                                    cmd = new SqlCommand(sql11, con);
                                                    cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();


                                                    MessageBox.Show("Date Change Successfully");
                                                    // Rebuilds the title with "->", the firm, a run of
                                                    // spaces, "--" and the session, the markers Load
                                                    // parses the next time this dialog opens. The time
                                                    // is formatted as hh:mm:ss with AM/PM.
                                                    MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                    // STOCK catches its own errors, so Close below
                                                    // always runs afterwards.
                                                    if (de == "True")
                                                    {
                                                        STOCK();
                                                    }
                                                    Close();

                                                }
                                                else
                                                {
                                                    // Only rows whose stored date equals the old running
                                                    // date text are changed; when none match, the update
                                                    // affects nothing yet the success message is still
                                                    // shown.
                                                    string sql05 = "update AUTO_RunningDate set SW_RunDate=@SW_RunDate where SW_RunDate=@OldDate";
                                                    cmd = new SqlCommand(sql05, con);
                                                    cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                                    cmd.Parameters.AddWithValue("@OldDate", sdate);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();

                                                    MessageBox.Show("Date Change Successfully");
                                                    MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                    if (de == "True")
                                                    {
                                                        STOCK();
                                                    }
                                                    Close();

                                                }
                                            }
                                        }
                                        // Cancelling the final confirmation closes without any
                                        // change.
                                        if (dialogResult1 == DialogResult.Cancel)
                                        {
                                            Close();
                                        }
                                    }
                                }
                                // Cancelling the pending-bill prompt closes without running the
                                // held-bill check.
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    Close();
                                }
                            }
                            else
                            {
                                // With no pending bills a single confirmation precedes the
                                // held-bill check, then the same insert-or-update follows.
                                DialogResult dialogResult = MessageBox.Show("Are you sure want to Date End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (dialogResult == DialogResult.OK)
                                {
                                    string sq = "select distinct Bill_No from AUTO_SAVEITEM";
                                    da = new SqlDataAdapter(sq, con);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        MessageBox.Show("SOME BILL ARE IN HOLD...PLEASE CONVERT THEM INTO BILL...THEN DAY END PROCESS WILL CONTINUE");
                                    }
                                    else
                                    {
                                        string sql1112 = "select SW_RunDate from AUTO_RunningDate";
                                        da = new SqlDataAdapter(sql1112, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "AUTO_RunningDate");
                                        con.Close();

                                        if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                                        {
                                            string st = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                                            if (st == null || st == "")
                                            {
                                                string sql11 = "insert into AUTO_RunningDate(SW_RunDate)values(@SW_RunDate)";
                                                cmd = new SqlCommand(sql11, con);
                                                cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();


                                                MessageBox.Show("Date Change Successfully");
                                                MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                if (de == "True")
                                                {
                                                    STOCK();
                                                }
                                                Close();

                                            }
                                            else
                                            {
                                                string sql05 = "update AUTO_RunningDate set SW_RunDate=@SW_RunDate where SW_RunDate=@OldDate";
                                                cmd = new SqlCommand(sql05, con);
                                                cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                                cmd.Parameters.AddWithValue("@OldDate", sdate);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();

                                                MessageBox.Show("Date Change Successfully");
                                                MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                                if (de == "True")
                                                {
                                                    STOCK();
                                                }
                                                Close();

                                            }
                                        }
                                    }
                                }
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    Close();
                                }
                            }
                        }
                    }
                }
                else
                {

                    // Forward case (after the running date and not after today): no billed-on-date
                    // check, only the pending and held-bill checks.
                    con.Open();
                    string sql6 = "select Bill_No from APOS_BillPrint where Bill_Status='Pending'";
                    cmd = new SqlCommand(sql6, con);
                    SqlDataReader dr6 = cmd.ExecuteReader();
                    bool hasPending = dr6 != null && dr6.HasRows;
                    con.Close();
                    if (hasPending)
                    {
                        // Same prompt and flow as the backward case: OK runs the held-bill check,
                        // then the final confirmation and the write.
                        DialogResult dialogResult = MessageBox.Show("Some Bills are not Settled... Do you want to Settled or Continue to Day End...Press No for Settled and yes for Continue", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dialogResult == DialogResult.OK)
                        {
                            string sq = "select distinct Bill_No from AUTO_SAVEITEM";
                            da = new SqlDataAdapter(sq, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                MessageBox.Show("SOME BILL ARE IN HOLD...PLEASE CONVERT THEM INTO BILL...THEN DAY END PROCESS WILL CONTINUE");

                            }
                            else
                            {
                                DialogResult dialogResult1 = MessageBox.Show("Are you sure want to Date End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (dialogResult1 == DialogResult.OK)
                                {
                                    string sql1112 = "select SW_RunDate from AUTO_RunningDate";
                                    da = new SqlDataAdapter(sql1112, con);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "AUTO_RunningDate");
                                    con.Close();

                                    if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                                    {
                                        string st = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                                        if (st == null || st == "")
                                        {
                                            string sql11 = "insert into AUTO_RunningDate(SW_RunDate)values(@SW_RunDate)";
                                            cmd = new SqlCommand(sql11, con);
                                            cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();


                                            MessageBox.Show("Date Change Successfully");
                                            MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            if (de == "True")
                                            {
                                                STOCK();
                                            }
                                            Close();

                                        }
                                        else
                                        {
                                            string sql05 = "update AUTO_RunningDate set SW_RunDate=@SW_RunDate where SW_RunDate=@OldDate";
                                            cmd = new SqlCommand(sql05, con);
                                            cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                            cmd.Parameters.AddWithValue("@OldDate", sdate);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            MessageBox.Show("Date Change Successfully");
                                            MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                            if (de == "True")
                                            {
                                                STOCK();
                                            }
                                            Close();

                                        }
                                    }
                                }
                                if (dialogResult1 == DialogResult.Cancel)
                                {
                                    Close();
                                }
                            }
                        }
                        if (dialogResult == DialogResult.Cancel)
                        {
                            Close();
                        }
                    }
                    else
                    {
                        // No pending bills: confirmation first, then the held-bill check and the
                        // write.
                        DialogResult dialogResult1 = MessageBox.Show("Are you sure want to Date End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dialogResult1 == DialogResult.OK)
                        {
                            string sq = "select distinct Bill_No from AUTO_SAVEITEM";
                            da = new SqlDataAdapter(sq, con);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                MessageBox.Show("SOME BILL ARE IN HOLD...PLEASE CONVERT THEM INTO BILL...THEN DAY END PROCESS WILL CONTINUE");
                            }
                            else
                            {
                                // Identical insert-or-update as the other paths, keyed by the old
                                // running date in sdate.
                                string sql1112 = "select SW_RunDate from AUTO_RunningDate";
                                da = new SqlDataAdapter(sql1112, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "AUTO_RunningDate");
                                con.Close();

                                if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                                {
                                    string st = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                                    if (st == null || st == "")
                                    {
                                        string sql11 = "insert into AUTO_RunningDate(SW_RunDate)values(@SW_RunDate)";
                                        cmd = new SqlCommand(sql11, con);
                                        cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();


                                        MessageBox.Show("Date Change Successfully");
                                        MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        if (de == "True")
                                        {
                                            STOCK();
                                        }
                                        Close();

                                    }
                                    else
                                    {
                                        string sql05 = "update AUTO_RunningDate set SW_RunDate=@SW_RunDate where SW_RunDate=@OldDate";
                                        cmd = new SqlCommand(sql05, con);
                                        cmd.Parameters.AddWithValue("@SW_RunDate", changedate);
                                        cmd.Parameters.AddWithValue("@OldDate", sdate);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        MessageBox.Show("Date Change Successfully");
                                        MdiParent.Text = "TELRONO GARMENT -> " + firm + "                                                 Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session;
                                        if (de == "True")
                                        {
                                            STOCK();
                                        }
                                        Close();

                                    }
                                }
                            }
                        }
                        // Cancelling here leaves the running date unchanged and closes the dialog.
                        if (dialogResult1 == DialogResult.Cancel)
                        {
                            Close();
                        }
                    }
                }
            }
            catch (SqlException sq)
            {

                MessageBox.Show(sq.Message);
            }
            catch (Exception eh)
            {
                MessageBox.Show(eh.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Day-end snapshot for the day before the new running date. For every firm in AUTO_FIRM
        /// and every purchase-master row of that firm it inserts an AUTO_STOCK row. It then sums
        /// purchases, billing, wastage and returns for that item, location and firm on that day
        /// into the row. Finally it copies QOH into the opening balances of APOS_PurchaseMaster and
        /// APOS_TempRate. Errors stop the loop and are shown as a message; rows already written
        /// stay written.
        /// </summary>
        private void STOCK()
        {
            try
            {
                // The picker still holds the new running date here, because STOCK runs before the
                // dialog closes.
                string d1 = dateTimePicker1.Text;
                string purchase = "0.00";
                string val = "0.00";
                string s = "0.00";
                string returnValue = "0.00";
                string ss = "0.00";
                string s3 = "0.00";
                string s4 = "0.00";
                string s2 = "0.00";
                DateTime dp1 = DateTime.Parse(d1);
                // The snapshot date is the day before the new running date; it is turned into a
                // short date string and parsed back for each parameter, removing any time part.
                dp1 = dp1.AddDays(-1);
                string dp = dp1.ToShortDateString();
                // The maximum counts all purchase-master rows, while the loop only visits rows of
                // firms listed in AUTO_FIRM, so the bar may stop short of full.
                string sql = "select count(*) from APOS_PurchaseMaster";
                cmd = new SqlCommand(sql, con);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
                progressBar1.Minimum = 0;
                progressBar1.Maximum = count;
                c2 = 0;
                label6.Visible = true;
                progressBar1.Visible = true;
                // Each AUTO_FIRM row supplies the firm name (Company_Name) used to select
                // purchase-master rows.
                string sql7 = "select * from AUTO_FIRM";
                da = new SqlDataAdapter(sql7, con);
                 dt = new DataTable();
                 da.Fill(dt);
                 if (dt.Rows.Count > 0)
                 {
                     // foreach evaluates dt.AsEnumerable() once, so reassigning the dt field
                     // inside the loop does not change which table is being iterated.
                     foreach (DataRow row in dt.AsEnumerable())
                     {
                         string sql1 = "select * from APOS_PurchaseMaster where Firm=@Firm";
                         da = new SqlDataAdapter(sql1, con);
                         // Firm rows are matched by their Company_Name against the Firm column of
                         // APOS_PurchaseMaster.
                         da.SelectCommand.Parameters.AddWithValue("@Firm", row["Company_Name"].ToString());
                         dt = new DataTable();
                         da.Fill(dt);
                         if (dt.Rows.Count > 0)
                         {
                             foreach (DataRow row1 in dt.AsEnumerable())
                             {
                                 // Counts processed rows for the progress bar; label6 shows the
                                 // current item description.
                                 c2 += 1;
                                 label6.Text = row1["Item_Description"].ToString();
                                 // The snapshot takes opening balance, QOH as closing quantity,
                                 // FQOH and MRP as they stand in the purchase master at this
                                 // moment.
                                 string sql2 = "insert into AUTO_STOCK(Item_Code,Item_Description,UOM,OpnBal,ClsQOHBal,ClsFQOHBal,MRP,StockDate,Firm,Location)values(@Item_Code,@Item_Description,@UOM,@OpnBal,@ClsQOHBal,@ClsFQOHBal,@MRP,@StockDate,@Firm,@Location)";
                                 cmd = new SqlCommand(sql2, con);
                                 cmd.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 cmd.Parameters.AddWithValue("@Item_Description", row1["Item_Description"].ToString());
                                 cmd.Parameters.AddWithValue("@UOM", row1["UOM"].ToString());
                                 cmd.Parameters.AddWithValue("@OpnBal", row1["Opening_Balance"].ToString());
                                 cmd.Parameters.AddWithValue("@ClsQOHBal", row1["QOH"].ToString());
                                 cmd.Parameters.AddWithValue("@ClsFQOHBal", row1["FQOH"].ToString());
                                 cmd.Parameters.AddWithValue("@MRP", row1["MRP"].ToString());
                                 cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(dp));
                                 cmd.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 cmd.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                 con.Open();
                                 cmd.ExecuteNonQuery();
                                 con.Close();
                                 // An aggregate without GROUP BY returns exactly one row; when no
                                 // entries match, the sums are NULL and ToString gives an empty
                                 // string.
                                 string sql3 = "select SUM(CAST(Quantity as Float)) as TotalQty,SUM(CAST(Amount as Float)) as TotalPur from APOS_PurchaseEntry where Item_Code=@Item_Code and Location=@Location and Firm=@Firm and Date=@Date";
                                 da = new SqlDataAdapter(sql3, con);
                                 da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dp));
                                 ds = new DataSet();
                                 da.Fill(ds, "APOS_PurchaseEntry");
                                 // Because of that single row, purchase and val hold either the
                                 // totals or an empty string.
                                 if (ds.Tables[0].Rows.Count > 0)
                                 {
                                     DataRow dtt = ds.Tables["APOS_PurchaseEntry"].Rows[0];
                                     purchase = dtt["TotalQty"].ToString();
                                     val = dtt["TotalPur"].ToString();
                                 }
                                 else
                                 {
                                     purchase = "0.00";
                                     val = "0.00";
                                 }
                                 // Billing is summed by quantity and net amount for the same item,
                                 // location, firm and snapshot date.
                                 string sql5 = "select SUM(CAST(Quantity as Float)) as TotalBQty,SUM(CAST(NetAmount as Float)) as TotalBill from APOS_Billing where Item_Code=@Item_Code and Location=@Location and Firm=@Firm and Date=@Date";
                                 da = new SqlDataAdapter(sql5, con);
                                 da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dp));
                                 ds = new DataSet();
                                 da.Fill(ds);
                                 if (ds.Tables[0].Rows.Count > 0)
                                 {
                                     s3 = ds.Tables[0].Rows[0]["TotalBQty"].ToString();
                                     s = ds.Tables[0].Rows[0]["TotalBill"].ToString();
                                 }
                                 else
                                 {
                                     s3 = "0.00";
                                     s = "0.00";
                                 }
                                 // Wastage and return tables store the location in POS_Code, so
                                 // the purchase-master Location is passed for that column.
                                 string sql6 = "select SUM(CAST(Quantity as Float)) as TotalWQty,SUM(CAST(Amount as Float)) as TotalWAmt from APOS_Wastage where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm and Date=@Date";
                                 da = new SqlDataAdapter(sql6, con);
                                 da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@POS_Code", row1["Location"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dp));
                                 ds = new DataSet();
                                 da.Fill(ds);
                                 if (ds.Tables[0].Rows.Count > 0)
                                 {
                                     s4 = ds.Tables[0].Rows[0]["TotalWQty"].ToString();
                                     ss = ds.Tables[0].Rows[0]["TotalWAmt"].ToString();
                                 }
                                 else
                                 {
                                     s4 = "0.00";
                                     ss = "0.00";
                                 }

                                 // Returns are summed the same way as wastage; the results feed
                                 // ROut and RValue.
                                 string sql10 = "select SUM(CAST(Quantity as Float)) as TotalRQty,SUM(CAST(Amount as Float)) as TotalRAmt from APOS_Return where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm and Date=@Date";
                                 da = new SqlDataAdapter(sql10, con);
                                 da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@POS_Code", row1["Location"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dp));
                                 ds = new DataSet();
                                 da.Fill(ds);
                                 if (ds.Tables[0].Rows.Count > 0)
                                 {
                                     s2 = ds.Tables[0].Rows[0]["TotalRQty"].ToString();
                                     returnValue = ds.Tables[0].Rows[0]["TotalRAmt"].ToString();
                                 }
                                 else
                                 {
                                     s2 = "0.00";
                                     returnValue = "0.00";
                                 }

                                 // Billing quantity goes to Issued and billing net amount to
                                 // SaleValue. Purchase quantity and amount go to PurchaseIn and
                                 // PurchaseValue, wastage to WOut and WValue. Return quantity and
                                 // amount go to ROut and RValue. The key matches the snapshot just inserted. If
                                 // earlier rows with the same item, firm, location and date exist,
                                 // each of them receives these totals too.
                                 string sql4 = "update AUTO_STOCK set Issued=@Issued,SaleValue=@SaleValue,PurchaseIn=@PurchaseIn,PurchaseValue=@PurchaseValue,WOut=@WOut,WValue=@WValue,ROut=@ROut,RValue=@RValue where Item_Code=@Item_Code and Firm=@Firm and Location=@Location and StockDate=@StockDate";
                                 cmd = new SqlCommand(sql4, con);
                                 cmd.Parameters.AddWithValue("@Issued", s3);
                                 cmd.Parameters.AddWithValue("@SaleValue", s);
                                 cmd.Parameters.AddWithValue("@PurchaseIn", purchase);
                                 cmd.Parameters.AddWithValue("@PurchaseValue", val);
                                 cmd.Parameters.AddWithValue("@WOut", s4);
                                 cmd.Parameters.AddWithValue("@WValue", ss);
                                 cmd.Parameters.AddWithValue("@ROut", s2);
                                 cmd.Parameters.AddWithValue("@RValue", returnValue);
                                 cmd.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 cmd.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                 cmd.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 cmd.Parameters.AddWithValue("@StockDate",Convert.ToDateTime(dp));
                                 con.Open();
                                 cmd.ExecuteNonQuery();
                                 con.Close();

                                 // The quantity on hand becomes the next opening balance, read
                                 // from the row fetched before this item's updates, so the closing
                                 // quantity snapshotted above and the new opening match.
                                 string sql8 = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                 cmd = new SqlCommand(sql8, con);
                                 cmd.Parameters.AddWithValue("@Opening_Balance", row1["QOH"].ToString());
                                 cmd.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 cmd.Parameters.AddWithValue("@Location", row1["Location"].ToString());
                                 cmd.Parameters.AddWithValue("@Firm", row1["Firm"].ToString());
                                 con.Open();
                                 cmd.ExecuteNonQuery();
                                 con.Close();

                                 // Rate rows are selected by item and firm only; the update below
                                 // narrows each to its own description, MRP and location.
                                 string sql9 = "select * from APOS_TempRate where Item_Code=@Item_Code and Firm=@Firm";
                                 da = new SqlDataAdapter(sql9, con);
                                 da.SelectCommand.Parameters.AddWithValue("@Item_Code", row1["Item_Code"].ToString());
                                 da.SelectCommand.Parameters.AddWithValue("@Firm",row1["Firm"].ToString());
                                 // Replacing dt here does not disturb the purchase-master loop,
                                 // whose enumeration was fixed when the foreach began.
                                 dt = new DataTable();
                                 da.Fill(dt);
                                 if (dt.Rows.Count > 0)
                                 {
                                     foreach (DataRow rowtemp in dt.AsEnumerable())
                                     {
                                         // Each rate row's own QOH becomes its Opn_Bal; rows
                                         // sharing all five key values are all set by each pass.
                                         string sql11 = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and Item_Description=@Item_Description and MRP=@MRP and Location=@Location and Firm=@Firm";
                                         cmd = new SqlCommand(sql11, con);
                                         cmd.Parameters.AddWithValue("@Opn_Bal", rowtemp["QOH"].ToString());
                                         cmd.Parameters.AddWithValue("@Item_Code", rowtemp["Item_Code"].ToString());
                                         cmd.Parameters.AddWithValue("@Item_Description", rowtemp["Item_Description"].ToString());
                                         cmd.Parameters.AddWithValue("@MRP", rowtemp["MRP"].ToString());
                                         cmd.Parameters.AddWithValue("@Location", rowtemp["Location"].ToString());
                                         cmd.Parameters.AddWithValue("@Firm", rowtemp["Firm"].ToString());
                                         con.Open();
                                         cmd.ExecuteNonQuery();
                                         con.Close();
                                     }
                                 }
                                 // Updated once per row after all of that row's writes succeed.
                                 progressBar1.Value = c2;
                             }
                         }
                     }
                 }
                // Shown after all firms finish; an exception skips it and shows the error instead.
                MessageBox.Show("DAY END SUCCSSFULLY");
            }
              
            catch (SqlException sq)
            {
                // After either catch, control returns to the caller, which closes the dialog.
                MessageBox.Show(sq.Message.ToString());
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs on every close path (OK, Escape, refusals, Load failure) and re-enables the
        /// parent's main menu.
        /// </summary>
        private void CurrentDate_FormClosed(object sender, FormClosedEventArgs e)
        {
            MdiParent.MainMenuStrip.Enabled = true;
            // As in btnOK_Click, the cast throws when the parent is not a Login form; the variable
            // is not used.
            Login D = (Login)MdiParent;
        }
  }
}
