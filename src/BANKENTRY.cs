/*
 * Records bank receipts and payments for the firm and session named in the owner window's title,
 * keeping each entry as a row in AUTO_BANKBALANCE. Load reads session, firm and date from
 * Owner.Text and fills the bank and settlement-mode lists, and every later query filters on that
 * session and firm. In NEW mode Save checks the fields, gets a voucher number from BANKVOUCHER,
 * inserts the row and then moves the stored counter forward in UBANKRECEIPT. In EDIT mode, typing
 * a voucher number reloads its row through txtVoucherNo_TextChanged, and Save or Delete then
 * update that row. All methods share one SqlConnection, and each opens and closes it around its
 * own command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class BANKENTRY : Form
    {
        /// <summary>
        /// The one connection used by every query on the form. Each method opens it just before its
        /// command and closes it right after, and every finally block closes it again, so it is
        /// closed between user actions.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Scratch command, adapter, data set and table fields, replaced on each call. A combo box
        /// that was bound to an earlier ds table keeps that table even after ds is reassigned.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        System.Data.DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Ref_Auto value read by BANKVOUCHER, where 1 selects automatic numbering. If no 'Bank'
        /// row exists the field keeps its earlier value, which starts at 0, so numbering falls back
        /// to manual.
        /// </summary>
        int no;
        string session;
        string firm;
        /// <summary>
        /// Voucher prefix read together with Ref_Auto. BANKVOUCHER puts it in front of the counter
        /// to form the voucher number.
        /// </summary>
        string refno;
        string bkreceipt;
        /// <summary>
        /// Receipt and payment amounts held as text. Save sets one to the typed amount and the
        /// other to "0", depending on the entry type.
        /// </summary>
        string rcpt;
        string pmnt;

        /// <summary>
        /// Signature used to pass session and firm to the detail form opened from the print button.
        /// </summary>
        public delegate void delPassData1(string ssn, string fm);
       
        public BANKENTRY()
        {
            // The connection string comes from DataLAccess after CreateConnection, and this form
            // builds its own SqlConnection from it. This is done before InitializeComponent, so
            // the connection exists before any event handler can run.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void BANKENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                // Session, firm and date all come from the owner's title text. If the form is
                // shown without an owner, Owner is null and the whole load ends in the catch, so
                // the lists stay empty.
                string form = Owner.Text;
                // Cuts the title from just after the first '-' of "--". If "--" is missing,
                // IndexOf gives -1 and the whole title is searched. The first digits-dash-digits
                // run becomes the session, so for a title containing "-- 1-2" the session is
                // "1-2".
                string result1 = form.Substring(form.IndexOf("--") + 1);
                Regex regex1 = new Regex(@"(\d+)[-](\d+)");
                Match m1 = regex1.Match(result1);
                session = m1.Value;

                int firmStart = form.IndexOf("->") + 2;
                // The firm is the text between "->" and the next double space, trimmed. If no
                // double space follows, the length works out negative, Substring throws, and the
                // load stops in the catch before the date and lists are set.
                firm = form.Substring(firmStart, form.IndexOf("  ", firmStart) - firmStart).Trim();

                Regex regex3 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m3 = regex3.Match(form);
                // The first run of three slash-separated number groups in the title becomes the
                // initial entry date.
                dateRP.Text = m3.Value;

                // In NEW mode the number is generated on save, so the box starts locked. Manual
                // numbering unlocks it on save, and EDIT mode unlocks it.
                txtVoucherNo.Enabled = false;
                // The three bank lists run the same query, but each call binds its own freshly
                // filled table, so selecting in one list does not move the others.
                BANKNAME();
                CBANKNAME();
                TBANKNAME();
                SETTMODE();

                // Focus starts on the bank name because that is the first field Save checks in NEW
                // mode.
                this.ActiveControl = cmbBANKNAME;
            }
            catch (SqlException l)
            {
                // Load errors end here with no message shown, and the finally block closes the
                // connection.
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        #region "Methods"
        /// <summary>
        /// Binds bank names from AUTO_Bank to the main bank list. SelectedIndex -1 leaves nothing
        /// chosen, and an empty result leaves the list unbound.
        /// </summary>
        private void BANKNAME()
        {
            try
            {
                string q = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(q, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only DisplayMember is set, so the list's Text is the bank name, and that
                    // Text is what Save writes.
                    cmbBANKNAME.DataSource = ds.Tables[0];
                    cmbBANKNAME.DisplayMember = "Bank_Name";
                    cmbBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same query and binding as BANKNAME, for the cheque bank list.
        /// </summary>
        private void CBANKNAME()
        {
            try
            {
                string q = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(q, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCBANKNAME.DataSource = ds.Tables[0];
                    cmbCBANKNAME.DisplayMember = "Bank_Name";
                    cmbCBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same query and binding as BANKNAME, for the transfer bank list.
        /// </summary>
        private void TBANKNAME()
        {
            try
            {
                string q = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(q, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbTBANKNAME.DataSource = ds.Tables[0];
                    cmbTBANKNAME.DisplayMember = "Bank_Name";
                    cmbTBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Binds settlement descriptions and, unlike the bank lists, preselects the first row so a
        /// mode is always filled in after load.
        /// </summary>
        private void SETTMODE()
        {
            try
            {
                string ss = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(ss, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = ds.Tables[0];
                    cmbSETTMODE.ValueMember = "Description";
                    cmbSETTMODE.SelectedIndex = 0;
                }
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Builds the suggestion list for EDIT mode from the distinct voucher numbers already saved
        /// for this session and firm, in ascending order.
        /// </summary>
        private void BINDBANKVOUCHER()
        {
            try
            {
                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();

                string qu = "select distinct RPNO from AUTO_BANKBALANCE where Session=@Session and Firm=@Firm ORDER BY RPNO";
                da = new SqlDataAdapter(qu, con);

                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                // No Open call is made here: Fill opens a closed connection itself and closes it
                // again when done.
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                txtVoucherNo.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtVoucherNo.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtVoucherNo.AutoCompleteCustomSource = coll;
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Chooses the voucher number for a NEW save. With Ref_Auto 1 it builds prefix plus stored
        /// counter; otherwise it enables the box so the user types a number. Save calls it only
        /// after the field checks pass.
        /// </summary>
        private void BANKVOUCHER()
        {
            try
            {
                string q = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Bank' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();

                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow r1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    // Only the first matching 'Bank' row is used, and Convert.ToInt32 throws if
                    // Ref_Auto is not numeric, ending the method in the catch.
                    no = Convert.ToInt32(r1["Ref_Auto"].ToString());
                    refno = r1["Prefix"].ToString();
                }

                if (no == 1)
                {
                    // MAX always returns exactly one row, so Read succeeds. A missing or NULL
                    // counter arrives as an empty string, which the next check treats as
                    // undefined.
                    string qq = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Bank' and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qq, con);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();

                    if (rdr.Read())
                    {
                        string mm = rdr[0].ToString();
                        if (mm == "")
                        {
                            // The voucher box stays empty here, so Save stops at its empty voucher
                            // check and nothing is inserted.
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            bkreceipt = mm;
                            // For example, prefix "BR" and counter "0007" give voucher "BR0007".
                            txtVoucherNo.Text = refno + mm;
                        }
                    }
                    con.Close();

                }
                else
                {
                    // Manual numbering: on the first save the box is still empty, so Save shows
                    // the empty-voucher tooltip and the user must type a number and save again.
                    txtVoucherNo.Enabled = true;
                    txtVoucherNo.Text = txtVoucherNo.Text.Trim();
                }
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Moves the stored counter forward after an insert, based on the voucher actually saved.
        /// This includes a manually typed one.
        /// </summary>
        private void UBANKRECEIPT()
        {
            try
            {
                // Takes the first digit run of the voucher. "BR0007" gives "0007", but a prefix
                // with digits in it, such as "B2-0007", gives "2".
                string doc = Regex.Match(txtVoucherNo.Text.Trim(), @"\d+").Value;
                string len = doc.Length.ToString();
                Char fill = '0';
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append(fill, Convert.ToInt32(len));
                // The number is padded to the width of the digit run it came from: "0007" gives
                // format "0000" and 7+1 becomes "0008". A value that outgrows the width, such as
                // "9999", becomes "10000". No digits at all, or a number too large for an int,
                // throws, and the counter is not updated.
                string id = (Convert.ToInt32(doc) + 1).ToString(str.ToString());

                string q = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Bank' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(q, con);
                cmd.Parameters.AddWithValue("@Reference_No", id);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region "Methods_Event"
        /// <summary>
        /// Save handles both modes on the state of the NEW radio button. The checks run in field
        /// order and stop at the first empty field, which gets the tooltip and focus.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnNEW.Checked)
                {
                    if (string.IsNullOrEmpty(cmbBANKNAME.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("BANK NAME SHOULDN'T EMPTY", cmbBANKNAME);
                        cmbBANKNAME.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbTYPE.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("ENTRY TYPE SHOULDN'T EMPTY", cmbTYPE);
                        cmbTYPE.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                        cmbSETTMODE.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("AMOUNT SHOULDN'T EMPTY", txtAMOUNT);
                        txtAMOUNT.Focus();
                    }
                    else
                    {
                        // Any type text other than exactly "Receipt" is stored as a payment.
                        if (cmbTYPE.Text.Trim().Equals("Receipt"))
                        {
                            rcpt = txtAMOUNT.Text.Trim();
                            pmnt = "0";
                        }
                        else
                        {
                            pmnt = txtAMOUNT.Text.Trim();
                            rcpt = "0";
                        }
                        // The voucher number is fetched only once the other fields are valid, so a
                        // rejected save does not touch the counter.
                        BANKVOUCHER();
                        if (string.IsNullOrEmpty(txtVoucherNo.Text.Trim()))
                        {
                            tooltip.ToolTipTitle = "EMPTY";
                            tooltip.Show("VOUCHER NO. SHOULDN'T EMPTY", txtVoucherNo);
                            txtVoucherNo.Focus();
                            return;
                        }

                        // New rows are stored with Status "Paid". Delete later sets "Cancelled" on
                        // the same row.
                        string q1 = "insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,Receipt,Payment,SETTMODE,ChequeNo,ChequeBank,TransferBank,PartyName,Narration,Status,ATYPE,Firm,Session)" +
                        "values(@RPNO,@Date,@Bank_Name,@Receipt,@Payment,@SETTMODE,@ChequeNo,@ChequeBank,@TransferBank,@PartyName,@Narration,@Status,@ATYPE,@Firm,@Session)";
                        cmd = new SqlCommand(q1, con);

                        cmd.Parameters.AddWithValue("@RPNO", txtVoucherNo.Text.Trim());
                        // The date is parsed from the picker's display text with the current
                        // culture.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateRP.Text));
                        cmd.Parameters.AddWithValue("@Bank_Name", cmbBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Receipt", rcpt);
                        cmd.Parameters.AddWithValue("@Payment", pmnt);
                        cmd.Parameters.AddWithValue("@SETTMODE", cmbSETTMODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeNo", txtCHEQUENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@PartyName", txtPNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Narration", txtNARRATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Paid");
                        cmd.Parameters.AddWithValue("@ATYPE", cmbTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("BANK ENTRY SAVED SUCCESSFULLY");
                        // The counter moves forward only after the insert succeeded. If the insert
                        // throws, the catch shows the error and the number stays unused.
                        UBANKRECEIPT();
                        GETRESET();
                    }
                }
                else
                {
                    // EDIT mode needs the voucher number first, because it is the key the update
                    // matches on together with firm and session.
                    if (string.IsNullOrEmpty(txtVoucherNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("VOUCHER NO. SHOULDN'T EMPTY", txtVoucherNo);
                        txtVoucherNo.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbBANKNAME.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("BANK NAME SHOULDN'T EMPTY", cmbBANKNAME);
                        cmbBANKNAME.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbTYPE.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("ENTRY TYPE SHOULDN'T EMPTY", cmbTYPE);
                        cmbTYPE.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                        cmbSETTMODE.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("AMOUNT SHOULDN'T EMPTY", txtAMOUNT);
                        txtAMOUNT.Focus();
                    }
                    else
                    {
                        if (cmbTYPE.Text.Trim().Equals("Receipt"))
                        {
                            rcpt = txtAMOUNT.Text.Trim();
                            pmnt = "0";
                        }
                        else
                        {
                            pmnt = txtAMOUNT.Text.Trim();
                            rcpt = "0";
                        }

                        // Status is not part of this update, so editing a cancelled entry leaves
                        // it cancelled.
                        string q5 = "update AUTO_BANKBALANCE set Date=@Date,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,SETTMODE=@SETTMODE,ChequeNo=@ChequeNo,"+
                                    "ChequeBank=@ChequeBank,TransferBank=@TransferBank,PartyName=@PartyName,Narration=@Narration,ATYPE=@ATYPE where RPNO=@RPNO and Firm=@Firm "+
                                    "and Session=@Session";
                        cmd = new SqlCommand(q5, con);

                        cmd.Parameters.AddWithValue("@RPNO", txtVoucherNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateRP.Text));
                        cmd.Parameters.AddWithValue("@Bank_Name", cmbBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Receipt", rcpt);
                        cmd.Parameters.AddWithValue("@Payment", pmnt);
                        cmd.Parameters.AddWithValue("@SETTMODE", cmbSETTMODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeNo", txtCHEQUENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@PartyName", txtPNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Narration", txtNARRATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@ATYPE", cmbTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("BANK ENTRY UPDATED SUCCESSFULLY");
                        GETRESET();
                    }
                }
            }
            catch (SqlException l)
            {
                MessageBox.Show(l.Message);
            }
            catch (Exception l)
            {
                MessageBox.Show(l.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Clears every entry field but not the date or the bound list contents. Clearing the
        /// voucher box fires txtVoucherNo_TextChanged, whose lookup with an empty number finds no
        /// row and clears the fields as well.
        /// </summary>
        private void GETRESET()
        {
            txtVoucherNo.Text = "";
            cmbBANKNAME.Text = "";
            cmbTYPE.Text = "";
            cmbSETTMODE.Text = "";
            txtAMOUNT.Text = "";
            txtCHEQUENO.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
            txtPNAME.Text="";
            txtNARRATION.Text= "";

            // Focus goes to the first field the current mode's save checks.
            if (rbtnNEW.Checked)
            {
                cmbBANKNAME.Focus();
            }
            else
            {
                txtVoucherNo.Focus();
            }
        }
        /// <summary>
        /// Works only in EDIT mode. It marks the row Cancelled instead of removing it, so the
        /// voucher number stays taken and still shows in the EDIT suggestions.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnEDIT.Checked)
                {
                    // All fields are checked as in Save, although only the voucher number, firm
                    // and session are used by the update.
                    if (string.IsNullOrEmpty(txtVoucherNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("VOUCHER NO. SHOULDN'T EMPTY", txtVoucherNo);
                        txtVoucherNo.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbBANKNAME.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("BANK NAME SHOULDN'T EMPTY", cmbBANKNAME);
                        cmbBANKNAME.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbTYPE.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("ENTRY TYPE SHOULDN'T EMPTY", cmbTYPE);
                        cmbTYPE.Focus();
                    }
                    else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                        cmbSETTMODE.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("AMOUNT SHOULDN'T EMPTY", txtAMOUNT);
                        txtAMOUNT.Focus();
                    }
                    else
                    {
                        string ss = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and Firm=@Firm and Session=@Session";

                        cmd = new SqlCommand(ss, con);

                        cmd.Parameters.AddWithValue("@RPNO", txtVoucherNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("OPERATION PERFORMED SUCCESSFULLY");
                        GETRESET();
                    }
                }
            }
            catch (SqlException l)
            {
                MessageBox.Show(l.Message);
            }
            catch (Exception l)
            {
                MessageBox.Show(l.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form before the focused control.
        /// </summary>
        private void BANKENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is swallowed and focus moves to the next control in tab order, wrapping
                // round at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    Close();
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                // F1 and F2 switch modes by setting Checked, which runs the same CheckedChanged
                // handlers as a mouse click.
                rbtnNEW.Checked = true;
            }

            if (e.KeyCode == Keys.F2)
            {
                rbtnEDIT.Checked = true;
            }
        }
        /// <summary>
        /// Swallowing typed characters keeps the list text to bank names picked from the list.
        /// </summary>
        private void cmbBANKNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete and Backspace are blocked as well, so the type can only change by choosing
            // from the list.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbSETTMODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single '.'. For example, with
        /// "12.5" in the box, a second '.' is rejected.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) & !Char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtAMOUNT_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty puts "0" in it, so Save's empty-amount check only fires if
            // focus never left the amount box.
            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
            {
                txtAMOUNT.Text = "0";
            }
        }
        private void cmbCBANKNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbCBANKNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        private void cmbTBANKNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbTBANKNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Switching modes raises CheckedChanged on both radio buttons, the one being cleared and
        /// the one being set, and neither handler checks Checked. Both therefore run on every
        /// switch.
        /// </summary>
        private void rbtnEDIT_CheckedChanged(object sender, EventArgs e)
        {
            txtVoucherNo.Enabled = true;
            GETRESET();
            // Suggestions are reloaded each time EDIT is entered, so vouchers saved in NEW mode
            // since then appear.
            BINDBANKVOUCHER();
            txtVoucherNo.Focus();
        }
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            txtVoucherNo.Enabled = false;
            GETRESET();
            cmbBANKNAME.Focus();
        }
        /// <summary>
        /// Runs on every change to the voucher text, including changes from BANKVOUCHER and
        /// GETRESET. Each keystroke queries for an exact match on number, session and firm.
        /// </summary>
        private void txtVoucherNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string q = "select Bank_Name,ATYPE,Date,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,PartyName,Narration from AUTO_BANKBALANCE "+
                "where RPNO=@RPNO and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(q, con);

                da.SelectCommand.Parameters.AddWithValue("@RPNO", txtVoucherNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbBANKNAME.Text = ds.Tables[0].Rows[0]["Bank_Name"].ToString();
                    // The stored date is turned to text and given to the picker, which parses it.
                    dateRP.Text = ds.Tables[0].Rows[0]["Date"].ToString();
                    cmbTYPE.Text = ds.Tables[0].Rows[0]["ATYPE"].ToString();
                    cmbSETTMODE.Text = ds.Tables[0].Rows[0]["SETTMODE"].ToString();
                    // Only one of the Receipt and Payment columns holds the amount, chosen here by
                    // the loaded type. This is the reverse of the split Save makes.
                    if (cmbTYPE.Text.Trim().Equals("Receipt"))
                    {
                        txtAMOUNT.Text = ds.Tables[0].Rows[0]["Receipt"].ToString();
                    }
                    else
                    {
                        txtAMOUNT.Text= ds.Tables[0].Rows[0]["Payment"].ToString();
                    }
                    txtCHEQUENO.Text= ds.Tables[0].Rows[0]["ChequeNo"].ToString();
                    cmbCBANKNAME.Text= ds.Tables[0].Rows[0]["ChequeBank"].ToString();
                    cmbTBANKNAME.Text= ds.Tables[0].Rows[0]["TransferBank"].ToString();
                    txtPNAME.Text= ds.Tables[0].Rows[0]["PartyName"].ToString();
                    txtNARRATION.Text= ds.Tables[0].Rows[0]["Narration"].ToString();
                }
                else
                {
                    // No exact match, such as while a number is still being typed, clears the
                    // fields. The date keeps its last value.
                    cmbBANKNAME.Text = "";
                    cmbTYPE.Text = "";
                    cmbSETTMODE.Text = "";
                    txtAMOUNT.Text = "";
                    txtCHEQUENO.Text = "";
                    cmbCBANKNAME.Text = "";
                    cmbTBANKNAME.Text = "";
                    txtPNAME.Text = "";
                    txtNARRATION.Text = "";
                }
            }
            catch (SqlException l)
            {
                l.ToString();
            }
            catch (Exception l)
            {
                l.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            // Opens the bank detail form for the same session and firm, passing them through
            // POSDATA before the form is shown.
            BANKBDETAIL bkBDt = new BANKBDETAIL();
            delPassData1 del = new delPassData1(bkBDt.POSDATA);
            del(session, firm);
            bkBDt.Show();
        }

    }
}
