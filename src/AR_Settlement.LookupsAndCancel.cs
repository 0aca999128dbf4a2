/*
 * Handles lookups and cancellation on a settlement form with two tabs: customer receipts, stored
 * as Type 'AR' rows in APOS_AR_CustSettlement, and supplier payments, stored as Type 'AS' rows.
 * GETCRECEIPT resets the customer tab, fills its combos from master tables, settles the working
 * location in defloc and proposes a receipt number. Typing a customer or supplier code recomputes
 * DR/CR totals into labels and then refills that party's invoice list. Picking an invoice
 * recomputes totals for that one invoice. btnDELETE_Click marks the selected receipt or payment as
 * Cancelled in the settlement, day book and bank balance tables. Every query shares the form's con
 * connection and the da, ds, dt and cmd fields, and each querying method closes con in a finally
 * block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;

namespace POS
{
    public partial class AR_Settlement : Form
    {
        private void GETCRECEIPT()
        {
            // Focus moves to the code box first; every input is then cleared and the total labels
            // reset to "0.00", except cmbCRBANK, which is set to "NONE" instead of blank.
            txtCCode.Focus();
            txtCCode.Text = "";
            txtCName.Text = "";
            cmbINVOICE.Text = "";
            txtCRAmt.Text = "";
            txtSRA.Text = "";
            cmbSMode.Text = "";
            txtChequeNo.Text = "";
            cmbBName.Text = "";
            txtTAmount.Text = "";
            cmbTBName.Text = "";
            cmbCRBANK.Text = "NONE";
            txtCash.Text = "";
            txtCCard.Text = "";
            txtCheque.Text = "";
            label23.Text = "0.00"; label24.Text = "0.00"; label25.Text = "0.00";
            label49.Text = "0.00";
            label51.Text = "0.00";
            label58.Text = "0.00";
            // The per-mode amount boxes start disabled, together with an unchecked chkMSMODE.
            chkMSMODE.Checked = false;
            txtCash.Enabled = false;
            txtCCard.Enabled = false;
            txtCheque.Enabled = false;
            txtCLLCard.Enabled = false;
            txtCMemCredit.Enabled = false;
            txtTAmount.Enabled = false;
            try
            {
                // The first settlement mode is preselected. If the table is empty, the combo keeps
                // whatever DataSource it already had.
                string sql = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables[0];
                    cmbSMode.ValueMember = "Description";
                    cmbSMode.SelectedIndex = 0;
                }

                // Only the first row with Default_Set 'True' is used. If there is none, assignloc
                // keeps its earlier value.
                string l = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(l, con);
                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                DataRow drl; con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    drl = ds.Tables["APOS_DefaultLocation"].Rows[0];
                    assignloc = drl["Location"].ToString();
                }
                // A location assigned to the chosen POS takes priority over the default. There is
                // no explicit Open here because SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again. With no assignment row, defloc falls back to
                // assignloc.
                string location = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(location, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                { defloc = ds.Tables[0].Rows[0]["Location"].ToString(); }
                else { defloc = assignloc; }

                // Banks are fetched into a fresh table for cmbBName. On empty results the combo
                // keeps its old list; SelectedIndex -1 leaves no bank chosen.
                string sqlb = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sqlb, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbBName.DataSource = ds.Tables[0];
                    cmbBName.DisplayMember = "Bank_Name";
                    cmbBName.SelectedIndex = -1;
                }
                // The same query runs again so that cmbTBName gets its own table. Two controls
                // bound to one table on a form share a BindingContext position, so choosing a bank
                // in one would move the other.
                string sqlb1 = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sqlb1, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds);
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbTBName.DataSource = ds.Tables[0];
                    cmbTBName.DisplayMember = "Bank_Name";
                    cmbTBName.SelectedIndex = -1;
                }
                // These filters match the existence check in btnDELETE_Click, so any number listed
                // here passes that check. There is no Status filter, so cancelled receipts are
                // listed as well.
                string sql1 = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_AR_CustSettlement");
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbReceipt.DataSource = ds.Tables[0];
                    cmbReceipt.DisplayMember = "AR_ReceiptNo";
                    cmbReceipt.SelectedIndex = -1;
                }
                // Ref_Auto decides whether a receipt number is proposed; only the value 1 does so.
                // A non-numeric Ref_Auto makes Convert.ToInt32 throw, and the general catch
                // handles it. With no row, no becomes 0 and refno keeps its previous value.
                string sq2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sq2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                    refno = dr["Prefix"].ToString();
                }
                else
                {
                    no = 0;
                }
                if (no == 1)
                {
                    // MAX returns one row even when nothing matches. A NULL result turns into an
                    // empty string through ToString, which triggers the prompt to define a
                    // reference number.
                    string sq3 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(sq3, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader res = cmd.ExecuteReader();
                    if (res.Read())
                    {
                        string n = res[0].ToString();
                        if (n == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            // Example: Prefix "R-" and a maximum of 15 give arreceipt "15" and
                            // cmbReceipt.Text "R-15". The stored value is used as-is; nothing is
                            // added to it here.
                            res.Close();
                            con.Close();
                            arreceipt = n;
                            cmbReceipt.Text = refno + n;
                        }
                    }
                    con.Close();

                }
                else
                {
                    // When numbering is not automatic, the typed receipt text is kept, only
                    // trimmed.
                    cmbReceipt.Text = cmbReceipt.Text.Trim();
                }
            }
            catch (SqlException sqle)
            {
                // The ToString result is discarded, so the user sees only the fixed error text and
                // not the exception details; the other handlers follow the same pattern.
                sqle.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                exc.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs after the returns in both catch blocks too, so con is never left open by
                // this method.
                con.Close();
            }
        }

        /// <summary>
        /// Fires on every change to the code box, including each keystroke and programmatic
        /// clearing. A partial code that matches no rows shows 0.00 in all three labels.
        /// </summary>
        private void txtCCode_TextChanged(object sender, EventArgs e)
        {
            // trAmt and tbAmt are form fields shared with other handlers, so they must be zeroed
            // before summing.
            trAmt = 0; tbAmt = 0;
            txtCCode.Focus();
            try
            {
                string sql1 = "select DR,CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='AR' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getcdr = dr["DR"].ToString();
                    getccr = dr["CR"].ToString();
                    // CR values accumulate into trAmt and DR values into tbAmt. Example: rows (DR
                    // 150, CR 40) and (DR 0, CR 60) give label23 "100.00", label24 "150.00" and
                    // label25 "-50.00".
                    trAmt = trAmt + Convert.ToDouble(getccr);
                    tbAmt = tbAmt + Convert.ToDouble(getcdr);
                }
                label23.Text = trAmt.ToString("0.00");
                label24.Text = tbAmt.ToString("0.00");
                label25.Text = ((trAmt) - (tbAmt)).ToString("0.00");
                // The invoice list is refreshed only after the totals succeed; an exception above
                // skips it.
                CUSTBILL();
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                exc.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void CUSTBILL()
        {
            {
                try
                {
                    // The current text is cleared before rebinding so that a stale receipt number
                    // is not left in the box.
                    cmbINVOICE.Text = "";
                    // In SQL, Status!='Cancelled' also drops rows whose Status is NULL, because
                    // comparisons with NULL are not true.
                    string sql1 = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='AR' and Session=@Session and Status!='Cancelled' and  Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        cmbINVOICE.DataSource = dt;
                        cmbINVOICE.DisplayMember = "AR_ReceiptNo";
                        cmbINVOICE.SelectedIndex = -1;
                    }
                    else
                    { cmbINVOICE.Text = "";cmbINVOICE.DataSource = null; }
                }
                catch (SqlException sqle)
                {
                    // Failures here are silent: no message is shown, and the caller continues as
                    // if the list had loaded.
                    sqle.ToString();
                    return;
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    return;
                }
                finally
                {
                    con.Close();
                }
            }
        }


        private void SUPBILL()
        {
            {
                try
                {
                    // Mirrors CUSTBILL for the supplier tab: it uses txtSCode, Type 'AS', and
                    // lists PInvoiceNo instead of AR_ReceiptNo.
                    cmbSINVOICE.Text = "";
                    string sql1 = "select distinct PInvoiceNo from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='AS' and Session=@Session and Status!='Cancelled' and  Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        cmbSINVOICE.DataSource = dt;
                        cmbSINVOICE.DisplayMember = "PInvoiceNo";
                        cmbSINVOICE.SelectedIndex = -1;
                    }
                    else
                    { cmbSINVOICE.Text = "";cmbSINVOICE.DataSource = null; }
                }
                catch (SqlException sqle)
                {
                    sqle.ToString();
                    return;
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    return;
                }
                finally
                {
                    con.Close();
                }  
            }
        }

        /// <summary>
        /// Supplier-tab counterpart of txtCCode_TextChanged, using the same shared total fields.
        /// </summary>
        private void txtSCode_TextChanged(object sender, EventArgs e)
        {
            trAmt = 0; tbAmt = 0;
            try
            {
                string sql1 = "select DR,CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and Type='AS' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getsdr = dr["DR"].ToString();
                    getscr = dr["CR"].ToString();
                    // The direction is the reverse of the customer side: DR goes to trAmt and CR
                    // to tbAmt. Example: DR 500 and CR 200 give label43 "500.00", label42 "200.00"
                    // and label41 "300.00".
                    trAmt = trAmt + Convert.ToDouble(getsdr);
                    tbAmt = tbAmt + Convert.ToDouble(getscr);
                }
                label43.Text = trAmt.ToString("0.00");
                label42.Text = tbAmt.ToString("0.00");
                label41.Text = ((trAmt) - (tbAmt)).ToString("0.00");
                // SUPBILL runs only when the totals were computed without an exception.
                SUPBILL();
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                exc.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }   
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
        }
        private void txtSRA_Leave(object sender, EventArgs e)
        {
            // A blank or whitespace-only box becomes "0.00". Any other text is left as typed,
            // without checking that it is a number.
            if (string.IsNullOrEmpty(txtSRA.Text.Trim()))
            {
                txtSRA.Text = "0.00";
                return;
            }
        }

        private void txtSRA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A second decimal point is rejected: with "12.5" in the box a '.' is swallowed, with
            // "12" it is accepted.
            if (e.KeyChar == '.')
            {
                if (txtSRA.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }   
        }

        private void txtCRAmt_Leave(object sender, EventArgs e)
        {
            // Same blank-to-"0.00" rule as txtSRA_Leave.
            if (string.IsNullOrEmpty(txtCRAmt.Text.Trim()))
            {
                txtCRAmt.Text = "0.00";
                return;
            }
        }

        private void cmbCRBANK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every typed character means the text can change only by choosing from the
            // list.
            e.Handled = true;
        }

        private void cmbCRBANK_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress event, so it has to be blocked in KeyDown; Backspace is
            // caught by both handlers.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSPBANK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same typing lock as cmbCRBANK.
            e.Handled = true;
        }

        private void cmbSPBANK_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Delete/Backspace block as cmbCRBANK_KeyDown.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Tab 0 works on customer receipts using cmbReceipt and cmbPOS1.
                if (tabControl1.SelectedIndex == 0)
                {
                    con.Open();
                    string s = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(s, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Only HasRows is read. Closing con on the next lines also closes this reader.
                    SqlDataReader sda = cmd.ExecuteReader();
                    bool found = sda != null && sda.HasRows;
                    con.Close();
                    if (found)
                    {
                        // Rows are marked Cancelled rather than removed. Three tables are updated
                        // in turn, each on its own open and close of con.
                        string Sql0 = "update APOS_AR_CustSettlement set Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(Sql0, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Day book rows are matched by Narration equal to the receipt number text.
                        string Sql2 = "update APOS_DayBook_Management set Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(Sql2, con);
                        cmd.Parameters.AddWithValue("@Narration", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Bank balance rows are matched by RPNO equal to the receipt number text.
                        string Sql3 = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                        cmd = new SqlCommand(Sql3, con);
                        cmd.Parameters.AddWithValue("@RPNO", cmbReceipt.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show(@"OPERATION PERFORM SUCCESSFULLY");
                        // Reloads the customer tab. When txtCCode held text, clearing it there
                        // raises txtCCode_TextChanged.
                        GETCRECEIPT();
                    }
                    else
                    {
                        MessageBox.Show(@"RECEIPT REFERENCE NOT FOUND");
                        cmbReceipt.Focus();
                    }
                }
                // This is a separate if rather than an else, but SelectedIndex holds a single
                // value, so at most one branch runs. The supplier branch reads cmbSRECEIPT and
                // cmbPOS and still keys on the AR_ReceiptNo column, with Type 'AS'.
                if (tabControl1.SelectedIndex == 1)
                {
                    con.Open();
                    string s1 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(s1, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sda1 = cmd.ExecuteReader();
                    bool found1 = sda1 != null && sda1.HasRows;
                    con.Close();
                    if (found1)
                    {
                        string Sql0 = "update APOS_AR_CustSettlement set Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(Sql0, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        string Sql2 = "update APOS_DayBook_Management set Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(Sql2, con);
                        cmd.Parameters.AddWithValue("@Narration", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        string Sql3 = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO  and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                        cmd = new SqlCommand(Sql3, con);
                        cmd.Parameters.AddWithValue("@RPNO", cmbSRECEIPT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show(@"OPERATION PERFORM SUCCESSFULLY");
                        // After a successful supplier cancellation, GETSRECEIPT is called.
                        GETSRECEIPT();
                    }
                    else
                    {
                        MessageBox.Show(@"PAYMENT REFERENCE NOT FOUND");
                        cmbSRECEIPT.Focus();
                    }
                }
            }
            catch (SqlException sqle)
            {
                // Unlike the lookup handlers, this shows the exception's own message.
                MessageBox.Show(sqle.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbINVOICE_TextChanged(object sender, EventArgs e)
        {
            // tcnamt is zeroed as well, so an invoice with no credit print row shows "0.00".
            trAmt = 0; tbAmt = 0; tcnamt = 0;
            try
            {
                // DR is summed from rows whose AR_ReceiptNo equals the chosen text.
                string sl = "select DR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and AR_ReceiptNo=@Invoice and Type='AR' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sl, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getcdr = dr["DR"].ToString();
                    tbAmt = tbAmt + Convert.ToDouble(getcdr);
                }
                label49.Text = tbAmt.ToString("0.00");
                // CR is summed from rows whose PInvoiceNo equals the same text, so the two totals
                // match that text against different columns.
                string s2 = "select CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and PInvoiceNo=@Invoice and Type='AR' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(s2, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getccr = dr["CR"].ToString();
                    trAmt = trAmt + Convert.ToDouble(getccr);
                }
                label51.Text = trAmt.ToString("0.00");
                string s3 = "select Amount from APOS_CreditPrint where Cust_Code=@Cust_Code and OInvoice=@Invoice and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // tcnamt is assigned, not added, so only the last returned row counts. Rows of 30
                // then 20 show "20.00", and with no ORDER BY the row order is not fixed.
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    tcnamt = Convert.ToDouble(dr["Amount"].ToString());
                }
                label58.Text = tcnamt.ToString("0.00");
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                exc.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }  
        }

        private void cmbINVOICE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is replaced by its upper-case form using the current culture,
            // so 'a' becomes 'A'. Control keys pass through unchanged.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void cmbSINVOICE_TextChanged(object sender, EventArgs e)
        {
            trAmt = 0; tbAmt = 0;
            try
            {
                // The same query runs twice. The first pass reads only CR into tbAmt for label54,
                // and the second reads only DR into trAmt for label52.
                string sl3 = "select DR,CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and PInvoiceNo=@Invoice and Type='AS' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sl3, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbSINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getscr = dr["CR"].ToString();
                    tbAmt = tbAmt + Convert.ToDouble(getscr);
                }
                label54.Text = tbAmt.ToString("0.00");
                string s4 = "select DR,CR from APOS_AR_CustSettlement where Cust_Code=@Cust_Code and PInvoiceNo=@Invoice and Type='AS' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(s4, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtSCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Invoice", cmbSINVOICE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    getsdr = dr["DR"].ToString();
                    // Example: rows (DR 0, CR 250) and (DR 100, CR 0) give label54 "250.00" and
                    // label52 "100.00".
                    trAmt = trAmt + Convert.ToDouble(getsdr);
                }
                label52.Text = trAmt.ToString("0.00");                
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                exc.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }  
        }

        private void cmbSINVOICE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same upper-casing of typed characters as cmbINVOICE_KeyPress.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created.
            // base.Dispose then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
