/*
 * Event handlers for the customer profile form. Key filters limit name-like fields to letters,
 * whitespace and control keys, and some fields refuse all typed input. Other handlers open help,
 * copy a chosen picture into the Images folder, load a selected bill's items and payment totals,
 * list group or category credit limits for the current customer, and tick or clear every item of a
 * checklist. When the POS code changes, a customer code is either reused from a per-machine
 * reservation or drawn from a shared counter. All handlers share the con, da, dt, ds and cmd
 * fields, and they close con after the statements they open it for.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Opens the Hindi help document at a fixed absolute path through Help.ShowHelp; nothing
        /// checks first that the file exists.
        /// </summary>
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\CONTOSO LABS\RETAIL PLUS\Hindi Help\Create Customer.docx");
        }

        /// <summary>
        /// Setting Handled to true drops the typed character. Control characters such as Backspace,
        /// letters and whitespace pass, so typing "Pune 2" leaves "Pune ". Only typed keys are
        /// checked here, not pasted text.
        /// </summary>
        private void cmbCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letter, whitespace and control-key filter as the city field, so digits and
        /// punctuation typed into the state are dropped.
        /// </summary>
        private void cmbState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Likes text takes only letters, whitespace and control keys, so a comma or hyphen typed
        /// between entries is rejected and entries must be separated by spaces or new lines.
        /// </summary>
        private void rtxtCustLike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Dislikes text takes only letters, whitespace and control keys, with the same filter as
        /// the likes box.
        /// </summary>
        private void rtxtCustDislike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Country combo accepts typed letters, whitespace and control keys only.
        /// </summary>
        private void cmbCountry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Spouse name rejects digits and symbols, so a name such as "O'Neil" cannot be typed with
        /// its apostrophe.
        /// </summary>
        private void txtSpouseName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Designation accepts letters, whitespace and control keys only.
        /// </summary>
        private void txtDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Profession accepts letters, whitespace and control keys only.
        /// </summary>
        private void txtProfession_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lifestyle accepts letters, whitespace and control keys only.
        /// </summary>
        private void txtLifeStyle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Personality accepts letters, whitespace and control keys only.
        /// </summary>
        private void txtPersonality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets the user pick an image, shows it stretched in pictureBox6, and writes a copy under
        /// the Images folder beside the executable. The copy keeps only the file name, so it
        /// replaces any earlier image with the same name.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Filter = "image files|*.jpg;*.png;*.gif;*.icon;.*;";
                DialogResult p = new DialogResult();
                p = file.ShowDialog();
                // Closing the dialog with Abort or Cancel leaves the current picture and the
                // stored names unchanged.
                if (p == DialogResult.Abort)
                {
                    return;
                }
                if (p == DialogResult.Cancel)
                {
                    return;
                }
                // Only the file name, without its directory, is kept for the copy in Images and
                // for imgname.
                string fname = System.IO.Path.GetFileName(file.FileName);
                pictureBox6.Image = System.Drawing.Image.FromFile(file.FileName);
                pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
                MemoryStream ms = new MemoryStream();
                // Saves the loaded image again rather than copying the file bytes. If the Images
                // folder does not exist, Save throws and the catch below shows the message.
                pictureBox6.Image.Save(Application.StartupPath + @"\Images\" + fname);
                // bgImage keeps the full path the user chose, and imgname keeps the bare name used
                // inside Images.
                bgImage = file.FileName;
                imgname = fname;
            }
            catch (Exception exp)
            {
                // Any failure, such as a file that is not a valid image, is shown to the user and
                // the previous state stays as it was.
                MessageBox.Show(exp.Message);
            }
        }       
      
        /// <summary>
        /// Drops every typed character, so the title can only be picked from the combo's list.
        /// </summary>
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Shows the selected bill's lines in dataGridView1. It then sums the bill's payments into
        /// a paid-now total in label45 and a customer-credit total in label48. The bill is
        /// identified by the selected text, the session, the firm and the POS code.
        /// </summary>
        private void listBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Closing first keeps the explicit con.Open below from failing when an earlier
                // handler left the connection open.
                con.Close();
                double tcash=0;
                double tcredit = 0;
                string Scash, Scard, Scredit, Scheque, SconvAmt;
                string ss = "select Item_Code,Item_Description,Rate,Quantity,NetAmount,Date from APOS_Billing where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(ss, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                // A null session is sent as an empty string, so the parameter always carries a
                // value.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                // Binds by index to designer columns, so the grid must already have at least five
                // columns. Date is selected but no column is bound to it.
                dataGridView1.AutoGenerateColumns = false;   
                dataGridView1.Columns[0].Name = "Item_Code";
                dataGridView1.Columns[0].DataPropertyName = "Item_Code";
                dataGridView1.Columns[1].Name = "Item_Description";
                dataGridView1.Columns[1].DataPropertyName = "Item_Description";
                dataGridView1.Columns[2].Name = "Rate";
                dataGridView1.Columns[2].DataPropertyName = "Rate";
                dataGridView1.Columns[3].Name = "Quantity";
                dataGridView1.Columns[3].DataPropertyName = "Quantity";
                dataGridView1.Columns[4].Name = "NetAmount";
                dataGridView1.Columns[4].DataPropertyName = "NetAmount";
                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();
                string sq = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                // Only the first matching print row is read; if there is none, both total labels
                // are blanked.
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_BillPrint"].Rows[0];
                    Scash = dr["Cash"].ToString();          
                    Scard = dr["Credit_Card"].ToString();
                    Scredit = dr["Cust_Credit"].ToString();
                    Scheque = dr["Cheque"].ToString();
                    SconvAmt = dr["Transfer_Amt"].ToString();

                    string cash, card, chequeAmt, vtendAmt, cstamt;
                    if (Scash == "")
                    {
                        cash = "0";
                    }
                    else
                    {
                        cash = Scash;
                    }

                    if (Scard == "")
                    {
                        card = "0";
                    }
                    else
                    {
                        card = Scard;
                    }
                    if (Scredit == "")
                    {
                        cstamt = "0";

                    }
                    else
                    {
                        cstamt = Scredit;
                    }
                    if (Scheque == "")
                    {
                        chequeAmt = "0";
                    }
                    else
                    {
                        chequeAmt = Scheque;
                    }
                    if (SconvAmt == "")
                    {
                        vtendAmt = "0";
                    }
                    else
                    {
                        vtendAmt = SconvAmt;
                    }
                    // Cash, card, cheque and transfer are added together, and customer credit is
                    // kept apart. For example, cash 100, card 50.5, empty cheque and transfer 20
                    // show 170.50; Cust_Credit 30 shows 30.00.
                    tcash = tcash + Convert.ToDouble(cash) + Convert.ToDouble(card) + Convert.ToDouble(chequeAmt) + Convert.ToDouble(vtendAmt);

                    tcredit = tcredit + Convert.ToDouble(cstamt);

                    label45.Text = tcash.ToString("0.00");
                    label48.Text = tcredit.ToString("0.00");
                }
                else
                {
                    label45.Text = "";
                    label48.Text = "";
                }        
            }
            catch (SqlException sqlEx)
            {
                // Errors are not reported; the ToString result is discarded, and the grid and
                // labels keep whatever was set before the failure.
                sqlEx.ToString();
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

        /// <summary>
        /// Marks the Delete key as handled for the customer code combo. Delete raises KeyDown but
        /// not KeyPress, so it has to be caught here.
        /// </summary>
        private void cmbCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The title combo's KeyPress filter never sees Delete, so this KeyDown handler is what
        /// marks it as handled.
        /// </summary>
        private void cmbTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// CheckedChanged fires on both the radio button being checked and the one being unchecked,
        /// so the work runs only when this one becomes checked. It lists every group and places
        /// this customer's group credit limit for the current POS beside each one.
        /// </summary>
        private void rbtnGrp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGrp.Checked)
            {
                string sb = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(sb, con);
                dt = new DataTable();
                // Fill opens and closes the closed connection on its own, so no explicit Open is
                // needed here.
                da.Fill(dt);           
                dataGridView5.AutoGenerateColumns = false; 
                dataGridView5.Columns[0].HeaderText = "Group";
                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "GroupCode";               
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();

                // First checks whether the customer has any credit row at this POS. Without one,
                // every limit cell is blanked and the per-group queries are skipped.
                con.Open();
                string qs = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";             
                cmd = new SqlCommand(qs, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());               
                SqlDataReader dr = cmd.ExecuteReader();
                bool bol;
                // HasRows is read before Close because closing the connection also ends the
                // reader.
                bol = dr != null && dr.HasRows;
                con.Close();
                if (bol == true)
                {
                    // Runs one query per grid row, so N groups cost N round trips. Column 0 holds
                    // the group code and is matched against Description.
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        // Type='Group' separates group limits from category limits kept in the
                        // same table under the same customer and POS.
                        string start = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(start, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            // The credit field ends up holding the last limit found in the loop,
                            // not a total.
                            credit = dr1["Credit_Limit"].ToString();
                            dataGridView5.Rows[i].Cells[1].Value = credit;                      

                        }
                        else
                        {
                            // A group with no limit row gets an empty cell rather than zero.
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

        /// <summary>
        /// Category version of the group handler. It lists distinct item descriptions from the
        /// category master and matches Description against rows with Type='Category'.
        /// </summary>
        private void rbtnCat_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnCat.Checked)
            {
                string sb = "select distinct Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(sb, con);
                dt = new DataTable();
                da.Fill(dt);             
                dataGridView5.AutoGenerateColumns = false; 
                dataGridView5.Columns[0].HeaderText = "Category";
                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "Item_Description";              
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();
                con.Open();
                string qs = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
               
                cmd = new SqlCommand(qs, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader dr = cmd.ExecuteReader();
                bool bol;
                bol = dr != null && dr.HasRows;
                con.Close();
                // If the customer has credit rows at this POS, each category looks up its own
                // limit. Otherwise every cell is blanked.
                if (bol == true)
                {

                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        string start = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(start, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];

                            credit = dr1["Credit_Limit"].ToString();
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

        /// <summary>
        /// Mirrors checkBox1 onto every item of checkedListBox1, ticking all items when it is
        /// checked and clearing all when it is not. An empty list does nothing.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {

                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Checked);

                }
            }
            if (!checkBox1.Checked)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }
        /// <summary>
        /// Runs on every change to the POS text and sets the customer code shown for the new
        /// customer. A code already reserved for this POS and machine is reused. Otherwise, when
        /// auto numbering is on, the next number is taken from APOS_Transaction_Type and reserved
        /// in APOS_TempCustomer.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string ss = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(ss, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // Reusing the reserved code means that selecting the same POS again does not use
                // up another number.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                }
                else
                {
                    string qtype = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                    da = new SqlDataAdapter(qtype, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Transaction_Type");
                    con.Close();
                    // If no 'Customer Code' row exists, no and refno keep the values they had
                    // before, which may be from an earlier call.
                    if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                    }
                    // Ref_Auto equal to 1 turns on automatic numbering; any other value leaves the
                    // typed code as it is, only trimmed.
                    if (no == 1)
                    {
                        string roll = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                        cmd = new SqlCommand(roll, con);
                        con.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            string maxid;
                            maxid = dr[0].ToString();
                            // An empty MAX result means no Reference_No is set, and no code is
                            // shown or reserved.
                            if (maxid == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                                return;
                            }
                            else
                            {
                                // custcode keeps the raw Reference_No without the prefix, because
                                // the increment and the concurrency check below work on it.
                                custcode = maxid;
                                cmbCustCode.Text = refno + maxid;
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        cmbCustCode.Text = cmbCustCode.Text.Trim();
                    }             
                    if (no == 1)
                    {
                        // The first run of digits is incremented and padded to its original width.
                        // For "0099" the format is "0000" and 99+1 gives "0100"; "9999" gives
                        // "10000", because the zeros set only a minimum width. A value with no
                        // digits makes Convert.ToInt32 throw, and the catch shows the message.
                        string res = Regex.Match(custcode, @"\d+").Value;
                        string lenth = res.Length.ToString();
                        Char ch = '0';
                        StringBuilder dStr = new StringBuilder();
                        dStr.Append(ch, Convert.ToInt32(lenth));
                        string o = (Convert.ToInt32(res) + 1).ToString(dStr.ToString());
                        // The update succeeds only while Reference_No still equals the value read,
                        // so two terminals cannot both advance from the same number.
                        string p = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Customer Code' and Reference_No=@Current";
                        cmd = new SqlCommand(p, con);
                        cmd.Parameters.AddWithValue("@Reference_No", o);
                        cmd.Parameters.AddWithValue("@Current", custcode);
                        con.Open();
                        int updated = cmd.ExecuteNonQuery();
                        con.Close();
                        if (updated == 0)
                        {
                            // Another terminal took this number first, so read the next one.
                            cmbPOS_TextChanged(sender, e);
                            return;
                        }
                        // Records the shown code against this POS and machine, so the lookup at
                        // the start of this handler finds it next time.
                        string ins = "insert into APOS_TempCustomer(Customer_Code,POS_Code,Machine_Name)values(@Customer_Code,@POS_Code,@Machine_Name)";
                        cmd = new SqlCommand(ins, con);
                        cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    
                }
            }
            catch (SqlException sqlEx)
            {
                // SQL and other errors are shown as messages, and the finally block still closes
                // the connection, including after the early returns above.
                MessageBox.Show(sqlEx.Message);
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
        /// Every typed character is dropped, so the value cannot be typed into this box.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Like the value box, the points box rejects all typed characters.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
