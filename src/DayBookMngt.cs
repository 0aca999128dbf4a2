/*
 * Records day book vouchers in SQL Server tables through a WinForms screen; each voucher is a
 * single receipt or payment for one POS code, location, session and firm. On load the form reads
 * the working date, session and firm from its owner's window title and fills the lookup lists.
 * Like a POS change, it also copies the latest stored cash in hand forward to today when today has
 * no row yet. Choosing a type fetches the next reference number, Add puts the voucher line into
 * grid row 0, and Ok inserts or updates the voucher and its bank-balance row before adjusting
 * today's cash in hand for cash vouchers. Delete marks both rows Cancelled, and every query shares
 * the one connection field plus the da, ds and cmd fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// The constructor sizes the form to the primary screen's working area, and WndProc below stops
    /// it from being dragged, so the screen stays put.
    /// </summary>
    public class DayBookMngt : Form
    {
        /// <summary>
        /// Signature handed to ListofUser.DBData in pictureBox1_Click: a caption string plus the
        /// POS and type combo boxes themselves, so the lookup receives the live controls and not
        /// copies of their text.
        /// </summary>
        public delegate void delPassData(string str, ComboBox pos, ComboBox dbtype);
        /// <summary>
        /// Signature for VoucherPrint.POSDATA in toolStripButton2_Click: the POS combo plus the
        /// session and firm strings that DayBook_Mngt_Load parsed from the owner's title.
        /// </summary>
        public delegate void delPassData1(ComboBox cmbpos, string ssn, string fm);
        /// <summary>
        /// Signature for Brand.TXTData, used both by pictureBox2_Click and by the F1 key in
        /// DayBook_Mngt_KeyDown: a caption plus the POS combo.
        /// </summary>
        public delegate void delPassData2(string str, ComboBox pos);

        public DayBookMngt()
        {
            // Field initializers have already run, so dlac exists here; con is rebuilt from the
            // connection string that the helper's SqlCon holds after CreateConnection, replacing
            // the empty connection made by the field initializer.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();

            // Set after InitializeComponent because the designer assigns ClientSize there, which
            // would replace a size given any earlier.
            Size = Screen.PrimaryScreen.WorkingArea.Size;
        }
        /// <summary>
        /// Shared by nearly every method. Each query assigns fresh objects to these fields, so
        /// after calling another method none of them still holds an earlier query's result.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Form-wide state. session and firm come from the owner's title in Load, defloc and
        /// assignloc from the location lookups, refno and prefno from the reference-number logic,
        /// rpcash through rpcredit from the settlement split in btnOk_Click, and Cash and date from
        /// the cash-in-hand carry-forward.
        /// </summary>
        public string str, tamt, famt1, obal, chand, pos, Cash, date, refno, prefno, type, defloc, assignloc, session, firm, rpcash, rpcheqe, rptranamt,rpcdcard,rpcredit;
        /// <summary>
        /// Holds the Ref_Auto flag read from APOS_Transaction_Type. Only the value 1 makes the form
        /// build a reference number from the stored maximum; any other value leaves the reference
        /// box as it is.
        /// </summary>
        public int no;
        /// <summary>
        /// ramt and pamt hold the receipt and payment amounts of the voucher being saved, and for a
        /// Receipt or Payment the other one is set to zero. amt and famt, with the strings tamt and
        /// famt1, hold interim cash-in-hand figures.
        /// </summary>
        public double amt, famt, ramt, pamt;
        /// <summary>
        /// Reloads the day book head list from APOS_DayBook_Master and leaves nothing selected.
        /// Errors are caught and dropped with no message; because the DataSource is only reassigned
        /// on success, a failed load keeps the previous list.
        /// </summary>
        public void DBHeader(string str)
        {
            try
            {
                string s = "select DBHead from APOS_DayBook_Master";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DayBook_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Binding a DataSource selects its first row, so SelectedIndex is set to -1
                    // afterwards to leave the box blank until the user picks a head.
                    cmbDBHead.DataSource = ds.Tables[0];
                    cmbDBHead.DisplayMember = "DBHead";
                    cmbDBHead.SelectedIndex = -1;
                }
            }
            catch (SqlException sqe) { sqe.ToString(); }
            catch (Exception ex) { ex.ToString(); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Stops the window from being moved. Move system commands are consumed before the base
        /// handler sees them, so both a title-bar drag and the system menu's Move do nothing. All
        /// other messages, including other system commands, reach the base handler unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of a system command's wParam are used by the system, so
                    // they are masked off before comparing. A caption drag arrives as 0xF012, and
                    // the mask reduces it to 0xF010, which matches SC_MOVE.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// Opens the voucher print form and hands it the POS combo, session and firm through
        /// delPassData1 before showing it. Show is modeless, so this form stays usable while the
        /// print form is open.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            VoucherPrint vp = new VoucherPrint();
            delPassData1 pd1 = new delPassData1(vp.POSDATA);
            pd1(cmbPOS, session, firm);
            vp.Show();
        }
        /// <summary>
        /// Single connection shared by every query on the form; the constructor replaces this
        /// instance. It is opened and closed around each step rather than held open, and most
        /// handlers close it again in finally in case a step threw while it was open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Data-access helper; the constructor calls its CreateConnection before reading
        /// SqlCon.ConnectionString to build con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip serves every validation hint. The KeyPress and MouseClick handlers of the
        /// checked controls hide it again once the user acts on that control.
        /// </summary>
        ToolTip tooltip = new ToolTip(); 
        /// <summary>
        /// Public, so a caller holding this form can load a saved voucher into the entry fields by
        /// reference number. The lookup matches Reference_No alone, without POS, location, session
        /// or firm, and only the first returned row is used. When nothing matches, the fields the
        /// query would fill are cleared, but the type passed in stays.
        /// </summary>
        public void PassValue(string refno, string dbt)
        {
            txtRefNo.Text = refno;
            cmbDBType.Text = dbt;
            try
            {
                string s = "select DayBook_Head,Amount,Narration,Settlement_Mode,DayBook_Type,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK from APOS_DayBook_Management where Reference_No=@Reference_No";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DayBook_Management");
                con.Close();
                if (ds.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DayBook_Management"].Rows[0];
                    cmbSMode.Text = dr["Settlement_Mode"].ToString();
                    cmbDBHead.Text = dr["DayBook_Head"].ToString();
                    cmbDBType.Text = dr["DayBook_Type"].ToString();
                    // The stored type chooses the amount column: Receipt shows Amount and any
                    // other type shows Pay_Amount. This mirrors btnOk_Click, which writes ramt to
                    // Amount and pamt to Pay_Amount.
                    if (cmbDBType.Text.Trim().Equals("Receipt"))
                    {
                        txtAmount.Text = dr["Amount"].ToString();
                    }
                    else
                    {
                        txtAmount.Text = dr["Pay_Amount"].ToString();
                    }
                    txtCCCheque.Text = dr["ChequeNo"].ToString();
                    cmbCBANKNAME.Text = dr["ChequeBank"].ToString();
                    cmbTBANKNAME.Text = dr["TransferBank"].ToString();
                    cmbBANKNAME.Text = dr["CSBANK"].ToString();
                    txtNarration.Text = dr["Narration"].ToString();
                }
                else
                {
                    cmbSMode.Text = "";
                    cmbDBHead.Text = "";
                    txtAmount.Text = "";
                    txtCCCheque.Text = "";
                    cmbCBANKNAME.Text = "";
                    cmbTBANKNAME.Text = "";
                    cmbBANKNAME.Text = "";
                    txtNarration.Text = "";
                }
            }
            catch (SqlException sq) { MessageBox.Show(sq.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Sets only the head text. That assignment raises cmbDBHead_TextChanged, which clears
        /// amount and narration, so a caller wanting those filled must set them after calling this.
        /// </summary>
        public void PassValue1(string regno)
        {
            cmbDBHead.Text = regno;
        }
        /// <summary>
        /// Reads the working context from the owner's title, fills the POS, settlement, head and
        /// bank lists, resolves the location, and carries cash in hand forward to today. The owner
        /// must be a Login form: a missing owner or one of another type throws at the cast or at
        /// Owner.Text, the fixed error message appears, and session and firm stay unset.
        /// </summary>
        private void DayBook_Mngt_Load(object sender, EventArgs e)
        {
            try
            {
                Login lg = (Login)Owner;
                string args = Owner.Text;
                // The date is the first run of digits, slash, digits, slash, digits in the title.
                // With no such run, tdate is empty and the Convert.ToDateTime call further down
                // throws into the catch.
                Regex rdate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                string tdate = rdate.Match(args).Value;
                // The session is searched for only after the first "--". When that marker is
                // absent IndexOf returns -1, the +1 turns it into 0, and the whole title is
                // searched. The first digits-hyphen-digits run becomes session, and with no match
                // session is an empty string.
                string str = args.Substring(args.IndexOf("--") + 1);
                Regex rx = new Regex(@"(\d+)[-](\d+)");
                Match pcode = rx.Match(str);
                session = pcode.Value;
                // Firm is the text after "->" up to the next double space, trimmed. If no double
                // space follows, the computed length is negative, Substring throws and the catch
                // shows the error. If "->" is missing, IndexOf gives -1 and the search starts at
                // index 1.
                int firmStart = args.IndexOf("->") + 2;
                firm = args.Substring(firmStart, args.IndexOf("  ", firmStart) - firmStart).Trim();
                // The picker is disabled in the designer, so this title date is the only working
                // date. Later code reads it back through dateTimePicker1.Text, either converted
                // client-side or passed as text to the server's style 103 conversion.
                dateTimePicker1.Text = tdate;
                // Opening and cash-in-hand fields start hidden at 0.00; cmbSMode_TextChanged shows
                // and fills them only when the settlement mode reads Cash.
                label10.Visible = false;
                label11.Visible = false;
                txtOpening.Visible = false;
                txtCashInHand.Visible = false;
                txtOpening.Text = "0.00";
                txtCashInHand.Text = "0.00";
                // Four columns for head, type, amount and narration, matching the designer's
                // columns; btnAdd_Click and btnOk_Click address them by index 0 to 3.
                dataGridView1.ColumnCount = 4;
                // The firm is placed inline with each single quote doubled, the SQL string-literal
                // escape, so a firm name containing an apostrophe still forms a valid literal.
                string t = "select POS_Code from APOS_SaleInfo where Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(t, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();
                // Binding selects a POS, and SelectedIndex 0 makes the first code current. Either
                // step can raise cmbPOS_SelectedIndexChanged, which relies on the Owner, session
                // and firm that are already set above.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                string sstr = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(sstr, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Settlement_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables[0];
                    cmbSMode.DisplayMember = "Description";
                    // Left blank so the user must choose a mode; blank text also keeps
                    // cmbSMode_TextChanged from running its Cash queries during load.
                    cmbSMode.SelectedIndex = -1;
                }
                string str1 = "select DBHead from APOS_DayBook_Master";
                da = new SqlDataAdapter(str1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DayBook_Master");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbDBHead.DataSource = ds.Tables[0];
                    cmbDBHead.DisplayMember = "DBHead";
                    cmbDBHead.SelectedIndex = -1;
                }

                // The same AUTO_Bank list is queried once per bank combo, so each combo is bound
                // to its own DataTable and choosing a bank in one does not move the others.
                BANKNAME();
                CBANKNAME();
                TBANKNAME();

                // assignloc is the location flagged Default_Set='True' and serves as the fallback
                // when the POS has no row in APOS_LocationAssign. If neither table yields a row,
                // defloc stays null; commands that pass it directly then throw, because a null
                // parameter value counts as not supplied.
                string st = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(st, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr["Location"].ToString();
                }
                string a = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                // Fill opens and closes a closed connection by itself, so this lookup needs no
                // explicit Open.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // A defined default settlement head pre-fills the head box. The assignment raises
                // cmbDBHead_TextChanged, which clears amount and narration.
                string sttr = "select Settlement_Head from APOS_DefaultSettHead";
                da = new SqlDataAdapter(sttr, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultSettHead");
                con.Close();
                if (ds.Tables["APOS_DefaultSettHead"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DefaultSettHead"].Rows[0];
                    cmbDBHead.Text = dr["Settlement_Head"].ToString();
                }
                // Carry-forward check: does today's cash-in-hand row already exist for this POS,
                // location, session and firm? Only HasRows is read, and closing the connection
                // also ends the reader.
                con.Open();
                bool rec = false;
                string str12 = "select Date,POS_Code from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(str12, con);
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(tdate));
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dtr = null;
                dtr = cmd.ExecuteReader();
                rec = dtr != null && dtr.HasRows;
                con.Close();
                // When today's row exists nothing more happens here; the else branch deals with a
                // day that has no row yet.
                if (rec)
                {
                    // Do nothing
                }
                else
                {
                    if (!rec)
                    {
                        // Copies the most recent stored balance forward. Example: the latest row,
                        // three days before the form date, holds 1500.00, so today gets an
                        // APOS_DayBook_OpenBal row of 1500.00 and an APOS_DayBook_CashHand row of
                        // 1500.00. With no earlier row nothing is inserted, and the first cash
                        // voucher creates today's row in btnOk_Click. A latest row dated on or
                        // after the form date also inserts nothing.
                        string slst = "select top(1) Date,CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm order by Date desc";
                        da = new SqlDataAdapter(slst, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_DayBook_CashHand");
                        con.Close();
                        if (ds.Tables["APOS_DayBook_CashHand"].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            Cash = dr["CashIn_Hand"].ToString();
                            date = dr["Date"].ToString();
                            // Both dates are parsed with the current culture: the stored one
                            // arrives as the DataRow value's ToString, and the form's as the
                            // picker text.
                            DateTime Idate = DateTime.Parse(date);
                            DateTime Cdate = DateTime.Parse(dateTimePicker1.Text);
                            if (Idate < Cdate)
                            {
                                // Both rows receive the same figure, so the new day's cash in hand
                                // starts equal to its opening balance.
                                string idt = "Insert into APOS_DayBook_OpenBal(Date,POS_Code,Opening_Balance,Location,Session,Firm) values(@Date,@POS_Code,@Opening_Balance,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(idt, con);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Opening_Balance", Cash);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                string cdt = "Insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm) values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(cdt, con);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@CashIn_Hand", Cash);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                }
            }
            catch (SqlException sqe)
            {
                sqe.ToString();
                // Every failure during load shows the same fixed message; the exception text
                // itself is not displayed.
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills the general bank combo, stored as CSBANK by btnOk_Click, from AUTO_Bank and leaves
        /// nothing selected. CBANKNAME and TBANKNAME below do the same for the cheque and transfer
        /// bank combos. Unlike the load, failures here show the exception message.
        /// </summary>
        private void BANKNAME()
        {
            try
            {
                string s = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbBANKNAME.DataSource = ds.Tables[0];
                    cmbBANKNAME.DisplayMember = "Bank_Name";
                    cmbBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException sqe) { MessageBox.Show(sqe.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Same as BANKNAME, bound to the cheque-bank combo whose text is saved as ChequeBank.
        /// </summary>
        private void CBANKNAME()
        {
            try
            {
                string s = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(s, con);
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
            catch (SqlException sqe) { MessageBox.Show(sqe.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Same as BANKNAME, bound to the transfer-bank combo whose text is saved as TransferBank.
        /// </summary>
        private void TBANKNAME()
        {
            try
            {
                string s = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(s, con);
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
            catch (SqlException sqe) { MessageBox.Show(sqe.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Saves the voucher held in grid row 0. Checks run in the order POS, type, reference
        /// number, settlement mode, then a non-empty grid, and stop at the first miss. The amount
        /// is split by mode, and the voucher is updated if its reference already exists; otherwise
        /// it is inserted with a bank-balance row and a reference advance. Today's cash in hand
        /// then changes for Cash vouchers. The writes are separate commands with no transaction, so
        /// a failure partway keeps earlier writes and shows one fixed message.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cmbPOS.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter POS Code", cmbPOS);
                cmbPOS.Focus(); return;
            }

            if (String.IsNullOrEmpty(cmbDBType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Day Book Type", cmbDBType);
                cmbDBType.Focus(); return;
            }
            if (String.IsNullOrEmpty(txtRefNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Refernce No", txtRefNo);
                cmbPOS.Focus(); return;
            }

            if (String.IsNullOrEmpty(cmbSMode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Settlement Mode", cmbSMode);
                cmbSMode.Focus(); return;
            }
            // Only row 0 is read below: the head from column 0, the amount from column 2 and the
            // narration from column 3.
            if (dataGridView1.Rows.Count < 1)
            {
                MessageBox.Show("Grid Should not empty.Please Add value in Grid"); return;
            }

            // Exactly one of the five amount strings gets the amount to two decimals, and the
            // others get "0.00". For example, a 250 receipt in Cheque mode gives rpcheqe "250.00"
            // and all the others "0.00". The mode comparisons are exact and case-sensitive, and
            // any mode outside the four named lands in rpcredit.
            if (cmbDBType.Text.Trim() == "Receipt")
            {
                ramt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                pamt = 0;
                if (cmbSMode.Text.Trim().Equals("Cash"))
                {
                    rpcash = ramt.ToString("0.00");
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("Credit/Debit Card"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = ramt.ToString("0.00");
                    rptranamt = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("Bank Transfer"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = ramt.ToString("0.00");
                }
                else if (cmbSMode.Text.Trim().Equals("Cheque"))
                {
                    rpcash = "0.00";
                    rpcheqe = ramt.ToString("0.00");
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                }
                else
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = ramt.ToString("0.00");
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                }
            }
            // Mirrors the receipt branch, with the amount in pamt and ramt set to zero, and the
            // same five-way split by mode.
            if (cmbDBType.Text.Trim() == "Payment")
            {
                pamt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                ramt = 0;
                if (cmbSMode.Text.Trim().Equals("Cash"))
                {
                    rpcash = pamt.ToString("0.00");
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("Credit/Debit Card"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = pamt.ToString("0.00");
                    rptranamt = "0.00";
                }
                else if (cmbSMode.Text.Trim().Equals("Bank Transfer"))
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = pamt.ToString("0.00");
                }
                else if (cmbSMode.Text.Trim().Equals("Cheque"))
                {
                    rpcash = "0.00";
                    rpcheqe = pamt.ToString("0.00");
                    rpcredit = "0.00";
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                }
                else
                {
                    rpcash = "0.00";
                    rpcheqe = "0.00";
                    rpcredit = pamt.ToString("0.00");
                    rpcdcard = "0.00";
                    rptranamt = "0.00";
                }
            }

            try
            {
                // This check decides between update and insert. It matches on reference, POS,
                // location, session and firm, so the same reference under another POS or location
                // is treated as a new voucher.
                con.Open();
                string str = "select Reference_No from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(str, con);
                cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                bool rec = dr != null && dr.HasRows;
                con.Close();
                double oldcash = 0;
                if (rec) // Update
                {
                    // The cash in hand shown counts this voucher's stored cash already (unless it
                    // is cancelled), a receipt's as added and a payment's as taken; it is taken out
                    // again below before the saved amount counts.
                    string osql = "select Cash,DayBook_Type from APOS_DayBook_Management where Reference_No=@Reference_No and Session=@Session and Firm=@Firm and Status<>'Cancelled'";
                    da = new SqlDataAdapter(osql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // The Cash column holds the amount only for Cash-mode vouchers and "0.00" for
                    // the others, so an earlier non-cash version gives oldcash 0, as does a blank
                    // value. This read matches on reference, session and firm only.
                    if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["Cash"].ToString() != "")
                    {
                        oldcash = Convert.ToDouble(ds.Tables[0].Rows[0]["Cash"].ToString());
                        if (ds.Tables[0].Rows[0]["DayBook_Type"].ToString() == "Payment")
                        {
                            oldcash = -oldcash;
                        }
                    }
                    // The update matches on reference, session and firm only, not on POS and
                    // location as the existence check did. Its date is converted on the server
                    // with style 103, day/month/year, from the picker text, while the insert
                    // branch converts on the client with Convert.ToDateTime.
                    string sql = "update APOS_DayBook_Management set Date=Convert(DateTime,@DateText,103),POS_Code=@POS_Code,DayBook_Type=@DayBook_Type,Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Transfer_Amt=@Transfer_Amt,Credit=@Credit,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,CSBANK=@CSBANK,Amount=@Amount,Pay_Amount=@Pay_Amount,Narration=@Narration where Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@DayBook_Type", cmbDBType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("@DayBook_Head", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("@Cash", rpcash);
                    cmd.Parameters.AddWithValue("@CBCard", rpcdcard);
                    cmd.Parameters.AddWithValue("@Cheque", rpcheqe);
                    cmd.Parameters.AddWithValue("@Transfer_Amt", rptranamt);
                    cmd.Parameters.AddWithValue("@Credit", rpcredit);
                    cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@CSBANK", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Amount", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Pay_Amount", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    
                    // @Status is both set and matched, so only a bank-balance row still marked
                    // Paid is updated, and a row already Cancelled by btnDelete_Click stays as it
                    // is. Narration here comes from txtNarration, which btnAdd_Click clears after
                    // copying it to the grid, while the day book row takes the grid's narration.
                    string ubnk = "update AUTO_BANKBALANCE set PartyName=@PartyName,Date=@Date,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                    cmd = new SqlCommand(ubnk, con);
                    cmd.Parameters.AddWithValue("@RPNO", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@Bank_Name", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@PartyName", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("@SETTMODE", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Receipt", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Payment", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Status", "Paid");
                    cmd.Parameters.AddWithValue("@Narration", txtNarration.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // New voucher: Status starts as Paid, and Location is stored as defloc; the
                    // update branch never rewrites either of them.
                    string nsql = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Transfer_Amt,Credit,Amount,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK,Narration,Status,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Transfer_Amt,@Credit,@Amount,@Pay_Amount,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Narration,@Status,@Location,@Session,@Firm)";
                    cmd = new SqlCommand(nsql, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@DayBook_Type", cmbDBType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("@DayBook_Head", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("@Cash", rpcash);
                    cmd.Parameters.AddWithValue("@CBCard", rpcdcard);
                    cmd.Parameters.AddWithValue("@Cheque", rpcheqe);
                    cmd.Parameters.AddWithValue("@Transfer_Amt", rptranamt);
                    cmd.Parameters.AddWithValue("@Credit", rpcredit);
                    cmd.Parameters.AddWithValue("@Amount", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Pay_Amount", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@CSBANK", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("@Status", "Paid");
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    //AUTO_BANKBALANCE

                    string abnk = "insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@Location,@Firm,@Session)";
                    cmd = new SqlCommand(abnk, con);
                    cmd.Parameters.AddWithValue("@RPNO", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@Bank_Name", cmbBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@PartyName", dataGridView1[0, 0].Value.ToString());
                    cmd.Parameters.AddWithValue("@SETTMODE", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Receipt", ramt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Payment", pamt.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                    cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Type", "DB");
                    cmd.Parameters.AddWithValue("@Status", "Paid");
                    cmd.Parameters.AddWithValue("@Narration", txtNarration.Text.Trim());
                    cmd.Parameters.AddWithValue("@ATYPE", cmbDBType.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Runs only for new vouchers. It advances the stored reference counter for the
                    // current type and puts the next reference in txtRefNo, reading cmbDBType and
                    // cmbPOS, which are still filled at this point.
                    URPVOUCHER();
                }
                // Only Cash vouchers touch APOS_DayBook_CashHand. A receipt adds the grid amount
                // to the figure in txtCashInHand, less an edited voucher's old cash, and the
                // payment block below subtracts it. With 1000.00 shown, a new cash receipt of 250
                // stores 1250.00 and a new cash payment of 250 stores 750.00. This check ignores
                // case, while the settlement split above compares exactly.
                if (cmbDBType.Text == "Receipt" && cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Whether today's cash-in-hand row exists decides between adjusting that row
                    // and creating it.
                    con.Open();
                    string str1 = "select Date,POS_Code from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str1, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dtr = null;
                    dtr = cmd.ExecuteReader();
                    bool crec = dr != null && dtr.HasRows;
                    con.Close();
                    if (crec)
                    {
                        // Edit example: a cash receipt stored as 300.00 is saved again as 350
                        // while 1300.00 is shown. amt = 1300 - 300 = 1000, and tamt = "1350.00".
                        // The row is matched by the server's style 103 conversion of the picker
                        // text, while the check above used a client-parsed date.
                        amt = Convert.ToDouble(txtCashInHand.Text.Trim()) - oldcash;
                        tamt = (amt + Convert.ToDouble(dataGridView1[2, 0].Value)).ToString("0.00");
                        string strusr = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@DateText,103) and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(strusr, con);
                        cmd.Parameters.AddWithValue("@CashIn_Hand", tamt);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // No row exists for today, so the new row holds only this receipt's
                        // amount, with no earlier balance added. This happens when the
                        // carry-forward in Load or cmbPOS_SelectedIndexChanged had nothing earlier
                        // to copy.
                        amt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                        tamt = amt.ToString("0.00");
                        string str2 = "insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm) values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                        cmd = new SqlCommand(str2, con);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@CashIn_Hand", tamt);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                }
                if (cmbDBType.Text == "Payment" && cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                {
                    con.Open();
                    string str1 = "select Date,POS_Code from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str1, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dtr = null;
                    dtr = cmd.ExecuteReader();
                    bool crec = dr != null && dtr.HasRows;
                    con.Close();
                    if (crec)
                    {
                        // Edit example: a cash payment stored as 200.00 gives oldcash -200 and is
                        // saved again as 150 while 800.00 is shown. amt = 800 + 200 = 1000, and
                        // tamt = "850.00".
                        amt = Convert.ToDouble(txtCashInHand.Text.Trim()) - oldcash;
                        tamt = (amt - Convert.ToDouble(dataGridView1[2, 0].Value)).ToString("0.00");
                        string strusr = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@DateText,103) and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(strusr, con);
                        cmd.Parameters.AddWithValue("@CashIn_Hand", tamt);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // With no row for today, a payment starts the day negative: 250 paid
                        // stores "-250.00".
                        famt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                        famt1 = (-famt).ToString("0.00");
                        string str2 = "insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm) values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                        cmd = new SqlCommand(str2, con);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@CashIn_Hand", famt1);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                }
                // Clears the form for the next voucher. Clearing cmbSMode hides the cash fields
                // through cmbSMode_TextChanged, and clearing cmbDBHead fires
                // cmbDBHead_TextChanged.
                MessageBox.Show("Record Saved Successfully");
                dataGridView1.Rows.Clear();
                txtRefNo.Text = "";
                cmbDBType.Text = "";
                cmbSMode.Text = "";
                txtOpening.Text = "";
                txtCashInHand.Text = "";
                txtCCCheque.Text = "";
                cmbCBANKNAME.Text = "";
                cmbTBANKNAME.Text = "";
                cmbBANKNAME.Text = "";
                txtNarration.Text = "";
                txtAmount.Text = "";
                cmbDBHead.Text = "";
            }
            catch (SqlException sqle) { sqle.ToString(); MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { ex.ToString(); MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Advances the stored reference counter for the current type. The first digit run in
        /// txtRefNo is incremented and zero-padded to its own length: "RC0045" gives "0046", and
        /// "RC99" gives "100", since padding never shortens a number. The result is written to
        /// APOS_Transaction_Type for this POS, session and firm. A reference with no digits makes
        /// Convert.ToInt32 throw before anything is written, and the message is shown.
        /// </summary>
        private void URPVOUCHER()
        {
            try
            {
                if (cmbDBType.Text.Trim().Equals("Receipt"))
                {
                    string str1 = Regex.Match(txtRefNo.Text.Trim(), @"\d+").Value;
                    string result = str1.Length.ToString();
                    char chrToFill = '0';
                    StringBuilder sb = new StringBuilder();
                    sb.Append(chrToFill, Convert.ToInt32(result));
                    string comp = (Convert.ToInt32(str1) + 1).ToString(sb.ToString());
                    string str = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Reference_No", comp);
                    // Transaction_Location is matched against the POS code, so each POS keeps its
                    // own receipt and payment counters per session and firm.
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    string str2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                        // With Ref_Auto 1 the box shows the prefix plus MAX(Reference_No), padded
                        // to its own length; prefix "RC" and "0046" give "RC0046". Any other flag
                        // leaves txtRefNo as it was, and a missing settings row empties it. An
                        // empty maximum shows the prompt to define a reference number.
                        if (no == 1)
                        {
                            string str3 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str3, con);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            if (dr1.Read())
                            {
                                string s = dr1[0].ToString();
                                if (s == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    string a = s.Length.ToString();
                                    char chrToFill1 = '0';
                                    StringBuilder sb1 = new StringBuilder();
                                    sb1.Append(chrToFill1, Convert.ToInt32(a));
                                    string comp1 = Convert.ToInt32(s).ToString(sb1.ToString());
                                    prefno = refno + comp1;
                                    txtRefNo.Text = prefno;
                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            txtRefNo.Text = txtRefNo.Text;
                        }
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }

                }
                // Same steps as the Receipt branch, run against the Payment row of
                // APOS_Transaction_Type.
                if (cmbDBType.Text.Trim().Equals("Payment"))
                {
                    string str1 = Regex.Match(txtRefNo.Text.Trim(), @"\d+").Value;
                    string result = str1.Length.ToString();
                    char chrToFill = '0';
                    StringBuilder sb = new StringBuilder();
                    sb.Append(chrToFill, Convert.ToInt32(result));
                    string comp = (Convert.ToInt32(str1) + 1).ToString(sb.ToString());
                    string str = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Reference_No", comp);
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    string str2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                        if (no == 1)
                        {
                            string str3 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str3, con);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            if (dr1.Read())
                            {
                                string s = dr1[0].ToString();
                                if (s == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    string a = s.Length.ToString();
                                    char chrToFill1 = '0';
                                    StringBuilder sb1 = new StringBuilder();
                                    sb1.Append(chrToFill1, Convert.ToInt32(a));
                                    string comp1 = Convert.ToInt32(s).ToString(sb1.ToString());
                                    prefno = refno + comp1;
                                    txtRefNo.Text = prefno;
                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            txtRefNo.Text = txtRefNo.Text;
                        }
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }

                }
            }
            catch (SqlException sqe) { MessageBox.Show(sqe.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Reset keeps the POS, the date and the loaded lists, and clears only the voucher entry.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Clears the grid and the entry boxes, type and reference included. Amount and narration
        /// are cleared through cmbDBHead_TextChanged, but only when the head text actually changes.
        /// </summary>
        private void GETRESET()
        {
            dataGridView1.Rows.Clear();
            cmbDBHead.Text = "";
            cmbDBType.Text = "";
            cmbSMode.Text = "";
            txtRefNo.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
        }
        /// <summary>
        /// Same as GETRESET except that txtRefNo and the type are kept, because it runs right after
        /// a type change has just filled them (Mono shows the picked type before SelectedIndexChanged,
        /// not after it as Windows does, so clearing it here left the type blank).
        /// </summary>
        private void GRESET()
        {
            // Clearing cmbSMode here also hides the opening and cash-in-hand fields through
            // cmbSMode_TextChanged.
            dataGridView1.Rows.Clear();
            cmbDBHead.Text = "";
            cmbSMode.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
        }

        /// <summary>
        /// Closes only after confirmation. toolStripButton1_Click and the Escape key show the same
        /// prompt.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void DayBook_Mngt_FormClosed(object sender, FormClosedEventArgs e)
        {


        }
        /// <summary>
        /// Copies head, type, amount and narration into grid row 0. Checks run on type, head and
        /// amount; the mode is checked later in btnOk_Click. Rows.Add runs on each click, but the
        /// values always go to row 0, the only row btnOk_Click reads, so a second Add replaces the
        /// voucher line. Clearing the head afterwards also fires cmbDBHead_TextChanged.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cmbDBType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select DayBook Type", cmbDBType);
                cmbDBType.Focus(); return;
            }
            if (String.IsNullOrEmpty(cmbDBHead.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter DayBook Head", cmbDBHead);
                cmbDBHead.Focus(); return;
            }
            if (String.IsNullOrEmpty(txtAmount.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Amount", txtAmount);
                txtAmount.Focus(); return;
            }

            dataGridView1.Rows.Add();
            dataGridView1[0, 0].Value = cmbDBHead.Text.Trim();
            dataGridView1[1, 0].Value = cmbDBType.Text.Trim();
            dataGridView1[2, 0].Value = txtAmount.Text.Trim();
            dataGridView1[3, 0].Value = txtNarration.Text.Trim();
            cmbDBHead.Text = "";
            txtAmount.Text = "";
            txtNarration.Text = "";
            btnOk.Focus();
        }

        /// <summary>
        /// Index 0 is Receipt and 1 is Payment, following the designer's item order; index -1 after
        /// a clear does nothing. Each branch reads the type's Ref_Auto flag and prefix for this
        /// POS, session and firm, then sets the reference box the same way URPVOUCHER does after a
        /// save. GRESET then clears the rest of the voucher but keeps type and reference.
        /// </summary>
        private void cmbDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDBType.SelectedIndex == 0)
            {
                try
                {
                    string sstr = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        // Ref_Auto must parse as an integer; a null column prints as an empty
                        // string, and Convert.ToInt32 then throws into the catch.
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                        if (no == 1)
                        {
                            string str = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            if (dr1.Read())
                            {
                                string s = dr1[0].ToString();
                                if (s == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    string a = s.Length.ToString();
                                    char chrToFill = '0';
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(chrToFill, Convert.ToInt32(a));
                                    // A format string with as many zeros as the stored value has
                                    // characters keeps leading zeros: "007" gives format "000" and
                                    // output "007". A non-numeric maximum throws and shows the
                                    // error message.
                                    string comp = Convert.ToInt32(s).ToString(sb.ToString());
                                    prefno = refno + comp;
                                    txtRefNo.Text = prefno;
                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            txtRefNo.Text = txtRefNo.Text;
                        }
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }
                    // Runs after either outcome of the settings lookup but is skipped if a step
                    // above threw, so a successful type change always clears head, mode, banks and
                    // grid.
                    GRESET();
                }

                catch (SqlException sqe) { sqe.ToString(); MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                catch (Exception ex) { ex.ToString(); MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                finally { con.Close(); }
            }
            // The same lookup for Payment, with its own fixed error message.
            if (cmbDBType.SelectedIndex == 1)
            {
                try
                {
                    string sstr = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                        if (no == 1)
                        {
                            string str = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            if (dr1.Read())
                            {
                                string s = dr1[0].ToString();
                                if (s == "")
                                {
                                    MessageBox.Show("Please Define Reference No.");
                                }
                                else
                                {
                                    string a = s.Length.ToString();
                                    char chrToFill = '0';
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(chrToFill, Convert.ToInt32(a));
                                    string comp = Convert.ToInt32(s).ToString(sb.ToString());
                                    prefno = refno + comp;
                                    txtRefNo.Text = prefno;
                                }
                            }
                            con.Close();
                        }
                        else
                        {
                            txtRefNo.Text = txtRefNo.Text;
                        }
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }
                    GRESET();
                }
                catch (SqlException sqe) { sqe.ToString(); MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                catch (Exception ex) { ex.ToString(); MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                finally { con.Close(); }
            }
        }
        /// <summary>
        /// Opens the reference-number lookup, which needs a type first because it receives the type
        /// combo. The lookup gets this form through its constructor and as Owner.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cmbDBType.Text.Trim()))
            {
                MessageBox.Show("Please Select DayBook Type");
                return;
            }
            str = "Help for Reference No";
            ListofUser sur = new ListofUser(this);
            delPassData pd = new delPassData(sur.DBData);
            pd(str, cmbPOS, cmbDBType);
            sur.Owner = this;
            sur.Show();
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through, so a decimal point or a
        /// minus sign cannot be typed. It also hides any validation tooltip on the amount box.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtAmount);
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Typed characters are discarded in the type, POS, reference, mode and head boxes, so
        /// their text comes from picking an item or from code; each handler also hides the tooltip.
        /// </summary>
        private void cmbDBType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbDBType);
            e.Handled = true;
        }
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbPOS);
            e.Handled = true;
        }
        private void txtRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtRefNo);
            e.Handled = true;
        }
        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbSMode);
            e.Handled = true;
        }
        private void cmbDBHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbDBHead);
            e.Handled = true;
        }
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opening is cash receipts minus cash payments dated before the form date, cancelled
        /// vouchers left out. Cash in hand is the same sum through the form date inclusive. For
        /// example, 5000.00 received and 3200.00 paid earlier give an opening of 1800.00, and a
        /// 300.00 cash receipt today makes cash in hand 2100.00. Both figures are sums over
        /// APOS_DayBook_Management, not reads of
        /// APOS_DayBook_CashHand. This runs on every text change, including clears made in code; it
        /// queries only when the text is Cash.
        /// </summary>
        private void cmbSMode_TextChanged(object sender, EventArgs e)
        {
            // The mode test ignores case, so "cash" also shows the fields. Any other text hides
            // them and runs no query.
            if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
            {
                label11.Visible = true;
                label10.Visible = true;
                txtOpening.Visible = true;
                txtCashInHand.Visible = true;
                // The opening is reset before querying so a failure leaves 0.00 there; cash in
                // hand keeps its previous text until its own sum succeeds.
                txtOpening.Text = "0.00";

                double totcash = 0, totcash1 = 0, totcash2 = 0, totcash3 = 0;
                try
                {
                    string str = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<Convert(DateTime,@DateText,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Receipt' and Status<>'Cancelled'";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                    // The ?? "" keeps each parameter supplied when location, session or firm is
                    // still null; a null value would count as not supplied, and the query would
                    // throw.
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // SUM over no rows returns NULL, which arrives as DBNull and prints as an
                        // empty string, so it reads as 0. Cash is cast to FLOAT because the code
                        // writes amounts as text such as "250.00".
                        if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["TCASH"].ToString()))
                        {
                            totcash = 0;
                        }
                        else
                        {
                            totcash = Convert.ToDouble(ds.Tables[0].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        totcash = 0;
                    }
                    string str2 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<Convert(DateTime,@DateText,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Payment' and Status<>'Cancelled'";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["TCASH"].ToString()))
                        {
                            totcash1 = 0;
                        }
                        else
                        {
                            totcash1 = Convert.ToDouble(ds.Tables[0].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        totcash1 = 0;
                    }
                    txtOpening.Text = (totcash - totcash1).ToString("0.00");
                    // The same sums with <= include the form date itself, so vouchers saved today
                    // count toward cash in hand but not toward the opening.
                    string str1 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<=Convert(DateTime,@DateText,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Receipt' and Status<>'Cancelled'";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["TCASH"].ToString()))
                        {
                            totcash2 = 0;
                        }
                        else
                        {
                            totcash2 = Convert.ToDouble(ds.Tables[0].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        totcash2 = 0;
                    }
                    string str12 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<=Convert(DateTime,@DateText,103) and Location=@Location and Session=@Session and Firm=@Firm and DayBook_Type='Payment' and Status<>'Cancelled'";
                    da = new SqlDataAdapter(str12, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@DateText", dateTimePicker1.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["TCASH"].ToString()))
                        {
                            totcash3 = 0;
                        }
                        else
                        {
                            totcash3 = Convert.ToDouble(ds.Tables[0].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        totcash3 = 0;
                    }
                    // btnOk_Click reads this text back when adjusting today's row, so it must
                    // match the stored vouchers when Ok is pressed; re-selecting Cash refreshes
                    // it.
                    txtCashInHand.Text = (totcash2 - totcash3).ToString("0.00");

                }
                catch (SqlException sqe) { sqe.ToString(); MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                catch (Exception ex) { ex.ToString(); MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else
            {
                label10.Visible = false;
                label11.Visible = false;
                txtOpening.Visible = false;
                txtCashInHand.Visible = false;
            }
        }

        /// <summary>
        /// Same confirmation and close as btnClose_Click, from the toolbar.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// Clicking a checked combo hides its validation tooltip, as typing does through the
        /// KeyPress handlers.
        /// </summary>
        private void cmbDBType_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDBType);
        }

        private void cmbSMode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSMode);
        }
        private void cmbDBHead_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDBHead);
        }
        /// <summary>
        /// A fuller reset than GETRESET: it also deselects the POS, which raises
        /// cmbPOS_SelectedIndexChanged if an item was selected, and it leaves the grid rows as they
        /// are.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            cmbPOS.SelectedIndex = -1;
            cmbDBHead.Text = "";
            cmbDBType.Text = "";
            cmbSMode.Text = "";
            txtRefNo.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";

        }

        /// <summary>
        /// Opens the head lookup with the POS combo; F1 in DayBook_Mngt_KeyDown opens the same
        /// form.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            str = "Help for DayBook Head";
            Brand sur = new Brand(this);
            delPassData2 pd = new delPassData2(sur.TXTData);
            pd(str, cmbPOS);
            sur.Owner = this;
            sur.Show();
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Enter moves
        /// focus to the next tab stop, searching nested controls and wrapping at the end, and
        /// SuppressKeyPress keeps the Enter from reaching the control. F1 opens the head lookup,
        /// and Escape asks before closing.
        /// </summary>
        private void DayBook_Mngt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.F1)
            {
                str = "Help for DayBook Head";
                Brand sur = new Brand(this);
                delPassData2 pd = new delPassData2(sur.TXTData);
                pd(str, cmbPOS);
                sur.Owner = this;
                sur.Show();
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
        /// Clears type, reference and mode first, because the reference counters and cash figures
        /// depend on the POS. It then resolves the location again and carries today's cash in hand
        /// forward for the new POS, as Load does. The date here comes from the owner's title, not
        /// the picker.
        /// </summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {

            cmbDBType.Text = "";
            txtRefNo.Text = "";
            cmbSMode.Text = "";
            string args = Owner.Text;
            Regex rdate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            string tdate = rdate.Match(args).Value;
            try
            {

                string stg = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(stg, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = dr["Location"].ToString();
                }
                string a = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                con.Open();
                bool rec = false;
                string str12 = "select Date,POS_Code from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(str12, con);
                // If the title holds no date, tdate is empty, Convert.ToDateTime throws, and the
                // catch shows the fixed message.
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(tdate));
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dtr = null;
                dtr = cmd.ExecuteReader();
                rec = dtr != null && dtr.HasRows;
                con.Close();
                if (rec)
                {
                    // Do nothing
                }
                else
                {
                    if (!rec)
                    {
                        // Same carry-forward as in Load, now for the newly chosen POS and its
                        // resolved location.
                        string slst = "select top(1) Date,CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm order by Date desc";
                        da = new SqlDataAdapter(slst, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_DayBook_CashHand");
                        con.Close();
                        if (ds.Tables["APOS_DayBook_CashHand"].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            Cash = dr["CashIn_Hand"].ToString();
                            date = dr["Date"].ToString();
                            DateTime Idate = DateTime.Parse(date);
                            DateTime Cdate = DateTime.Parse(dateTimePicker1.Text);
                            if (Idate < Cdate)
                            {
                                string idt = "insert into APOS_DayBook_OpenBal(Date,POS_Code,Opening_Balance,Location,Session,Firm) values(@Date,@POS_Code,@Opening_Balance,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(idt, con);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Opening_Balance", Cash);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                string cdt = "insert into APOS_DayBook_CashHand(Date,POS_Code,CashIn_Hand,Location,Session,Firm) values(@Date,@POS_Code,@CashIn_Hand,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(cdt, con);
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@CashIn_Hand", Cash);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                }
            }
            catch (SqlException sqe) { sqe.ToString(); MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { ex.ToString(); MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }

        }

        /// <summary>
        /// Opens a help document at a fixed install path through Help.ShowHelp; the Hindi item
        /// below opens its own document the same way.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "C:\\Program Files\\TELRONO AUTO POS\\AUTO POS\\English Help\\Day Book Management English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Help.ShowHelp(this, "C:\\Program Files\\TELRONO AUTO POS\\AUTO POS\\Hindi Help\\Day Book Management.docx");

        }
        /// <summary>
        /// Only letters, whitespace and control keys are accepted, so digits and punctuation cannot
        /// be typed into a narration.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsLetter(e.KeyChar)
                && !char.IsWhiteSpace(e.KeyChar))
            {
                // then discard the character.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cancels rather than deletes: the day book row and its bank-balance row get Status
        /// Cancelled, both matched on reference, POS, location, session and firm.
        /// APOS_DayBook_CashHand is not touched here; the sums in cmbSMode_TextChanged leave
        /// cancelled vouchers out, and the edit path in btnOk_Click ignores a cancelled row's old
        /// cash. Cancelling an already cancelled reference succeeds again.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                #region Validation
                if (String.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select or Enter POS Code", cmbPOS);
                    cmbPOS.Focus(); return;
                }

                if (String.IsNullOrEmpty(cmbDBType.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Day Book Type", cmbDBType);
                    cmbDBType.Focus(); return;
                }
                if (String.IsNullOrEmpty(txtRefNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Refernce No", txtRefNo);
                    cmbPOS.Focus(); return;
                }

                #endregion

                con.Open();
                string str = "select Reference_No from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(str, con);
                cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                bool rec = dr != null && dr.HasRows;
                con.Close();
                if (rec) // Delete
                {
                    string sql = "update APOS_DayBook_Management set Status='Cancelled' where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    string ubnk = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                    cmd = new SqlCommand(ubnk, con);
                    cmd.Parameters.AddWithValue("@RPNO", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Status", "Cancelled");
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("OPERATION PERFORM SUCCESSFULLY");
                    GETRESET();

                }
                else
                {
                    MessageBox.Show("REFERENCE NO. NOT FOUND");
                }

            }
            catch (SqlException sqe) { MessageBox.Show(sqe.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// The opening and cash-in-hand boxes discard typed characters, and TabStop is off for both
        /// in the designer, so they only show figures from cmbSMode_TextChanged.
        /// </summary>
        private void txtOpening_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtCashInHand_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtOpening_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtCashInHand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any head change clears amount and narration, including changes made in code by
        /// PassValue1, the default-head fill in Load and the resets. Code that fills a voucher must
        /// therefore set the head before amount and narration, as PassValue does.
        /// </summary>
        private void cmbDBHead_TextChanged(object sender, EventArgs e)
        {
            txtAmount.Text = "";
            txtNarration.Text = "";
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's components container along with the form.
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
        /// Designer layout. The Items list gives cmbDBType the Receipt, Payment order that
        /// cmbDBType_SelectedIndexChanged relies on by index; dateTimePicker1 is disabled, and
        /// KeyPreview is set so DayBook_Mngt_KeyDown sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.label17 = new Label();
            this.cmbTBANKNAME = new POS.Class.ComboList();
            this.txtCCCheque = new TextBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.cmbCBANKNAME = new POS.Class.ComboList();
            this.label61 = new Label();
            this.cmbBANKNAME = new POS.Class.ComboList();
            this.btnDelete = new Button();
            this.txtCashInHand = new TextBox();
            this.txtOpening = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.cmbDBType = new POS.Class.ComboList();
            this.label5 = new Label();
            this.label1 = new Label();
            this.btnAdd = new Button();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.txtAmount = new TextBox();
            this.txtNarration = new TextBox();
            this.txtRefNo = new TextBox();
            this.cmbDBHead = new POS.Class.ComboList();
            this.cmbSMode = new POS.Class.ComboList();
            this.cmbPOS = new ComboBox();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.btnClose = new Button();
            this.btnNew = new Button();
            this.btnOk = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.englishToolStripMenuItem = new ToolStripMenuItem();
            this.hindiToolStripMenuItem = new ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.cmbTBANKNAME);
            this.panel1.Controls.Add(this.txtCCCheque);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.cmbCBANKNAME);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.cmbBANKNAME);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.txtCashInHand);
            this.panel1.Controls.Add(this.txtOpening);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbDBType);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.txtNarration);
            this.panel1.Controls.Add(this.txtRefNo);
            this.panel1.Controls.Add(this.cmbDBHead);
            this.panel1.Controls.Add(this.cmbSMode);
            this.panel1.Controls.Add(this.cmbPOS);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(0, 24);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(871, 369);
            this.panel1.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(572, 78);
            this.label17.Name = "label17";
            this.label17.Size = new Size(114, 16);
            this.label17.TabIndex = 83;
            this.label17.Text = "Bank Name(TRAN)";
            // 
            // cmbTBANKNAME
            // 
            this.cmbTBANKNAME.FormattingEnabled = true;
            this.cmbTBANKNAME.Location = new Point(690, 75);
            this.cmbTBANKNAME.MaxLength = 200;
            this.cmbTBANKNAME.Name = "cmbTBANKNAME";
            this.cmbTBANKNAME.Size = new Size(173, 24);
            this.cmbTBANKNAME.TabIndex = 10;
            // 
            // txtCCCheque
            // 
            this.txtCCCheque.Location = new Point(119, 77);
            this.txtCCCheque.MaxLength = 19;
            this.txtCCCheque.Name = "txtCCCheque";
            this.txtCCCheque.Size = new Size(173, 23);
            this.txtCCCheque.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new Point(8, 80);
            this.label19.Name = "label19";
            this.label19.Size = new Size(95, 16);
            this.label19.TabIndex = 80;
            this.label19.Text = "CC/Cheque No.";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(292, 79);
            this.label20.Name = "label20";
            this.label20.Size = new Size(107, 16);
            this.label20.TabIndex = 81;
            this.label20.Text = "Bank Name(CHQ)";
            // 
            // cmbCBANKNAME
            // 
            this.cmbCBANKNAME.FormattingEnabled = true;
            this.cmbCBANKNAME.Location = new Point(399, 76);
            this.cmbCBANKNAME.MaxLength = 200;
            this.cmbCBANKNAME.Name = "cmbCBANKNAME";
            this.cmbCBANKNAME.Size = new Size(173, 24);
            this.cmbCBANKNAME.TabIndex = 9;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = Color.Black;
            this.label61.Location = new Point(572, 103);
            this.label61.Name = "label61";
            this.label61.Size = new Size(72, 16);
            this.label61.TabIndex = 77;
            this.label61.Text = "Bank Name";
            // 
            // cmbBANKNAME
            // 
            this.cmbBANKNAME.FormattingEnabled = true;
            this.cmbBANKNAME.Location = new Point(690, 100);
            this.cmbBANKNAME.MaxLength = 200;
            this.cmbBANKNAME.Name = "cmbBANKNAME";
            this.cmbBANKNAME.Size = new Size(173, 24);
            this.cmbBANKNAME.TabIndex = 13;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.BackColor = SystemColors.ButtonHighlight;
            this.btnDelete.Image = POS.Properties.Resources.delete;
            this.btnDelete.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelete.Location = new Point(663, 321);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(73, 40);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // txtCashInHand
            // 
            this.txtCashInHand.Location = new Point(690, 51);
            this.txtCashInHand.Name = "txtCashInHand";
            this.txtCashInHand.Size = new Size(117, 23);
            this.txtCashInHand.TabIndex = 7;
            this.txtCashInHand.TabStop = false;
            this.txtCashInHand.TextAlign = HorizontalAlignment.Right;
            this.txtCashInHand.KeyDown += new KeyEventHandler(this.txtCashInHand_KeyDown);
            this.txtCashInHand.KeyPress += new KeyPressEventHandler(this.txtCashInHand_KeyPress);
            // 
            // txtOpening
            // 
            this.txtOpening.Location = new Point(399, 52);
            this.txtOpening.Name = "txtOpening";
            this.txtOpening.Size = new Size(137, 23);
            this.txtOpening.TabIndex = 6;
            this.txtOpening.TabStop = false;
            this.txtOpening.TextAlign = HorizontalAlignment.Right;
            this.txtOpening.KeyDown += new KeyEventHandler(this.txtOpening_KeyDown);
            this.txtOpening.KeyPress += new KeyPressEventHandler(this.txtOpening_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(572, 54);
            this.label11.Name = "label11";
            this.label11.Size = new Size(83, 16);
            this.label11.TabIndex = 28;
            this.label11.Text = "Cash in Hand";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(292, 55);
            this.label10.Name = "label10";
            this.label10.Size = new Size(55, 16);
            this.label10.TabIndex = 27;
            this.label10.Text = "Opening";
            // 
            // cmbDBType
            // 
            this.cmbDBType.Anchor = AnchorStyles.Top;
            this.cmbDBType.FormattingEnabled = true;
            this.cmbDBType.Items.AddRange(new object[] {
            "Receipt",
            "Payment"});
            this.cmbDBType.Location = new Point(119, 27);
            this.cmbDBType.Name = "cmbDBType";
            this.cmbDBType.Size = new Size(105, 24);
            this.cmbDBType.TabIndex = 3;
            this.cmbDBType.SelectedIndexChanged += new EventHandler(this.cmbDBType_SelectedIndexChanged);
            this.cmbDBType.KeyPress += new KeyPressEventHandler(this.cmbDBType_KeyPress);
            this.cmbDBType.MouseClick += new MouseEventHandler(this.cmbDBType_MouseClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(725, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0, 16);
            this.label5.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(8, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "Day Book Type";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = SystemColors.ButtonHighlight;
            this.btnAdd.Location = new Point(499, 113);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(58, 37);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = POS.Properties.Resources.help;
            this.pictureBox2.Location = new Point(270, 102);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(22, 22);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = POS.Properties.Resources.help;
            this.pictureBox1.Location = new Point(809, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(22, 22);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(399, 101);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(94, 23);
            this.txtAmount.TabIndex = 12;
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new Point(119, 126);
            this.txtNarration.MaxLength = 170;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new Size(374, 23);
            this.txtNarration.TabIndex = 14;
            this.txtNarration.KeyPress += new KeyPressEventHandler(this.txtNarration_KeyPress);
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new Point(690, 27);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new Size(117, 23);
            this.txtRefNo.TabIndex = 4;
            this.txtRefNo.KeyDown += new KeyEventHandler(this.txtRefNo_KeyDown);
            this.txtRefNo.KeyPress += new KeyPressEventHandler(this.txtRefNo_KeyPress);
            // 
            // cmbDBHead
            // 
            this.cmbDBHead.FormattingEnabled = true;
            this.cmbDBHead.Location = new Point(119, 101);
            this.cmbDBHead.Name = "cmbDBHead";
            this.cmbDBHead.Size = new Size(150, 24);
            this.cmbDBHead.TabIndex = 11;
            this.cmbDBHead.TextChanged += new EventHandler(this.cmbDBHead_TextChanged);
            this.cmbDBHead.KeyPress += new KeyPressEventHandler(this.cmbDBHead_KeyPress);
            this.cmbDBHead.MouseClick += new MouseEventHandler(this.cmbDBHead_MouseClick);
            // 
            // cmbSMode
            // 
            this.cmbSMode.FormattingEnabled = true;
            this.cmbSMode.Location = new Point(119, 52);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new Size(173, 24);
            this.cmbSMode.TabIndex = 5;
            this.cmbSMode.TextChanged += new EventHandler(this.cmbSMode_TextChanged);
            this.cmbSMode.KeyPress += new KeyPressEventHandler(this.cmbSMode_KeyPress);
            this.cmbSMode.MouseClick += new MouseEventHandler(this.cmbSMode_MouseClick);
            // 
            // cmbPOS
            // 
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(690, 2);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(118, 24);
            this.cmbPOS.TabIndex = 2;
            this.cmbPOS.SelectedIndexChanged += new EventHandler(this.cmbPOS_SelectedIndexChanged);
            this.cmbPOS.TextChanged += new EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(119, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(150, 23);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Image = POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(735, 321);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(73, 40);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNew.BackColor = SystemColors.ButtonHighlight;
            this.btnNew.Image = POS.Properties.Resources.refresh;
            this.btnNew.ImageAlign = ContentAlignment.TopCenter;
            this.btnNew.Location = new Point(591, 321);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(73, 40);
            this.btnNew.TabIndex = 17;
            this.btnNew.Text = "Reset";
            this.btnNew.TextAlign = ContentAlignment.BottomCenter;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Image = POS.Properties.Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(519, 321);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(73, 40);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column2,
            this.Column3});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.LightBlue;
            this.dataGridView1.Location = new Point(11, 153);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.LightBlue;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Size = new Size(738, 166);
            this.dataGridView1.TabIndex = 9;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Day Book Head";
            this.Column1.Name = "Column1";
            this.Column1.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Day Book Type";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 140;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Amount ";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Narration";
            this.Column3.Name = "Column3";
            this.Column3.Width = 290;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(8, 129);
            this.label9.Name = "label9";
            this.label9.Size = new Size(61, 16);
            this.label9.TabIndex = 8;
            this.label9.Text = "Narration";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(292, 104);
            this.label8.Name = "label8";
            this.label8.Size = new Size(52, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Amount";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(8, 104);
            this.label7.Name = "label7";
            this.label7.Size = new Size(93, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "Day Book Head";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(8, 55);
            this.label6.Name = "label6";
            this.label6.Size = new Size(105, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Settlement Mode";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(572, 30);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Reference No.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(572, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(32, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "POS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(8, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripNew,
            this.toolStripButton4,
            this.toolStripButton2,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(871, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = POS.Properties.Resources.close_icon;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = POS.Properties.Resources.alert;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Alert";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = POS.Properties.Resources.print;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Text = "Print";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.hindiToolStripMenuItem});
            this.toolStripDropDownButton1.Image = POS.Properties.Resources.ToolTipHelpIcon_Blue;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Help";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new Size(112, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Size = new Size(112, 22);
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Click += new EventHandler(this.hindiToolStripMenuItem_Click);
            // 
            // DayBookMngt
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(871, 393);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "DayBook_Mngt";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DAY BOOK MANAGEMENT";
            this.FormClosed += new FormClosedEventHandler(this.DayBook_Mngt_FormClosed);
            this.Load += new EventHandler(this.DayBook_Mngt_Load);
            this.KeyDown += new KeyEventHandler(this.DayBook_Mngt_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Panel panel1;
        private TextBox txtAmount;
        private TextBox txtNarration;
        /// <summary>
        /// Declared as ComboBox, but InitializeComponent creates it as POS.Class.ComboList, like
        /// the type, head and bank combos.
        /// </summary>
        private ComboBox cmbSMode;
        private ComboBox cmbPOS;
        /// <summary>
        /// Declared as DateTimePicker, but InitializeComponent creates it as POS.Class.DatePicker
        /// with the custom format "dd MMMM yyyy".
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private Button btnClose;
        private Button btnNew;
        private Button btnOk;
        private DataGridView dataGridView1;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label4;
        private Label label3;
        private Label label2;
        private Button btnAdd;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private TextBox txtCashInHand;
        private TextBox txtOpening;
        private Label label11;
        private Label label10;
        private ComboBox cmbDBType;
        private Label label5;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private Button btnDelete;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripButton4;
        /// <summary>
        /// Public, unlike most controls here, so code holding this form can set the reference
        /// number directly.
        /// </summary>
        public TextBox txtRefNo;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        /// <summary>
        /// Public, so code holding this form can set the head directly; any change still runs
        /// cmbDBHead_TextChanged.
        /// </summary>
        public ComboBox cmbDBHead;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Label label61;
        private ComboBox cmbBANKNAME;
        private TextBox txtCCCheque;
        private Label label19;
        private Label label20;
        private ComboBox cmbCBANKNAME;
        private Label label17;
        private ComboBox cmbTBANKNAME;

        #endregion

    }

}
