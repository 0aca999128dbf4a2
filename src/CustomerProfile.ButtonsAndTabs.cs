/*
 * Handles the buttons, keys and tab switches of the customer profile form. It deletes a customer
 * row, clears the entry fields, filters typed characters and opens lookup and report forms. On a
 * tab change it loads per-group discounts, group or category credit limits, bill rows and payment
 * totals for the code in cmbCustCode. Every handler shares the form's con, cmd, da, ds and dt
 * fields, so each query replaces the previous adapter, data set or table. Readers run between an
 * explicit con.Open and con.Close, while adapter fills either rely on Fill opening and closing a
 * closed connection or sit inside the same pair. After a delete, New or Blank, the code box is
 * refilled from APOS_TempCustomer by POS code and machine name.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        #region Delete Button Code
        /// <summary>
        /// Deletes the APOS_Customer row whose Cust_Code matches the trimmed combo text, after a
        /// confirmation. It then clears the detail fields and reloads a customer code from
        /// APOS_TempCustomer.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only code stops here with a tooltip on the combo, before any
            // dialog or database call.
            if (string.IsNullOrEmpty(cmbCustCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                // The tooltip stays until a key is pressed in the combo, because
                // cmbCustCode_KeyPress hides it.
                tooltip.Show("Please Select or Enter Customer Code", cmbCustCode);
                cmbCustCode.Focus();
                return;


            }
            try
            {
                // Only OK goes on; Cancel or closing the box leaves the row and the fields
                // untouched.
                DialogResult dr = MessageBox.Show("Do you want to Delete ?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                if (dr == DialogResult.OK)
                {
                    string query1 = "delete from APOS_Customer where Cust_Code=@Cust_Code";
                    // The code is passed as a parameter, so its text never becomes part of the
                    // SQL. A code with no matching row deletes nothing and raises no error.
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    // The connection is opened by hand because ExecuteNonQuery needs an open
                    // connection. The finally block closes it again if the command throws.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Clears the main detail fields. cmbCustSource, cmbMemType, txtTIN, txtValue
                    // and txtPoint keep their values, unlike in btnNew_Click and
                    // toolStripButton3_Click.
                    txtCName.Text = "";
                    txtAddress.Text = "";
                    cmbLocality.Text = "";
                    cmbCity.Text = "";
                    cmbState.Text = "";
                    txtSCode.Text = "";
                    cmbCountry.Text = "";
                    txtPhoneNo.Text = "";
                    txtMobileNo.Text = "";
                    txtEmailId.Text = "";
                    txtIdentifier.Text = "";
                    txtSpouseName.Text = "";                    
                    cmbCCRating.Text = "";
                    cmbCategory.Text = "";
                    txtCCredit.Text = "";
                    cmbRCard.Text = "";
                    rtxtCustLike.Text = "";
                    rtxtCustDislike.Text = "";

                    // The status combo goes back to its prompt text rather than to an empty
                    // string.
                    cmbMS.Text = "--Select Status--";


                    // All five pickers are set from today's short date string, so each shows the
                    // current date.
                    dateTimePicker1.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker2.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker3.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker4.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker5.Text = DateTime.Now.ToShortDateString();

                    // Takes the first Customer_Code stored for this POS and this machine. With no
                    // row, the combo keeps the code that was just deleted.
                    String query2 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                    da = new SqlDataAdapter(query2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    // A null mname is sent as an empty string, because a null parameter value
                    // would leave the parameter unsupplied.
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname ?? "");
                    ds = new DataSet();
                    // con is closed at this point, so Fill opens it for the query and closes it
                    // again.
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                    }
                 }
            }
            catch (SqlException exs)
            {
                exs.ToString();

                // SQL errors and other errors show the same title; only the message text tells
                // them apart.
                MessageBox.Show(exs.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();

                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, so a failure between Open and Close still leaves the shared
                // connection closed for the next handler.
                con.Close();

            }

        }
        #endregion

        #region Special Characters
        /// <summary>
        /// Hides the code tooltip and then decides whether the typed key is kept.
        /// </summary>
        private void cmbCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            // While the form field no equals 1, every key typed into the code combo is swallowed,
            // so the code can only be set by code or through the lookup. Any other value lets keys
            // through.
            if (no == 1)
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
            
        }
        #endregion

        #region Browse Customer Code Button Code
        /// <summary>
        /// Opens the ListofUser lookup and hands it the label "Customer Profile" and the
        /// cmbCustCode combo through a delPassData delegate bound to its TXTData method, before
        /// showing it.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            tooltip.Hide(txtCName);
            str = "Customer Profile";
            ListofUser f = new ListofUser(this);
            delPassData del = new delPassData(f.TXTData);
            del(str, cmbCustCode);
            // Setting Owner keeps the lookup above this form and minimizes it together with it.
            // Show is modeless, so this handler returns at once.
            f.Owner = this;
            f.Show();
        }
        #endregion

        #region Close Button Code
        /// <summary>
        /// Both close paths ask for confirmation, and only OK closes the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Gives the toolbar button the same confirmation as btnClose_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion

        #region New Button Code
        /// <summary>
        /// Clears the fields for a new entry, including the source, membership, TIN, value and
        /// point fields. It leaves the likes, dislikes, photo and date pickers as they are, then
        /// fills cmbCustCode from APOS_TempCustomer.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {

            cmbCustCode.Text = "";
            cmbCustSource.Text = "";
            txtCName.Text = "";
            txtAddress.Text = "";
            cmbLocality.Text = "";
            cmbCity.Text = "";
            cmbState.Text = "";
            txtSCode.Text = "";
            cmbCountry.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtEmailId.Text = "";
            txtIdentifier.Text = "";
            txtSpouseName.Text = "";            
            cmbCCRating.Text = "";
            cmbCategory.Text = "";
            txtCCredit.Text = "";
            cmbMemType.Text = "";
            txtTIN.Text = "";
            txtValue.Text = "";
            txtPoint.Text = "";            
            cmbRCard.Text = "";
            cmbMS.Text = "--Select Status--";
            // Same lookup as in the delete. The first row for this POS and machine supplies the
            // code; with no row the combo stays empty from the clear above.
            String query2 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
            da = new SqlDataAdapter(query2, con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname ?? "");
            ds = new DataSet();
            da.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                cmbCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
            }
        }
        #endregion

        #region Email Id KeyPress
        /// <summary>
        /// Only hides the e-mail tooltip; every character is accepted.
        /// </summary>
        private void txtEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtEmailId);
        }
        #endregion

        #region Phone No Code
        /// <summary>
        /// Allows digits and control keys such as Backspace; any other character is marked handled
        /// and not inserted. For example, '5' passes, while '-' or a space is dropped.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
           

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) )
            {
                e.Handled = true;
            }

        }
        #endregion

        #region Mobile No Code
        /// <summary>
        /// Applies the same digit-only rule as the phone box, with the two checks in the other
        /// order.
        /// </summary>
        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
          

            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Selected Index Changed
        /// <summary>
        /// Fills the tab just selected from the database, using the current customer code, POS
        /// code, firm and session. Only tabPage3, tabPage9, tabPage6 and tabPage7 have blocks;
        /// selecting any other tab does nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Discount tab: column 0 of dataGridView2 holds a group code, and column 1
                // receives the customer's discount for that group.
                if (tabControl1.SelectedTab == tabPage3)
                {
                    //************ Discount ***************

                    con.Open();                   
                    // An existence check for any discount row of this customer, POS and firm
                    // decides between a lookup per grid row and simply blanking column 1.
                    String query1 = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm",firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // HasRows is read before Close, because closing the connection also ends the
                    // reader.
                    bool bol = dr.HasRows;
                    con.Close();

                    if (bol)
                    {
                        // Runs one query per grid row. A group with no discount row gets an empty
                        // cell, so values shown for an earlier customer are replaced.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {

                            string query2 = "select Discount from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[0].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            // Fill with a table name stores the result under that name, so
                            // Tables[0] and Tables["APOS_Customer_Disc"] are the same table here.
                            da.Fill(ds, "APOS_Customer_Disc");
                            con.Close();

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow drow = ds.Tables["APOS_Customer_Disc"].Rows[0];
                                // If a group has several discount rows, only the first one
                                // returned is shown.
                                discount = drow["Discount"].ToString();
                                dataGridView2.Rows[i].Cells[1].Value = discount;
                            }
                            else
                            {
                                dataGridView2.Rows[i].Cells[1].Value = "";
                            }
                        }
                    }
                    else
                    {
                        // With no discount rows at all, every column-1 cell is blanked.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[1].Value = "";

                        }
                    }
                }

                // Credit tab: dataGridView5 lists groups or item categories in column 0 and the
                // customer's credit limit for each in column 1. rbtnGrp and rbtnCat show which
                // kind of limit is stored.
                if (tabControl1.SelectedTab == tabPage9)
                {
                    // Each distinct POS code found in APOS_SaleInfo is added as an item of
                    // checkedListBox1.
                    string query3 = "select distinct POS_Code from APOS_SaleInfo";
                    da = new SqlDataAdapter(query3, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            checkedListBox1.Items.Add(dt.Rows[i]["POS_Code"].ToString());
                            

                        }
                    }
                    // When groups are already selected, the grid is bound to the group codes
                    // before the stored credit type is known. The blocks below may rebind it.
                    if (rbtnGrp.Checked)
                    {
                        string query4 = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query4, con);
                        dt = new DataTable();
                        da.Fill(dt);


                        // With AutoGenerateColumns off, only the designer's columns show, and
                        // DataPropertyName ties column 0 to the GroupCode field.
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                       
                    }

                    con.Open();
                    bool bol = false;
                    // This check covers every POS. The bol set here is reused by the later checks
                    // and decides the fallback at the end of the tab block.
                    String query4a = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(query4a, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    SqlDataReader dr = cmd.ExecuteReader();
                    bol = dr.HasRows;
                    con.Close();

                    if (bol)
                    {
                        // The Type of the first credit row chooses the mode. "Group" or any
                        // unknown value checks rbtnGrp, and "Category" checks rbtnCat.
                        string query5 = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query5, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow drow = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credittype = drow["Type"].ToString();
                            if (credittype == "Group")
                            {
                                rbtnGrp.Checked = true;
                            }
                            else if (credittype == "Category")
                            {
                                rbtnCat.Checked = true;
                            }
                            else
                            {
                                rbtnGrp.Checked = true;
                            }
                            // Group mode rebinds the grid to group codes with the header Group. It
                            // then fills each row's limit from credit rows of Type 'Group' whose
                            // Description equals that group code.
                            if (rbtnGrp.Checked)
                            {
                                string query6 = "select distinct GroupCode from APOS_Group_Master";
                                da = new SqlDataAdapter(query6, con);
                                dt = new DataTable();
                                da.Fill(dt);


                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Group";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();

                                // Repeats the customer check across all POS codes. The outer check
                                // has already passed, so bol stays true here unless the rows were
                                // removed between the two queries.
                                con.Open();
                                String query7 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(query7, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                SqlDataReader dr1 = cmd.ExecuteReader();
                                bol = dr1.HasRows;
                                con.Close();

                                if (bol)
                                {
                                    // For each group, the first Credit_Limit row returned is
                                    // shown; a group without one gets an empty cell.
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {

                                        string query4g = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group'";
                                        da = new SqlDataAdapter(query4g, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();

                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow drow1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            credit = drow1["Credit_Limit"].ToString();
                                            dataGridView5.Rows[i].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[i].Cells[1].Value = "";
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        dataGridView5.Rows[i].Cells[1].Value = "";

                                    }
                                }

                            }
                            
                            // Category mode follows the same pattern, using item descriptions from
                            // APOS_Item_Category_Master and credit rows of Type 'Category'.
                            if (rbtnCat.Checked)
                            {
                                string query8 = "select distinct Item_Description from APOS_Item_Category_Master";
                                da = new SqlDataAdapter(query8, con);
                                dt = new DataTable();
                                da.Fill(dt);


                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Category";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();

                                con.Open();
                                // Unlike the group check, this one also filters by POS_Code. If
                                // the customer has credit rows only under another POS, bol turns
                                // false here and the limits are blanked. The fallback below then
                                // switches back to the group list.
                                String query9 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                                cmd = new SqlCommand(query9, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                SqlDataReader dr1 = cmd.ExecuteReader();
                                bol = dr1.HasRows;
                                con.Close();

                                if (bol)
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {

                                        string query4cc = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category'";
                                        da = new SqlDataAdapter(query4cc, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();

                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow drow1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            credit = drow1["Credit_Limit"].ToString();
                                            dataGridView5.Rows[i].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[i].Cells[1].Value = "";
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        dataGridView5.Rows[i].Cells[1].Value = "";

                                    }
                                }
                            }

                        }
                    }
                    // Fallback when bol is false: group mode is forced and the grid is rebound to
                    // the group codes, with column 0 named GroupCode. For example, a customer with
                    // no APOS_Customer_Credit rows leaves bol false from the first check and lands
                    // here.
                    if (!bol)
                    {
                        rbtnGrp.Checked = true;
                        string query10 = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query10, con);
                        dt = new DataTable();
                        da.Fill(dt);


                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }

                }


                //*****************Customer Balance******************
                if (tabControl1.SelectedTab == tabPage6)
                {
                    // Balance tab: the bill grid is filled only when the customer exists under the
                    // selected POS code; otherwise the grid is unbound.
                    con.Open();
                    bool bol = false;
                    String query11 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                    cmd = new SqlCommand(query11, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    SqlDataReader dr = null; dr = cmd.ExecuteReader();
                    bol = dr.HasRows;
                    con.Close();

                    if (bol)
                    {
                        // Bill numbers come from APOS_CustBill, limited to this session and firm.
                        // A null session is sent as an empty string.
                        string query12 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(query12, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();

                        // Each bill's printed row is added to one table, so the grid lists every
                        // bill of the customer, not only the last one walked.
                        DataTable bills = new DataTable();
                        // con is closed after the check above, so each Fill here opens and closes
                        // the connection by itself. For example, two bill numbers with one print
                        // row each give two rows in bills.
                        foreach (DataRow row in dt.AsEnumerable())
                        {
                            string query13 = "select Bill_No,Date,Amount,Remark from APOS_BillPrint where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(query13, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", row["Bill_No"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.Fill(bills);
                            // Columns map by DataPropertyName, so the grid order (Date, Bill_No,
                            // Amount, Remark) can differ from the query's column order. Each pass
                            // rebinds the same table, which is now one bill longer.
                            dataGridView4.AutoGenerateColumns = false;
                            dataGridView4.Columns[0].Name = "Date";
                            dataGridView4.Columns[0].DataPropertyName = "Date";
                            dataGridView4.Columns[1].Name = "Bill_No";
                            dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                            dataGridView4.Columns[2].Name = "Amount";
                            dataGridView4.Columns[2].DataPropertyName = "Amount";
                            dataGridView4.Columns[3].Name = "Remark";
                            dataGridView4.Columns[3].DataPropertyName = "Remark";                            
                            dataGridView4.DataSource = bills;
                            dataGridView4.ClearSelection();


                        }
                    }
                    else
                    {
                        // When the customer is not found under this POS, the grid is cleared by
                        // unbinding it.
                        dataGridView4.DataSource = null;
                    }
                }

                //*******************Credit Status***********************
                if (tabControl1.SelectedTab == tabPage7)
                {
                    // Credit status tab: the four total labels start at 0.00, so a customer
                    // without bills shows zeros rather than the previous customer's figures.
                    label6.Text = "0.00";
                    label44.Text = "0.00";
                    label45.Text = "0.00";
                    label48.Text = "0.00";

                    con.Open();
                    // Uses the same existence check as the balance tab. Both the totals and the
                    // bill list depend on it.
                    bool bol = false;
                    String query14 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                    cmd = new SqlCommand(query14, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    SqlDataReader dr = null; dr = cmd.ExecuteReader();
                    bol = dr.HasRows;
                    con.Close();

                    if (bol)
                    {
                        string cash, credit, creditcash, chequ, transfer, paid, crdCash, custCrd, channo, tran;
                        double total = 0;
                        double custCredit = 0;
                        #region Old Code
                        con.Open();
                        String query6 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                        cmd = new SqlCommand(query6, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        SqlDataReader dr1 = cmd.ExecuteReader();
                        bool reader;

                        if (dr1 != null) reader = dr1.HasRows;
                        else reader = false;
                        con.Close();

                        if (!bol)
                        {
                            label6.Text = "";
                            label44.Text = "";
                        }
                        if (bol)
                        {

                            String query7 = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(query7, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Customer");
                            con.Close();

                            // The earlier check makes sure a customer row exists for this code and
                            // POS, so Rows[0] is present. label40 shows that row's Cust_Credit.
                            DataRow drow = ds.Tables["APOS_Customer"].Rows[0];
                            label40.Text = drow["Cust_Credit"].ToString();


                            String query11 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(query11, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);


                            // Each bill adds its payments to two running sums. total counts cash,
                            // card, cheque and transfer, while custCredit counts only the amount
                            // put on customer credit.
                            foreach (DataRow row in dt.AsEnumerable())
                            {

                              String query11a = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(query11a, con);
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", row["Bill_No"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_BillPrint");
                                con.Close();

                                // A bill number without a print row adds nothing to either sum.
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    DataRow drow1 = ds.Tables["APOS_BillPrint"].Rows[0];
                                    // A NULL column reads as DBNull, whose ToString is empty. The
                                    // checks below turn each empty value into "0" before
                                    // conversion.
                                    cash = drow1["Cash"].ToString();
                                    credit = drow1["Credit_Card"].ToString();
                                    creditcash = drow1["Cust_Credit"].ToString();
                                    chequ = drow1["Cheque"].ToString();
                                    transfer = drow1["Transfer_Amt"].ToString();

                                    if (cash == "")
                                        paid = "0";
                                    else
                                        paid = cash;
                                    if (credit == "")
                                        crdCash = "0";
                                    else
                                        crdCash = credit;
                                    if (creditcash == "")
                                        custCrd = "0";
                                    else
                                        custCrd = creditcash;
                                    if (chequ == "")
                                        channo = "0";
                                    else
                                        channo = chequ;
                                    if (transfer == "")
                                        tran = "0";
                                    else
                                        tran = transfer;


                                    total = total + Convert.ToDouble(paid) + Convert.ToDouble(crdCash) + Convert.ToDouble(channo) + Convert.ToDouble(tran);
                                    custCredit = custCredit + Convert.ToDouble(custCrd);
                                }
                                String query15 = "select top(1) Date from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date desc";
                                da = new SqlDataAdapter(query15, con);
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", row["Bill_No"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_BillPrint");
                                con.Close();
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                    query15 = ds.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                            }
                            // Sums are shown with two decimals, so 150 becomes 150.00. On this
                            // path label45 and label48 are always set to 0.00.
                            label6.Text = total.ToString("0.00");
                            label44.Text = custCredit.ToString("0.00");
                            label45.Text = "0.00";
                            label48.Text = "0.00";
                        }
                        else
                        {
                            listBill.Text = "";
                            label6.Text = " ";
                            label44.Text = " ";
                            label45.Text = " ";
                            label48.Text = " ";
                        }

                        #endregion

                        {
                            // Binds the bill list to the same bill numbers, with Bill_No as both
                            // the shown text and the value. With no bills, the list is unbound.
                            String query16 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(query16, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_CustBill");
                            con.Close();

                            if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                            {
                                listBill.DataSource = ds.Tables[0];
                                listBill.ValueMember = "Bill_No";
                                listBill.DisplayMember = "Bill_No";
                            }
                            else
                            {
                                listBill.DataSource = null;
                            }
                        }
                    }
                    else
                    {
                        // When the customer is not found under this POS, the bill list is emptied
                        // and the labels keep their 0.00 reset.
                        listBill.DataSource = null;
                    }
                }
            }
            catch (SqlException exs)
            {
                // Errors in any tab load are caught here without a message, so the tab keeps
                // whatever was filled before the failure.
                exs.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();

            }

        }
        #endregion

        #region DataGridView2 Values Event Handler Code
        /// <summary>
        /// The grid reuses one editing control across cells, so the filter is always detached first
        /// and attached again only for column 1. Without the removal, handlers would pile up with
        /// each edit and also filter other columns.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dataGridView2.CurrentCell.ColumnIndex == 1)   //Desired Column
            {
                // Only a TextBox editor gets the filter; other editor types get no handler.
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }


        /// <summary>
        /// Accepts digits, control keys and '.', so a discount such as 12.5 can be typed; every
        /// other key is swallowed.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            
        }
        #endregion

        #region Blank Click
        /// <summary>
        /// Blank first reloads the code from APOS_TempCustomer for this POS and machine, then
        /// clears every detail field, the photo and the dates. Unlike btnNew_Click, the lookup runs
        /// before the clearing and cmbCustCode itself is never cleared, so with no temp row the
        /// previous code stays.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            try
            {

                String query2 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(query2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                }
                // The list below covers the second-tab fields too (vehicle, company, profession,
                // PAN, remarks), which the delete handler leaves filled.
                txtCName.Text = "";
                txtAddress.Text = "";
                cmbLocality.Text = "";
                cmbCity.Text = "";
                cmbState.Text = "";
                txtSCode.Text = "";
                cmbCountry.Text = "";
                txtPhoneNo.Text = "";
                txtMobileNo.Text = "";
                txtEmailId.Text = "";
                txtIdentifier.Text = "";
                txtSpouseName.Text = "";                
                cmbCCRating.Text = "";
                cmbCategory.Text = "";
                txtCCredit.Text = "";
                cmbRCard.Text = "";
                rtxtCustLike.Text = "";
                rtxtCustDislike.Text = "";
                cmbVType.Text = "";
                txtVNo.Text = "";
                txtCompany.Text = "";
                txtDesignation.Text = "";
                txtProfession.Text = "";
                txtEducation.Text = "";
                txtLifeStyle.Text = "";
                txtPersonality.Text = "";
                txtPANNo.Text = "";
                txtTIN.Text = "";
                txtRemarks.Text = "";
                cmbMemType.Text = "";
                txtValue.Text = "";
                txtPoint.Text = "";                
                cmbMS.Text = "--Select Status--";
                // Clears the customer photo box.
                pictureBox6.Image = null;


                // Today and Now give the same short date string, so this matches the reset in the
                // delete handler.
                dateTimePicker1.Text = DateTime.Today.ToShortDateString();
                dateTimePicker2.Text = DateTime.Today.ToShortDateString();
                dateTimePicker3.Text = DateTime.Today.ToShortDateString();
                dateTimePicker4.Text = DateTime.Today.ToShortDateString();
                dateTimePicker5.Text = DateTime.Today.ToShortDateString();

            }
            catch (SqlException Sqxp)
            {
                Sqxp.ToString();
                // Both error kinds show only a fixed code, and the finally block closes the shared
                // connection either way.
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Exp)
            {
                Exp.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { 
                con.Close();
            }

        }
        #endregion

        #region Locality Master
        /// <summary>
        /// Each click opens a new LocalityMaster without an owner, so several copies can be open at
        /// once.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            LocalityMaster l = new LocalityMaster();
            l.Show();

        }
        #endregion

        #region Geography Master
        /// <summary>
        /// Does the same for GeographyMaster.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GeographyMaster g = new GeographyMaster();
            g.Show();
        }
        #endregion

        #region To Open File Load
        private void btnImage_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Each click creates and shows a new CustSummForm modelessly.
        /// </summary>
        private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustSummForm form = new CustSummForm();
            form.Show();
        }

        /// <summary>
        /// Each click creates and shows a new CustDetail modelessly.
        /// </summary>
        private void detailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustDetail form = new CustDetail();
            form.Show();
        }
        #region Keyboard
        /// <summary>
        /// Form-level keys: Enter moves focus, F1 opens the code lookup, F2 and F3 clear both
        /// search boxes and focus the mobile or card box, and Escape asks to close.
        /// </summary>
        private void Customer_Profile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter from reaching the focused control as a
                // KeyPress. SelectNextControl then moves forward through tab stops, including
                // nested controls, and wraps past the last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                
            }
            if (e.KeyCode == Keys.F1)
            {
                // Repeats pictureBox5_Click, so F1 and the browse picture open the same lookup.
                tooltip.Hide(cmbCustCode);
                tooltip.Hide(txtCName);
                str = "Customer Profile";
                ListofUser f = new ListofUser(this);
                delPassData del = new delPassData(f.TXTData);
                del(str, cmbCustCode);
                f.Owner = this;
                f.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                // Both boxes are cleared before focus moves, so neither keeps an earlier entry.
                txtSMob.Text = "";
                txtSCard.Text = "";
                txtSMob.Focus();

            }
            if (e.KeyCode == Keys.F3)
            {
                txtSMob.Text = "";
                txtSCard.Text = "";
                txtSCard.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                // Returns after Escape whether or not the form was closed.
                return;
            }

        }
        #endregion

        /// <summary>
        /// Hides the name tooltip and then filters the typed character according to ochar.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCName);
            // When ochar is the string "True", digits and '.' are allowed as well, so "Block 2."
            // goes through. With any other value only letters, whitespace and control keys pass,
            // so '2' or '.' is dropped.
            if (ochar == "True")
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
                else
                    return;
            }
            else
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Passes a fixed absolute path to Help.ShowHelp, so the help document opens only if it
        /// exists at that location on the machine.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, "C:\\Program Files\\Sample Vendor\\RETAIL PLUS\\English Help\\Create Customer English.docx");
        }

    }
}
