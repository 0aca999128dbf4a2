/*
 * Supplier invoice and payment lines are entered here and stored as rows of APOS_AR_CustSettlement
 * under one entry number for a POS code, session and firm. On load the form reads session, firm
 * and date from its owner's title, fills the POS list and asks a stored procedure for an entry
 * number. Typing a supplier code fills a lookup grid; Add merges the line into the entry grid
 * through GETCALCULATE, and Save writes every grid row. In New mode Save takes a fresh number
 * first; in Modify mode it deletes the stored rows and inserts them again. All queries share one
 * connection and the session and firm fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Properties;

namespace POS
{
    /// <summary>
    /// Holds one entry at a time; its lines live only in dgvSuppBillPayment until Save writes them,
    /// and the grid's column positions are what every method reads and writes by index.
    /// </summary>
    public class SupplierInvoicePaymentEntry : Form
    {
        /// <summary>
        /// Only its CreateConnection call and its SqlCon connection string are used; all queries
        /// here run on con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every method; each opens it just around its command and closes
        /// it again in a finally block, and closing an already closed SqlConnection does nothing.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Adapter, command, data set and table fields are overwritten by each query, so no method
        /// can rely on a value left by another; a grid already bound to an earlier dt keeps that
        /// table when dt is replaced.
        /// </summary>
        private SqlDataAdapter da;
        private SqlCommand cmd;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// A single tooltip serves every validation message; its title is set before each Show and
        /// it is hidden again when the user types in the flagged control.
        /// </summary>
        private ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// session and firm are filled in Load from the owner's title and passed to every query;
        /// cashier is set only through SNMDATA.
        /// </summary>
        private string cashier, session, firm, helptext = "";
        /// <summary>
        /// row is the index of the line GETCALCULATE last appended; prowindex is the index of a
        /// grid line matching the current inputs, or -1 when none does.
        /// </summary>
        int row, prowindex = -1;

        /// <summary>
        /// Used to hand the help text, the POS combo and the firm and session values to
        /// FormList.TXTPFMDATA before the lookup form is shown.
        /// </summary>
        public delegate void delPassPGBSUBFM(string strhelp, ComboBox poscode, string ssn, string fm);

        public SupplierInvoicePaymentEntry()
        {
            // CreateConnection must run before SqlCon is read; con is a new connection built from
            // that connection string alone.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public void SNMDATA(string snm)
        {
            // A null or empty name is stored as "Admin".
            cashier = (String.IsNullOrEmpty(snm)) ? "Admin" : snm;
        }
        /// <summary>
        /// Loads the stored lines of entry p for the current POS code, session and firm, and binds
        /// them to the entry grid; when no line is found the grid is left unbound and only the
        /// entry number changes.
        /// </summary>
        public void PassEntryNo(string p)
        {
            try
            {
                txtEntryNo.Text = p;
                // Unbinding first keeps an earlier entry's table from staying on screen while the
                // new one is read.
                dgvSuppBillPayment.DataSource = null;
                string sqlstring = "select EntryType,Received_Date,Cust_Code,Cust_Name,BCType,BCTypeNo,Cust_CurrRecptAmt,Narration " +
                                   "from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sqlstring, con);
                da.SelectCommand.Parameters.AddWithValue("@AR_ReceiptNo", txtEntryNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                // Fill opens and closes the closed connection itself, so no Open call is needed
                // here.
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, the designer's nine columns keep their order
                    // and only columns 0 to 7 are bound; index 8, the delete image, stays unbound,
                    // and save and GETCALCULATE read cells by these indexes.
                    dgvSuppBillPayment.AutoGenerateColumns = false;
                    dgvSuppBillPayment.Columns[0].Name = "EntryType";
                    dgvSuppBillPayment.Columns[0].DataPropertyName = "EntryType";
                    dgvSuppBillPayment.Columns[1].Name = "Received_Date";
                    dgvSuppBillPayment.Columns[1].DataPropertyName = "Received_Date";
                    // The stored date shows in the picker's format, so a line entered again on
                    // that date matches it in GETCALCULATE instead of being added twice.
                    dgvSuppBillPayment.Columns[1].DefaultCellStyle.Format = dateEntry.CustomFormat;
                    dgvSuppBillPayment.Columns[2].Name = "Cust_Code";
                    dgvSuppBillPayment.Columns[2].DataPropertyName = "Cust_Code";
                    dgvSuppBillPayment.Columns[3].Name = "Cust_Name";
                    dgvSuppBillPayment.Columns[3].DataPropertyName = "Cust_Name";
                    dgvSuppBillPayment.Columns[4].Name = "BCType";
                    dgvSuppBillPayment.Columns[4].DataPropertyName = "BCType";
                    dgvSuppBillPayment.Columns[5].Name = "BCTypeNo";
                    dgvSuppBillPayment.Columns[5].DataPropertyName = "BCTypeNo";
                    dgvSuppBillPayment.Columns[6].Name = "Cust_CurrRecptAmt";
                    dgvSuppBillPayment.Columns[6].DataPropertyName = "Cust_CurrRecptAmt";
                    dgvSuppBillPayment.Columns[7].Name = "Narration";
                    dgvSuppBillPayment.Columns[7].DataPropertyName = "Narration";
                    // Bound last, after every column has its DataPropertyName, so each table
                    // column lands in its own grid column.
                    dgvSuppBillPayment.DataSource = dt;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Needs Owner to be set, because session, firm and date come from its title; any exception
        /// here is shown in a dialog and the remaining steps of Load are skipped.
        /// </summary>
        private void SupplierInvoicePaymentEntry_Load(object sender, EventArgs e)
        {
            try
            {
                string x = Owner.Text;
                // Text starts one character after the first "--"; if there is no "--", IndexOf
                // gives -1 and the whole title is searched.
                string pos_session = x.Substring(x.IndexOf("--") + 1);

                // Pattern to Extract Only Numeric Data-
                Regex pattern1 = new Regex(@"(\d+)[-](\d+)");
                Match match1 = pattern1.Match(pos_session);

                // The first digits-dash-digits run becomes the session; for a title holding
                // "--1-2", the substring is "-1-2" and session is "1-2".
                session = match1.Value;
                int firmStart = x.IndexOf("->") + 2;
                // Firm is the text between "->" and the next double space, trimmed; "->ABC  "
                // gives "ABC". Without a double space after "->", the length is negative and
                // Substring throws.
                firm = x.Substring(firmStart, x.IndexOf("  ", firmStart) - firmStart).Trim();

                // Pattern to Extract Only Numeric Data-
                Regex pattern = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match = pattern.Match(x);
                // The first digits/digits/digits run in the title is copied into the date picker
                // as text.
                dateEntry.Text = match.Value;

                // Every query uses cmbPOS.Text as its POS code, so the list is filled and its
                // first code selected before the entry number is requested.
                string sqlstring = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(sqlstring, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                // The lookup grid is resized and moved to sit right under the supplier code box,
                // at the same left edge, over the lower input rows.
                dgvSupplierList.Size = new System.Drawing.Size(707, 298);
                dgvSupplierList.Location = new System.Drawing.Point(147, 123);
                // Runs last because the stored procedure needs the POS code, session and firm set
                // just above.
                GETASPAYMENTSERIES();
                this.ActiveControl = cmbType;             
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETASPAYMENTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETASRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Payment");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output parameter's value is available once ExecuteNonQuery has returned, so
                // it can be read after the connection is closed.
                txtEntryNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();

            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// <summary>
        /// Checks code, then name, and flags only the first empty one; on success it merges the
        /// line and clears the per-line inputs, while type, date, bill/cheque type and POS code
        /// stay set for the next line.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSCode.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SUPPLIER CODE SHOULDN'T EMPTY", txtSCode);
                txtSCode.Focus();
            }
            else if (String.IsNullOrEmpty(txtSName.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SUPPLIER NAME SHOULDN'T EMPTY", txtSName);
                txtSName.Focus();
            }
            else
            {
                GETCALCULATE();
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
                txtSCode.Text = "";
                txtSName.Text = "";
                txtBillChequeNo.Text = "";
                txtInvPmtAmount.Text = "";
                txtRemark.Text = "";
                this.ActiveControl = cmbType;
            }
        }
        /// <summary>
        /// Merges the current inputs into the entry grid. A line counts as the same when its type,
        /// shown date, supplier code and bill/cheque number all equal the inputs; that line gets
        /// the new bill/cheque type, amount and remark, and otherwise a new line is appended. An
        /// empty amount is stored as "0".
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                prowindex = -1;
                // The loop does not stop at a match, so if several lines match, the last one is
                // the one updated.
                foreach (DataGridViewRow row in dgvSuppBillPayment.Rows)
                {
                    
                        // Matching uses FormattedValue and ordinal String.Equals, so case matters;
                        // the supplier name and amount are not part of the key. Entering Dr,
                        // supplier S1, bill B7 twice on one date updates the first line instead of
                        // adding a second.
                        if ((row.Cells[0].FormattedValue.ToString().Equals(cmbType.Text.Trim())) &&
                            (row.Cells[1].FormattedValue.ToString().Equals(dateEntry.Text.Trim())) &&
                            (row.Cells[2].FormattedValue.ToString().Equals(txtSCode.Text.Trim())) &&
                            (row.Cells[5].FormattedValue.ToString().Equals(txtBillChequeNo.Text.Trim())))
                            {
                               prowindex = row.Index;
                           }
                }
                if (rbtnNew.Checked)
                {
                    if (prowindex != -1)
                    {
                        dgvSuppBillPayment[4,prowindex].Value = cmbBCType.Text.Trim();
                        dgvSuppBillPayment[6, prowindex].Value = (String.IsNullOrEmpty(txtInvPmtAmount.Text.Trim())) ? "0" : txtInvPmtAmount.Text.Trim();
                        dgvSuppBillPayment[7, prowindex].Value = txtRemark.Text.Trim();
                    }
                    else
                    {
                        // AllowUserToAddRows is off, so the added row is always the last one and
                        // Count - 1 is its index.
                        dgvSuppBillPayment.Rows.Add();
                        row = (dgvSuppBillPayment.Rows.Count - 1);
                        dgvSuppBillPayment[0, row].Value = cmbType.Text.Trim();
                        dgvSuppBillPayment[1, row].Value = dateEntry.Text.Trim();
                        dgvSuppBillPayment[2, row].Value = txtSCode.Text.Trim();
                        dgvSuppBillPayment[3, row].Value = txtSName.Text.Trim();
                        dgvSuppBillPayment[4, row].Value = cmbBCType.Text.Trim();
                        dgvSuppBillPayment[5, row].Value = txtBillChequeNo.Text.Trim();
                        dgvSuppBillPayment[6, row].Value = (String.IsNullOrEmpty(txtInvPmtAmount.Text.Trim())) ? "0" : txtInvPmtAmount.Text.Trim();
                        dgvSuppBillPayment[7, row].Value = txtRemark.Text.Trim();
                    }
                }
                else
                {
                    if (prowindex == -1)
                    {
                        // An unbound grid, such as a Modify session with nothing loaded, takes
                        // rows through Rows.Add like New mode.
                        if (dgvSuppBillPayment.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                dgvSuppBillPayment.Rows.Add();
                                row = (dgvSuppBillPayment.Rows.Count - 1);
                                dgvSuppBillPayment[0, row].Value = cmbType.Text.Trim();
                                dgvSuppBillPayment[1, row].Value = dateEntry.Text.Trim();
                                dgvSuppBillPayment[2, row].Value = txtSCode.Text.Trim();
                                dgvSuppBillPayment[3, row].Value = txtSName.Text.Trim();
                                dgvSuppBillPayment[4, row].Value = cmbBCType.Text.Trim();
                                dgvSuppBillPayment[5, row].Value = txtBillChequeNo.Text.Trim();
                                dgvSuppBillPayment[6, row].Value = (String.IsNullOrEmpty(txtInvPmtAmount.Text.Trim())) ? "0" : txtInvPmtAmount.Text.Trim();
                                dgvSuppBillPayment[7, row].Value = txtRemark.Text.Trim();
                            }
                            else
                            {
                                dgvSuppBillPayment[4, prowindex].Value = cmbBCType.Text.Trim();
                                dgvSuppBillPayment[6, prowindex].Value = (String.IsNullOrEmpty(txtInvPmtAmount.Text.Trim())) ? "0" : txtInvPmtAmount.Text.Trim();
                                dgvSuppBillPayment[7, prowindex].Value = txtRemark.Text.Trim();
                            }
                        }
                        else
                        {
                            // A grid bound to a table cannot take rows through Rows.Add, so a
                            // loaded entry gets its new line as a DataRow in the bound table,
                            // which the grid then shows.
                            DataTable dtb = dgvSuppBillPayment.DataSource as DataTable;
                            DataRow drw = dtb.NewRow();
                            drw["EntryType"] = cmbType.Text.Trim();
                            drw["Received_Date"] = dateEntry.Text.Trim();
                            drw["Cust_Code"] = txtSCode.Text.Trim();
                            drw["Cust_Name"] = txtSName.Text.Trim();
                            drw["BCType"] = cmbBCType.Text.Trim();
                            drw["BCTypeNo"] = txtBillChequeNo.Text.Trim();
                            drw["Cust_CurrRecptAmt"] = (String.IsNullOrEmpty(txtInvPmtAmount.Text.Trim())) ? "0" : txtInvPmtAmount.Text.Trim();
                            drw["Narration"] = txtRemark.Text.Trim();
                            dtb.Rows.Add(drw);
                        }
                    }
                    else
                    {
                        // On a bound grid, writing a cell's Value writes through to the DataRow
                        // behind it.
                        dgvSuppBillPayment[4, prowindex].Value=cmbBCType.Text.Trim();
                        dgvSuppBillPayment[6, prowindex].Value = (String.IsNullOrEmpty(txtInvPmtAmount.Text.Trim())) ? "0" : txtInvPmtAmount.Text.Trim();
                        dgvSuppBillPayment[7, prowindex].Value = txtRemark.Text.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog; btnAdd still clears the inputs afterwards.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GETASPAYMENTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETASRECEIPTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Payment");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtEntryNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// <summary>
        /// Needs an entry number and at least one line; New mode inserts every line under a number
        /// read just now, and Modify mode replaces the stored lines of the shown number. Each
        /// insert opens and closes the connection on its own.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txtEntryNo.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Entry No. Shouldn't Empty", cmbType);
                    cmbType.Focus();
                }
                else if (dgvSuppBillPayment.Rows.Count == 0)
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Must be One Record to Save/Update", cmbType);
                    cmbType.Focus();
                }
                else
                {
                        if (rbtnNew.Checked)
                        {
                            // txtEntryNo is overwritten here, so every inserted line carries the
                            // number this call returns, not the one shown since load or reset.
                            GETASPAYMENTCURRSERIES();
                            // On a bound grid, lines deleted with the delete column are hidden
                            // from the grid's view and so do not count here.
                            for (int i = 0; i < dgvSuppBillPayment.Rows.Count; i++)
                            {
                                //***RECEIPT MASTER DATA***
                                string stmtsupinvpay = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,EntryType,Received_Date,Cust_Code,Cust_Name,BCType,BCTypeNo,PInvoiceNo,Cheque_No,Cust_CurrRecptAmt,DR,CR,Narration,Type,Status,POS_Code,Session,Firm)" +
                                   "values(@AR_ReceiptNo,@EntryType,@Received_Date,@Cust_Code,@Cust_Name,@BCType,@BCTypeNo,@PInvoiceNo,@Cheque_No,@Cust_CurrRecptAmt,@DR,@CR,@Narration,@Type,@Status,@POS_Code,@Session,@Firm)";
                                cmd = new SqlCommand(stmtsupinvpay, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtEntryNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@EntryType", dgvSuppBillPayment.Rows[i].Cells[0].FormattedValue.ToString());
                                // The shown date text, in the picker's "dd MMMM yyyy" format, is
                                // parsed back with the current culture; text that does not parse
                                // throws and the dialog in the catch block shows it.
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dgvSuppBillPayment.Rows[i].Cells[1].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@Cust_Code", dgvSuppBillPayment.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Cust_Name", dgvSuppBillPayment.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BCType", dgvSuppBillPayment.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BCTypeNo", dgvSuppBillPayment.Rows[i].Cells[5].FormattedValue.ToString());
                                // Bill/cheque type decides which column gets the number: "Bill
                                // No." fills PInvoiceNo and "Cheque No." fills Cheque_No, the
                                // other gets an empty string. These strings must stay equal to the
                                // items in cmbBCType.
                                cmd.Parameters.AddWithValue("@PInvoiceNo", (dgvSuppBillPayment.Rows[i].Cells[4].FormattedValue.ToString().Equals("Bill No.")) ? dgvSuppBillPayment.Rows[i].Cells[5].FormattedValue.ToString() : "");
                                cmd.Parameters.AddWithValue("@Cheque_No", (dgvSuppBillPayment.Rows[i].Cells[4].FormattedValue.ToString().Equals("Cheque No.")) ? dgvSuppBillPayment.Rows[i].Cells[5].FormattedValue.ToString() : "");
                                cmd.Parameters.AddWithValue("@Cust_CurrRecptAmt", dgvSuppBillPayment.Rows[i].Cells[6].FormattedValue.ToString());
                                // The amount goes to DR for a "Dr" line and to CR for a "Cr" line,
                                // the other side getting "0.00"; a Dr line of 500 stores DR "500"
                                // and CR "0.00".
                                cmd.Parameters.AddWithValue("@DR", (dgvSuppBillPayment.Rows[i].Cells[0].FormattedValue.ToString().Equals("Dr"))?dgvSuppBillPayment.Rows[i].Cells[6].FormattedValue.ToString():"0.00");
                                cmd.Parameters.AddWithValue("@CR", (dgvSuppBillPayment.Rows[i].Cells[0].FormattedValue.ToString().Equals("Cr"))?dgvSuppBillPayment.Rows[i].Cells[6].FormattedValue.ToString():"0.00");
                                cmd.Parameters.AddWithValue("@Narration", dgvSuppBillPayment.Rows[i].Cells[7].FormattedValue.ToString());
                                // Every line is stored with Type "ASIP" and Status "Completed";
                                // btnDelete later sets Status to "Cancelled".
                                cmd.Parameters.AddWithValue("@Type", "ASIP");
                                cmd.Parameters.AddWithValue("@Status", "Completed");
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            MessageBox.Show("SUPPLIER INVOICE/PAYMENT ENTRY SAVED SUCCESSFULLY");
                            
                            // The reset clears the grid and, since New is still checked, fetches
                            // the next entry number.
                            GETRESET();
                        }

                        

                        // The two radio buttons exclude each other, so only one of these blocks
                        // runs per click.
                        if (rbtnModify.Checked)
                        {
                            //***SUPPLIER INV/PMT MASTER DATA***
                            string stmtdelpm = "delete from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(stmtdelpm, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtEntryNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            for (int i = 0; i < dgvSuppBillPayment.Rows.Count; i++)
                            {
                                //***SUPPLIER INV/PMT MASTER DATA***
                                string stmtsupinvpay = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,EntryType,Received_Date,Cust_Code,Cust_Name,BCType,BCTypeNo,PInvoiceNo,Cheque_No,Cust_CurrRecptAmt,DR,CR,Narration,Type,Status,POS_Code,Session,Firm)" +
                                   "values(@AR_ReceiptNo,@EntryType,@Received_Date,@Cust_Code,@Cust_Name,@BCType,@BCTypeNo,@PInvoiceNo,@Cheque_No,@Cust_CurrRecptAmt,@DR,@CR,@Narration,@Type,@Status,@POS_Code,@Session,@Firm)";
                                cmd = new SqlCommand(stmtsupinvpay, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtEntryNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@EntryType", dgvSuppBillPayment.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dgvSuppBillPayment.Rows[i].Cells[1].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@Cust_Code", dgvSuppBillPayment.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Cust_Name", dgvSuppBillPayment.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BCType", dgvSuppBillPayment.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BCTypeNo", dgvSuppBillPayment.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", (dgvSuppBillPayment.Rows[i].Cells[4].FormattedValue.ToString().Equals("Bill No."))?dgvSuppBillPayment.Rows[i].Cells[5].FormattedValue.ToString():"");
                                cmd.Parameters.AddWithValue("@Cheque_No", (dgvSuppBillPayment.Rows[i].Cells[4].FormattedValue.ToString().Equals("Cheque No."))?dgvSuppBillPayment.Rows[i].Cells[5].FormattedValue.ToString():"");
                                cmd.Parameters.AddWithValue("@Cust_CurrRecptAmt", dgvSuppBillPayment.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@DR", (dgvSuppBillPayment.Rows[i].Cells[0].FormattedValue.ToString().Equals("Dr"))?dgvSuppBillPayment.Rows[i].Cells[6].FormattedValue.ToString():"0.00");
                                cmd.Parameters.AddWithValue("@CR", (dgvSuppBillPayment.Rows[i].Cells[0].FormattedValue.ToString().Equals("Cr"))?dgvSuppBillPayment.Rows[i].Cells[6].FormattedValue.ToString():"0.00");
                                cmd.Parameters.AddWithValue("@Narration", dgvSuppBillPayment.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Type", "ASIP");
                                cmd.Parameters.AddWithValue("@Status", "Completed");
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            MessageBox.Show("SUPPLIER INVOICE/PAYMENT ENTRY UPDATED SUCCESSFULLY");
                            GETRESET();
                        }
            }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reset button and the toolbar's New button both clear the form through GETRESET.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Clears both grids and all inputs, including the entry number; only New mode fetches a
        /// new number, so in Modify mode the number stays blank until an entry is picked.
        /// </summary>
        private void GETRESET()
        {
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            // Unbinding comes before Rows.Clear because the rows of a bound grid cannot be cleared
            // directly.
            dgvSuppBillPayment.DataSource = null;
            dgvSuppBillPayment.Rows.Clear();
            txtSCode.Text = "";
            txtSName.Text = "";
            txtBillChequeNo.Text = "";
            txtInvPmtAmount.Text = "";
            txtRemark.Text = "";
            txtEntryNo.Text = "";
            if (rbtnNew.Checked)
            {
                GETASPAYMENTSERIES();
            }
            this.ActiveControl = cmbType;
        }
        /// <summary>
        /// Works only in Modify mode after confirmation; lines are not removed but have their
        /// Status set to "Cancelled" for this number, POS code, session and firm.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnModify.Checked && (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
                {
                    //***SUPPLIER INV/PMT MASTER DATA***
                    string stmtdelpur = "update APOS_AR_CustSettlement set Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(stmtdelpur, con);
                    cmd.Parameters.AddWithValue("@Status", "Cancelled");
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtEntryNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    MessageBox.Show("SUPPLIER INVOICE/PAYMENT ENTRY DELETED SUCCESSFULLY");

                    GETRESET();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Both close controls ask for confirmation before closing.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// With KeyPreview on, the form sees keys first. While the lookup grid is hidden, Enter and
        /// Tab move to the next control with the key suppressed; Enter or Tab in an empty supplier
        /// code box jumps to Save. Escape asks to close, and F1 in Modify mode opens the entry
        /// lookup form.
        /// </summary>
        private void SupplierInvoicePaymentEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvSupplierList.Visible)
            {
                if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                {
                    if (txtSCode.Focused)
                    {
                        if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                        {
                            if (String.IsNullOrEmpty(txtSCode.Text.Trim()))
                            {
                                btnSave.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }

                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult ds = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (ds == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if(ds == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                if (e.KeyCode == Keys.F1 && rbtnModify.Checked)
                {
                    helptext = "SIPE";
                    FormList frm = new FormList(this);
                    delPassPGBSUBFM PGBSD = new delPassPGBSUBFM(frm.TXTPFMDATA);
                    PGBSD.Invoke(helptext, cmbPOS, firm, session);
                    frm.Owner = this;
                    frm.Show();
                }
            }
        }
        /// <summary>
        /// Blocking KeyPress, which also swallows Backspace, and the Delete key keeps the POS code
        /// from being typed over, so it changes only through its list.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The entry number is set only in code, from the stored procedures or PassEntryNo, never
        /// typed.
        /// </summary>
        private void txtEntryNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Type, supplier name and bill/cheque type are blocked the same way, so their values come
        /// from their lists or from the supplier lookup.
        /// </summary>
        private void cmbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtSName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtSName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Lets through digits, control keys and a single decimal point; with "12." already typed a
        /// second '.' is dropped, while "12.5" is accepted. MaxLength limits the text to 12
        /// characters.
        /// </summary>
        private void txtInvPmtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // allow  valid decimal numbers, and discard multiple decimal points
                if (txtInvPmtAmount.Text.Contains("."))
                {
                    e.Handled = true; // discard the 2nd dot
                    return;
                }
            }
            else if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                // discard everything apart from control chars, digits and dots
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any typing in the code box hides the empty-field tooltip shown by btnAdd.
        /// </summary>
        private void txtSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSCode);
        }
        /// <summary>
        /// Down moves focus into the lookup grid and selects the next row unless the last is
        /// selected. Enter while the grid is shown always takes its first row, not the selected
        /// one, and moves on to the bill/cheque type.
        /// </summary>
        private void txtSCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSupplierList.Rows.Count;
                    int rowIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[rowIndex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[rowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter && dgvSupplierList.Visible == true && dgvSupplierList.Rows.Count > 0)
            {
                this.txtSCode.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                this.txtSName.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();

                dgvSupplierList.Focus();
                dgvSupplierList.Visible = false;
                cmbBCType.Focus();
            }
        }
        private void txtSCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // LButton | Back has the value of Keys.Tab, so this is Shift+Tab: tabbing backwards
            // out of the code box hides the lookup grid.
            if (e.KeyData == ((Keys)((Keys.LButton | Keys.Back | Keys.Shift))))
            {
                dgvSupplierList.Visible = false;
            }
        }
        /// <summary>
        /// Every key release with a non-empty code reruns the lookup and selects its first row; the
        /// selection is set after binding because DataBindingComplete clears it.
        /// </summary>
        private void txtSCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSCode.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }
        /// <summary>
        /// Calls SP_LEDGERKEYUP with Action "SUPPLIER" and the trimmed code as search term. The
        /// handlers read column 0 as the supplier code and column 1 as the name. A SqlException
        /// returns null, which leaves the lookup grid empty.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtSCode.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "SUPPLIER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSCode.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }

            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Leaving an empty code box clears the name, so a name cannot stay without its code.
        /// </summary>
        private void txtSCode_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSCode.Text.Trim()))
            {
                txtSName.Text = "";
            }
        }
        /// <summary>
        /// Binding would otherwise leave a row selected; txtSCode_KeyUp picks row 0 itself
        /// afterwards.
        /// </summary>
        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the selected row by one, Enter copies the current row's code and name
        /// into the input boxes, hides the grid and moves to the bill/cheque type, and Escape
        /// returns to the code box with its text selected.
        /// </summary>
        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvSupplierList.Rows.Count > 0)
            {
                this.txtSCode.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.txtSName.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvSupplierList.Visible = false;
                cmbBCType.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSCode.Select(0, txtSCode.Text.Trim().Length);
                txtSCode.Focus();
            }
        }
        /// <summary>
        /// Moves the selection one row up and stops at row 0; any exception is ignored.
        /// </summary>
        private void moveSNumberLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSupplierList.Rows.Count;
                    int rowIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection one row down and stops at the last row; any exception is ignored.
        /// </summary>
        private void moveSNumberLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSupplierList.Rows.Count;
                    int rowIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                        return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Opens the same entry lookup as F1, and only in Modify mode.
        /// </summary>
        private void pbEntryHelp_Click(object sender, EventArgs e)
        {
            if (rbtnModify.Checked)
            {
                helptext = "SIPE";
                FormList frm = new FormList(this);
                delPassPGBSUBFM PGBSD = new delPassPGBSUBFM(frm.TXTPFMDATA);
                PGBSD.Invoke(helptext, cmbPOS, firm, session);
                frm.Owner = this;
                frm.Show();
            }
        }
        private void cmbBCType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbBCType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbType_KeyUp(object sender, KeyEventArgs e)
        {
            toolTipTitle.Hide(cmbType);
        }
        private void dgvSuppBillPayment_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSuppBillPayment.ClearSelection();
        }
        /// <summary>
        /// Column 8 is the delete image column. A DataRowView deleted this way is hidden by the
        /// table's default view, so it leaves the grid and is skipped by Save.
        /// </summary>
        private void dgvSuppBillPayment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 8) && (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
            {
                // A loaded entry's line is deleted from its table: on a bound grid Mono's RemoveAt
                // only drops the grid row, which comes back when a line is added.
                DataRowView bound = this.dgvSuppBillPayment.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (bound != null)
                {
                    bound.Delete();
                }
                else
                {
                    this.dgvSuppBillPayment.Rows.RemoveAt(e.RowIndex);
                }
            }
        }
        /// <summary>
        /// Switching mode fires CheckedChanged on both buttons, but only the newly checked one
        /// resets, so the form is cleared once per switch.
        /// </summary>
        private void rbtnNew_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNew.Checked)
            {
                GETRESET();
            }
        }
        private void rbtnModify_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnModify.Checked)
            {
                GETRESET();
            }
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
        /// Designer layout. The entry grid's column order fixes the indexes the code uses: 0 type,
        /// 1 date, 2 code, 3 name, 4 hidden bill/cheque type, 5 number, 6 amount, 7 hidden remark,
        /// 8 delete image. KeyPreview lets the form's KeyDown see keys first, and cmbType and
        /// cmbBCType carry the strings Save compares against.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.cmbPOS = new ComboBox();
            this.label28 = new Label();
            this.label27 = new Label();
            this.txtInvPmtAmount = new TextBox();
            this.txtSName = new TextBox();
            this.txtSCode = new TextBox();
            this.label12 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.cmbType = new ComboBox();
            this.label1 = new Label();
            this.dateEntry = new POS.Class.DatePicker();
            this.label16 = new Label();
            this.txtEntryNo = new TextBox();
            this.rbtnNew = new RadioButton();
            this.rbtnModify = new RadioButton();
            this.txtBillChequeNo = new TextBox();
            this.dgvSuppBillPayment = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewImageColumn();
            this.panel1 = new Panel();
            this.btnAdd = new Button();
            this.txtRemark = new TextBox();
            this.label2 = new Label();
            this.cmbBCType = new ComboBox();
            this.dgvSupplierList = new DataGridView();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.pbEntryHelp = new PictureBox();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.btnReset = new Button();
            this.btnSave = new Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppBillPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEntryHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(863, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "Close";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "Alert";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripAlert.Visible = false;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "Print";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripPrint.Visible = false;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new System.Drawing.Point(147, 32);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(95, 25);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(67, 36);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(74, 17);
            this.label28.TabIndex = 63;
            this.label28.Text = "POS Code";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(328, 36);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(87, 17);
            this.label27.TabIndex = 61;
            this.label27.Text = "Entry No.(F1)";
            // 
            // txtInvPmtAmount
            // 
            this.txtInvPmtAmount.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvPmtAmount.Location = new System.Drawing.Point(595, 123);
            this.txtInvPmtAmount.MaxLength = 12;
            this.txtInvPmtAmount.Name = "txtInvPmtAmount";
            this.txtInvPmtAmount.Size = new System.Drawing.Size(177, 23);
            this.txtInvPmtAmount.TabIndex = 11;
            this.txtInvPmtAmount.TextAlign = HorizontalAlignment.Right;
            this.txtInvPmtAmount.KeyPress += new KeyPressEventHandler(this.txtInvPmtAmount_KeyPress);
            // 
            // txtSName
            // 
            this.txtSName.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSName.Location = new System.Drawing.Point(421, 98);
            this.txtSName.Name = "txtSName";
            this.txtSName.Size = new System.Drawing.Size(351, 23);
            this.txtSName.TabIndex = 8;
            this.txtSName.KeyDown += new KeyEventHandler(this.txtSName_KeyDown);
            this.txtSName.KeyPress += new KeyPressEventHandler(this.txtSName_KeyPress);
            // 
            // txtSCode
            // 
            this.txtSCode.CharacterCasing = CharacterCasing.Upper;
            this.txtSCode.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSCode.Location = new System.Drawing.Point(147, 98);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(160, 23);
            this.txtSCode.TabIndex = 7;
            this.txtSCode.KeyDown += new KeyEventHandler(this.txtSCode_KeyDown);
            this.txtSCode.KeyPress += new KeyPressEventHandler(this.txtSCode_KeyPress);
            this.txtSCode.KeyUp += new KeyEventHandler(this.txtSCode_KeyUp);
            this.txtSCode.Leave += new EventHandler(this.txtSCode_Leave);
            this.txtSCode.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtSCode_PreviewKeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(415, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(174, 17);
            this.label12.TabIndex = 80;
            this.label12.Text = "Invoice/Payment Amount";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(313, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(102, 17);
            this.label14.TabIndex = 79;
            this.label14.Text = "Supplier Name";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(42, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 17);
            this.label15.TabIndex = 78;
            this.label15.Text = "Supplier Code";
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Dr",
            "Cr"});
            this.cmbType.Location = new System.Drawing.Point(147, 71);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(95, 25);
            this.cmbType.TabIndex = 5;
            this.cmbType.Text = "Dr";
            this.cmbType.KeyDown += new KeyEventHandler(this.cmbType_KeyDown);
            this.cmbType.KeyPress += new KeyPressEventHandler(this.cmbType_KeyPress);
            this.cmbType.KeyUp += new KeyEventHandler(this.cmbType_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(105, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 17);
            this.label1.TabIndex = 83;
            this.label1.Text = "Type";
            // 
            // dateEntry
            // 
            this.dateEntry.CustomFormat = "dd MMMM yyyy";
            this.dateEntry.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEntry.Format = DateTimePickerFormat.Custom;
            this.dateEntry.Location = new System.Drawing.Point(421, 73);
            this.dateEntry.Name = "dateEntry";
            this.dateEntry.Size = new System.Drawing.Size(157, 23);
            this.dateEntry.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(361, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 17);
            this.label16.TabIndex = 85;
            this.label16.Text = " Date ";
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo.Location = new System.Drawing.Point(425, 33);
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(157, 23);
            this.txtEntryNo.TabIndex = 2;
            this.txtEntryNo.KeyDown += new KeyEventHandler(this.txtEntryNo_KeyDown);
            this.txtEntryNo.KeyPress += new KeyPressEventHandler(this.txtEntryNo_KeyPress);
            // 
            // rbtnNew
            // 
            this.rbtnNew.AutoSize = true;
            this.rbtnNew.Checked = true;
            this.rbtnNew.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNew.Location = new System.Drawing.Point(627, 33);
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.Size = new System.Drawing.Size(56, 21);
            this.rbtnNew.TabIndex = 3;
            this.rbtnNew.TabStop = true;
            this.rbtnNew.Text = "&New";
            this.rbtnNew.UseVisualStyleBackColor = true;
            this.rbtnNew.CheckedChanged += new EventHandler(this.rbtnNew_CheckedChanged);
            // 
            // rbtnModify
            // 
            this.rbtnModify.AutoSize = true;
            this.rbtnModify.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnModify.Location = new System.Drawing.Point(731, 33);
            this.rbtnModify.Name = "rbtnModify";
            this.rbtnModify.Size = new System.Drawing.Size(68, 21);
            this.rbtnModify.TabIndex = 4;
            this.rbtnModify.Text = "&Modify";
            this.rbtnModify.UseVisualStyleBackColor = true;
            this.rbtnModify.CheckedChanged += new EventHandler(this.rbtnModify_CheckedChanged);
            // 
            // txtBillChequeNo
            // 
            this.txtBillChequeNo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillChequeNo.Location = new System.Drawing.Point(147, 123);
            this.txtBillChequeNo.MaxLength = 25;
            this.txtBillChequeNo.Name = "txtBillChequeNo";
            this.txtBillChequeNo.Size = new System.Drawing.Size(262, 23);
            this.txtBillChequeNo.TabIndex = 10;
            // 
            // dgvSuppBillPayment
            // 
            this.dgvSuppBillPayment.AllowUserToAddRows = false;
            this.dgvSuppBillPayment.AllowUserToDeleteRows = false;
            this.dgvSuppBillPayment.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvSuppBillPayment.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSuppBillPayment.ColumnHeadersHeight = 30;
            this.dgvSuppBillPayment.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSuppBillPayment.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column9,
            this.Column5,
            this.Column6,
            this.Column8,
            this.Column7});
            this.dgvSuppBillPayment.EnableHeadersVisualStyles = false;
            this.dgvSuppBillPayment.Location = new System.Drawing.Point(8, 177);
            this.dgvSuppBillPayment.Name = "dgvSuppBillPayment";
            this.dgvSuppBillPayment.RowHeadersWidth = 25;
            this.dgvSuppBillPayment.Size = new System.Drawing.Size(846, 199);
            this.dgvSuppBillPayment.TabIndex = 14;
            this.dgvSuppBillPayment.TabStop = false;
            this.dgvSuppBillPayment.CellContentClick += new DataGridViewCellEventHandler(this.dgvSuppBillPayment_CellContentClick);
            this.dgvSuppBillPayment.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvSuppBillPayment_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Type";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Date";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Supplier Code";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Supplier Name";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 175;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "BCType";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Bill No./Cheque No.";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Amount";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Remark";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 50F;
            this.Column7.HeaderText = "Delete";
            this.Column7.Image = Resources.delete_dgv_icon;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = DataGridViewTriState.True;
            this.Column7.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column7.Width = 55;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.panel1.Location = new System.Drawing.Point(8, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 2);
            this.panel1.TabIndex = 91;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(779, 148);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 24);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "ADD";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(147, 148);
            this.txtRemark.MaxLength = 80;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(625, 23);
            this.txtRemark.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(84, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 17);
            this.label2.TabIndex = 308;
            this.label2.Text = "Remark";
            // 
            // cmbBCType
            // 
            this.cmbBCType.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBCType.FormattingEnabled = true;
            this.cmbBCType.Items.AddRange(new object[] {
            "Bill No.",
            "Cheque No."});
            this.cmbBCType.Location = new System.Drawing.Point(33, 121);
            this.cmbBCType.Name = "cmbBCType";
            this.cmbBCType.Size = new System.Drawing.Size(108, 25);
            this.cmbBCType.TabIndex = 9;
            this.cmbBCType.Text = "Bill No.";
            this.cmbBCType.KeyDown += new KeyEventHandler(this.cmbBCType_KeyDown);
            this.cmbBCType.KeyPress += new KeyPressEventHandler(this.cmbBCType_KeyPress);
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvSupplierList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSupplierList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSupplierList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSupplierList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvSupplierList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSupplierList.ColumnHeadersHeight = 30;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dgvSupplierList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSupplierList.EnableHeadersVisualStyles = false;
            this.dgvSupplierList.Location = new System.Drawing.Point(8, 393);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgvSupplierList.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSupplierList.RowHeadersWidth = 20;
            this.dgvSupplierList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgvSupplierList.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSupplierList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Size = new System.Drawing.Size(331, 5);
            this.dgvSupplierList.TabIndex = 309;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 50F;
            this.dataGridViewImageColumn1.HeaderText = "Delete";
            this.dataGridViewImageColumn1.Image = Resources.delete_dgv_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 55;
            // 
            // pbEntryHelp
            // 
            this.pbEntryHelp.Image = Resources.help;
            this.pbEntryHelp.Location = new System.Drawing.Point(583, 33);
            this.pbEntryHelp.Name = "pbEntryHelp";
            this.pbEntryHelp.Size = new System.Drawing.Size(22, 22);
            this.pbEntryHelp.TabIndex = 306;
            this.pbEntryHelp.TabStop = false;
            this.pbEntryHelp.Click += new EventHandler(this.pbEntryHelp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDelete.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = Resources.delete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(710, 379);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 43);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(782, 379);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 43);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnReset.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = Resources.refresh;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReset.Location = new System.Drawing.Point(638, 379);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(73, 43);
            this.btnReset.TabIndex = 16;
            this.btnReset.Text = "Reset";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(566, 379);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 43);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // SupplierInvoicePaymentEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(863, 430);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.cmbBCType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.pbEntryHelp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvSuppBillPayment);
            this.Controls.Add(this.txtBillChequeNo);
            this.Controls.Add(this.rbtnModify);
            this.Controls.Add(this.rbtnNew);
            this.Controls.Add(this.txtEntryNo);
            this.Controls.Add(this.dateEntry);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtInvPmtAmount);
            this.Controls.Add(this.txtSName);
            this.Controls.Add(this.txtSCode);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SupplierInvoicePaymentEntry";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Supplier Invoice/Payment Entry";
            this.Load += new EventHandler(this.SupplierInvoicePaymentEntry_Load);
            this.KeyDown += new KeyEventHandler(this.SupplierInvoicePaymentEntry_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppBillPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEntryHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private ComboBox cmbPOS;
        private Label label28;
        private Label label27;
        private TextBox txtInvPmtAmount;
        private TextBox txtSName;
        /// <summary>
        /// Public, so code outside this form can read or set the supplier code.
        /// </summary>
        public TextBox txtSCode;
        private Label label12;
        private Label label14;
        private Label label15;
        private Label label1;
        /// <summary>
        /// Created in InitializeComponent as a POS.Class.DatePicker; its CustomFormat also formats
        /// the grid's date column.
        /// </summary>
        private DateTimePicker dateEntry;
        private Label label16;
        private TextBox txtEntryNo;
        private RadioButton rbtnNew;
        private RadioButton rbtnModify;
        private TextBox txtBillChequeNo;
        private DataGridView dgvSuppBillPayment;
        private Panel panel1;
        private Button btnAdd;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private Button btnDelete;
        private Button btnClose;
        private Button btnReset;
        private Button btnSave;
        private PictureBox pbEntryHelp;
        private TextBox txtRemark;
        private Label label2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewImageColumn Column7;
        private ComboBox cmbBCType;
        private DataGridView dgvSupplierList;
        /// <summary>
        /// Public, like txtSCode, so code outside this form can reach the type combo.
        /// </summary>
        public ComboBox cmbType;
    }

}
