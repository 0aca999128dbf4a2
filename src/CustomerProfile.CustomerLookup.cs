/*
 * Looks up a customer in SQL Server tables and fills or resets the profile form. The customer-code
 * combo's TextChanged handler runs the lookup in this order: profile fields, bill history and
 * payment totals, per-group discounts, then per-group or per-category credit limits. If the code
 * is not found, it clears every field instead. The card and mobile search boxes only find a
 * customer code and write it into that combo, which starts the same lookup. All queries reuse the
 * form's shared con, cmd, da, ds and dt fields, and each step opens and closes the connection
 * itself. The remaining handlers gate input on a few controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Runs on every change of the customer-code text, including each typed character and each
        /// value written by the card or mobile searches. Whether the code exists decides between
        /// two paths: load all of the customer's data, or reset the form to blanks and defaults.
        /// The credit section and the group-list refresh run on both paths.
        /// </summary>
        private void cmbCustCode_TextChanged(object sender, EventArgs e)
        {
            // One try covers the whole lookup. The first query that throws skips every later step,
            // shows the same message box and leaves the form partly filled.
            try
            {

                // Closing first means Open cannot fail because an earlier handler left the shared
                // connection open.
                con.Close();
                con.Open();
                bool Ispresent = false;
                string st1 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code";
                cmd = new SqlCommand(st1, con);
                // The code is trimmed, so spaces typed around it still match the stored value.
                cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                {
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    // Only the existence of a row is tested; no column is read from this reader.
                    // The result chooses between the load branch and the reset branch further
                    // down.
                    Ispresent = (dr != null && dr.HasRows);
                }
                con.Close();
                if (Ispresent == true)
                {
                    string st = "select Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_Like,Cust_Image,Cust_Dislike," +
"Cust_PhoneNo,Cust_MobileNo,Cust_EmailId,Cust_Identifier,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_CreditRating,Cust_Credit,Cust_RateCard,Vehical_Type,Vehical_No," +
"Cust_Company,Cust_Designation,Cust_Profession,Cust_Education,LifeStyle,Personality,Cust_PANNo,Cust_Remark,Cust_DOB,Cust_SpouseDOB,Cust_MarriageDate,Member_Type,Point,Value,Cust_TINNO,Cust_LoyalityEffDate,Cust_InfoDate,GSTRTYPE,CUSTTYPE from APOS_Customer where Cust_Code=@Cust_Code";
                    // Reloads the full profile row for the same trimmed code. The same parameter
                    // pattern protects every later query in this handler.
                    da = new SqlDataAdapter(st, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Customer");
                    con.Close();
                    // Row 0 is used. If several rows share the code, the rest are ignored.
                    if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                    {
                        DataRow drow = ds.Tables["APOS_Customer"].Rows[0];
                        cmbTitle.Text = drow["Title"].ToString();
                        txtCName.Text = drow["Cust_Name"].ToString();
                        txtAddress.Text = drow["Cust_Address"].ToString();
                        cmbLocality.Text = drow["Cust_Locality"].ToString();
                        cmbCity.Text = drow["Cust_City"].ToString();
                        cmbState.Text = drow["Cust_State"].ToString();
                        txtSCode.Text = drow["Cust_StateCode"].ToString();
                        cmbCountry.Text = drow["Cust_Country"].ToString();
                        txtPhoneNo.Text = drow["Cust_PhoneNo"].ToString();
                        txtMobileNo.Text = drow["Cust_MobileNo"].ToString();
                        txtEmailId.Text = drow["Cust_EmailId"].ToString();
                        txtIdentifier.Text = drow["Cust_Identifier"].ToString();
                        // Each date picker gets its value by parsing the column's string form. The
                        // birth, spouse, marriage, info and loyalty-effective dates map to pickers
                        // 3, 1, 2, 4 and 5.
                        dateTimePicker3.Text = drow["Cust_DOB"].ToString();
                        dateTimePicker1.Text = drow["Cust_SpouseDOB"].ToString();
                        dateTimePicker2.Text = drow["Cust_MarriageDate"].ToString();
                        dateTimePicker4.Text = drow["Cust_InfoDate"].ToString();
                        dateTimePicker5.Text = drow["Cust_LoyalityEffDate"].ToString();
                        // The column holds a file name relative to the application's Images
                        // folder, not a full path.
                        imgname = drow["Cust_Image"].ToString();


                        // An empty name clears the picture box, so the previous customer's photo
                        // does not stay on screen.
                        if (imgname == "")
                        {
                            pictureBox6.Image = null;
                        }
                        else
                        {
                            // The file is loaded from the Images folder under the startup
                            // directory. A missing file throws, and the general catch handles it,
                            // which also skips every step after this one.
                            pictureBox6.Image = Image.FromFile(Application.StartupPath + @"\Images\" + imgname);

                            pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
                        }

                        string st2 = drow["Cust_Gender"].ToString();
                        // Only M or F change the radio buttons. Any other value leaves whichever
                        // button the previous customer set.
                        if (st2 == "M")
                        {
                            radioButton1.Checked = true;
                        }
                        if (st2 == "F")
                        {
                            radioButton2.Checked = true;
                        }
                        txtSpouseName.Text = drow["Cust_SpouseName"].ToString();
                        cmbCCRating.Text = drow["Cust_CreditRating"].ToString();
                        txtCCredit.Text = drow["Cust_Credit"].ToString();
                        cmbRCard.Text = drow["Cust_RateCard"].ToString();
                        rtxtCustLike.Text = drow["Cust_Like"].ToString();
                        rtxtCustDislike.Text = drow["Cust_Dislike"].ToString();
                        cmbVType.Text = drow["Vehical_Type"].ToString();
                        txtVNo.Text = drow["Vehical_No"].ToString();
                        txtCompany.Text = drow["Cust_Company"].ToString();
                        txtDesignation.Text = drow["Cust_Designation"].ToString();
                        txtProfession.Text = drow["Cust_Profession"].ToString();
                        txtEducation.Text = drow["Cust_Education"].ToString();
                        txtLifeStyle.Text = drow["LifeStyle"].ToString();
                        txtPersonality.Text = drow["Personality"].ToString();
                        txtPANNo.Text = drow["Cust_PANNo"].ToString();
                        txtRemarks.Text = drow["Cust_Remark"].ToString();

                        cmbMemType.Text = drow["Member_Type"].ToString();
                        txtValue.Text = drow["Value"].ToString();
                        txtPoint.Text = drow["Point"].ToString();
                        txtTIN.Text = drow["Cust_TINNO"].ToString();
                        cmbMS.Text = drow["Marital_Status"].ToString();
                        cmbGRT.Text = drow["GSTRTYPE"].ToString();
                        cmbCT.Text = drow["CUSTTYPE"].ToString();



                        // Bill history joins the customer's bills to their printed bills, limited
                        // to the current session and firm. A null session is sent as an empty
                        // string so the parameter always has a value.
                        string st22 = "select C.Bill_No,BP.Date,BP.Remark,BP.Amount from APOS_CustBill as C Inner Join APOS_BillPrint as BP on C.Bill_No=BP.Bill_No where C.Cust_Code=@Cust_Code and C.Session=@Session and C.Firm=@Firm";
                        da = new SqlDataAdapter(st22, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // The adapter opens and closes the closed connection itself, so no
                        // explicit Open is needed here.
                        da.Fill(dt);
                        dataGridView4.AutoGenerateColumns = false;
                        // The grid's four design-time columns are bound by DataPropertyName, so
                        // the order of the select list does not matter. Column 0 shows Date, 1
                        // Bill_No, 2 Amount and 3 Remark.
                        dataGridView4.Columns[0].Name = "Date";
                        dataGridView4.Columns[0].DataPropertyName = "Date";
                        dataGridView4.Columns[1].Name = "Bill_No";
                        dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                        dataGridView4.Columns[2].Name = "Amount";
                        dataGridView4.Columns[2].DataPropertyName = "Amount";
                        dataGridView4.Columns[3].Name = "Remark";
                        dataGridView4.Columns[3].DataPropertyName = "Remark";
                        dataGridView4.DataSource = dt;
                        dataGridView4.ClearSelection();

                        string str1 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(str1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_CustBill");
                        con.Close();
                        // With no bills in this session and firm, the list box is unbound so the
                        // previous customer's bill numbers disappear.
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

                    // cashamt adds up cash, card, cheque and transfer payments over all of the
                    // customer's bills. poscreditamt adds up the part charged to customer credit.
                    double cashamt = 0, poscreditamt = 0;
                    #region
                    int cnt = 0;
                    con.Open();
                    string str2 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code ";
                    cmd = new SqlCommand(str2, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        cnt = dr != null ? 1 : 0;
                    }
                    con.Close();
                    // Ispresent is already true inside this branch, so the payment totals are
                    // always computed for a found customer.
                    if (Ispresent == true)
                    {
                        string strcheck14 = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(strcheck14, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer");
                        con.Close();
                        // Row 0 is read without a count check because the existence query has just
                        // found this code.
                        DataRow drcheck14 = ds.Tables["APOS_Customer"].Rows[0];
                        label40.Text = drcheck14["Cust_Credit"].ToString();
                        string str11 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code  and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(str11, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Each of the customer's bills in this session and firm gets its own
                        // APOS_BillPrint query. Only the first matching print row counts toward
                        // the totals.
                        foreach (DataRow row in dt.AsEnumerable())
                        {
                            string str4 = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(str4, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", row["Bill_No"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_BillPrint");
                            con.Close();
                            if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                DataRow dr1 = ds.Tables["APOS_BillPrint"].Rows[0];
                                string h1 = dr1["Cash"].ToString();
                                string h2 = dr1["Credit_Card"].ToString();
                                string h3 = dr1["Cust_Credit"].ToString();
                                string h4 = dr1["Cheque"].ToString();
                                string h5 = dr1["Transfer_Amt"].ToString();
                                string c1, c2, p1, p2, p3;
                                if (h1 == "")
                                {
                                    c1 = "0";
                                }
                                else
                                {
                                    c1 = h1;
                                }
                                if (h2 == "")
                                {
                                    c2 = "0";
                                }
                                else
                                {
                                    c2 = h2;
                                }
                                if (h3 == "")
                                {
                                    p1 = "0";
                                }
                                else
                                {
                                    p1 = h3;
                                }
                                if (h4 == "")
                                {
                                    p2 = "0";
                                }
                                else
                                {
                                    p2 = h4;
                                }
                                if (h5 == "")
                                {
                                    p3 = "0";
                                }
                                else
                                {
                                    p3 = h5;
                                }
                                // Example: Cash 100, Credit_Card 50, Cheque blank, Transfer_Amt 25
                                // and Cust_Credit 30 add 175 to cashamt and 30 to poscreditamt.
                                cashamt = cashamt + Convert.ToDouble(c1) + Convert.ToDouble(c2) + Convert.ToDouble(p2) + Convert.ToDouble(p3);
                                poscreditamt = poscreditamt + Convert.ToDouble(p1);
                            }
                            string str5 = "select top(1) Date from APOS_BillPrint where Bill_No=@Bill_No  and Session=@Session and Firm=@Firm order by Date desc";
                            da = new SqlDataAdapter(str5, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", row["Bill_No"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_BillPrint");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                str5 = ds.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                            }
                        }
                        // The totals are shown with two decimals, for example 175 as 175.00. The
                        // two other labels are always reset to 0.00.
                        label6.Text = cashamt.ToString("0.00");
                        label44.Text = poscreditamt.ToString("0.00");
                        label45.Text = "0.00";
                        label48.Text = "0.00";
                    }
                    #endregion

                    #region Discount Group               
                    // The customer's discounts are keyed by group code in APOS_Customer_Disc.
                    con.Open();
                    bool discPresent = false;
                    string CommandText = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(CommandText, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    {
                        SqlDataReader dr = cmd.ExecuteReader();
                        discPresent = (dr != null && dr.HasRows);
                    }
                    con.Close();
                    if (discPresent == true)
                    {

                        // Each row of the discount grid holds a group code in cell 0. Cell 1 gets
                        // that group's discount for this customer, or blank when none is stored.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            string str7 = "select Discount from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code";
                            da = new SqlDataAdapter(str7, con);
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[0].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Customer_Disc");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow dr1 = ds.Tables["APOS_Customer_Disc"].Rows[0];
                                // The discount is kept in the form's discount field, which ends up
                                // holding the value for the last group that had one.
                                discount = dr1["Discount"].ToString();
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
                        // A customer with no discount rows gets every discount cell blanked, so
                        // the previous customer's values do not show.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[1].Value = "";
                        }
                    }
                    #endregion
                }

                #region datagrid

                // When group mode is selected, the credit grid is rebound to the distinct group
                // codes before the customer's credit type is read. This happens whether or not the
                // customer exists.
                if (rbtnGrp.Checked == true)
                {
                    string str44 = "select distinct GroupCode from APOS_Group_Master";
                    da = new SqlDataAdapter(str44, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    dataGridView5.AutoGenerateColumns = false;
                    dataGridView5.Columns[0].Name = "GroupCode";
                    dataGridView5.Columns[0].DataPropertyName = "GroupCode";

                    dataGridView5.DataSource = dt;
                    dataGridView5.ClearSelection();
                }
                #endregion

                #region Credit Type

                con.Open();
                bool creditPresent = false;
                // Credit settings live in APOS_Customer_Credit, one row per group or category,
                // each tagged with a Type.
                string st3 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                cmd = new SqlCommand(st3, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                {
                    SqlDataReader dr = cmd.ExecuteReader();
                    creditPresent = (dr != null && dr.HasRows);
                }
                con.Close();
                if (creditPresent == true)
                {
                    // The first row's Type picks the mode. Group and Category select their radio
                    // buttons, and any other value falls back to Group.
                    string str9 = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                    da = new SqlDataAdapter(str9, con);
                    da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Customer_Credit");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr0 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                        credittype = dr0["Type"].ToString();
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

                        // Group mode rebuilds the grid from the distinct group codes under a Group
                        // header, with the column named Code and bound to GroupCode.
                        if (rbtnGrp.Checked == true)
                        {
                            string str10 = "select distinct GroupCode from APOS_Group_Master";
                            da = new SqlDataAdapter(str10, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView5.AutoGenerateColumns = false;
                            dataGridView5.Columns[0].HeaderText = "Group";
                            dataGridView5.Columns[0].Name = "Code";
                            dataGridView5.Columns[0].DataPropertyName = "GroupCode";

                            dataGridView5.DataSource = dt;
                            dataGridView5.ClearSelection();
                            con.Open();
                            bool groupPresent = false;
                            // This is the same query as the credit existence check, so it finds
                            // rows here whenever that check did.
                            string st4 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                            cmd = new SqlCommand(st4, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            {
                                SqlDataReader dr1 = cmd.ExecuteReader();
                                groupPresent = (dr1 != null && dr1.HasRows);
                            }
                            con.Close();
                            if (groupPresent == true)
                            {
                                for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                {
                                    // Each grid row's code is matched against Description among
                                    // the customer's Group rows. The credit limit goes to cell 1,
                                    // or blank when none is stored.
                                    string str11 = "select Credit_Limit,POS_Code from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group'";
                                    da = new SqlDataAdapter(str11, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Customer_Credit");
                                    con.Close();
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow dr2 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                        credit = dr2["Credit_Limit"].ToString();
                                        dataGridView5.Rows[i].Cells[1].Value = credit;
                                    }
                                    else
                                    {
                                        dataGridView5.Rows[i].Cells[1].Value = "";
                                    }
                                    // The status query filters on the item text, the customer and
                                    // Type='Group', not on the grid row. Every
                                    // pass of the outer row loop therefore sets the same check
                                    // states.
                                    for (int j = 0; j < checkedListBox1.Items.Count; j++)
                                    {
                                        // Each checked-list item's text is matched against
                                        // POS_Code. Status "True" checks the item and any other
                                        // status unchecks it. Items with no stored row keep their
                                        // current state.
                                        str = checkedListBox1.Items[j].ToString();
                                        string str12 = "select Status from APOS_Customer_Credit where POS_Code=@POS_Code and Customer_Code=@Customer_Code and Type='Group'";
                                        da = new SqlDataAdapter(str12, con);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", str);
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr3 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            chkactive = dr3["Status"].ToString();
                                            if (chkactive == "True")
                                            {
                                                checkedListBox1.SetItemCheckState(j, CheckState.Checked);
                                            }
                                            else
                                            {
                                                checkedListBox1.SetItemCheckState(j, CheckState.Unchecked);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no credit rows, every limit cell is blanked and every item
                                // in the checked list is unchecked.
                                for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                {
                                    dataGridView5.Rows[i].Cells[1].Value = "";
                                }
                                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                                {
                                    checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                                }
                            }
                        }
                        // Category mode binds the grid to the distinct item-category descriptions
                        // under a Category header. Only limits are filled here, and the checked
                        // list is left as it is.
                        if (rbtnCat.Checked == true)
                        {
                            string str13 = "select distinct Item_Description from APOS_Item_Category_Master";
                            da = new SqlDataAdapter(str13, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dataGridView5.AutoGenerateColumns = false;
                            dataGridView5.Columns[0].HeaderText = "Category";
                            dataGridView5.Columns[0].Name = "Code";
                            dataGridView5.Columns[0].DataPropertyName = "Item_Description";

                            dataGridView5.DataSource = dt;
                            dataGridView5.ClearSelection();
                            con.Open();
                            bool categoryPresent = false;
                            string st5 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code ";
                            cmd = new SqlCommand(st5, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            {
                                SqlDataReader dr1 = cmd.ExecuteReader();
                                categoryPresent = (dr1 != null && dr1.HasRows);
                            }
                            con.Close();
                            if (categoryPresent == true)
                            {
                                for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                {
                                    // Same lookup as the group branch, restricted to Type
                                    // Category. The row's category description is the Description
                                    // key.
                                    string str11 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category'";
                                    da = new SqlDataAdapter(str11, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Customer_Credit");
                                    con.Close();
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow dr2 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                        credit = dr2["Credit_Limit"].ToString();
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
                                // Clears the category limits when the customer has no credit rows.
                                for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                {
                                    dataGridView5.Rows[i].Cells[1].Value = "";
                                }
                            }
                        }
                    }
                }
                #endregion
                // A customer with no credit rows, found or not, is put back in group mode with the
                // plain group list. The column is renamed GroupCode, but its header text is not
                // reset.
                if (creditPresent == false)
                {
                    rbtnGrp.Checked = true;
                    string str15 = "select distinct GroupCode from APOS_Group_Master";
                    da = new SqlDataAdapter(str15, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    dataGridView5.AutoGenerateColumns = false;
                    dataGridView5.Columns[0].Name = "GroupCode";

                    dataGridView5.Columns[0].DataPropertyName = "GroupCode";

                    dataGridView5.DataSource = dt;
                    dataGridView5.ClearSelection();
                }
                // Reset path for a code that does not exist. The title list is rebound from
                // APOS_Title with nothing selected, then set to the default title if one is
                // stored.
                if (Ispresent == false)
                {
                    string st4 = "select Title from APOS_Title";
                    da = new SqlDataAdapter(st4, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Title");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbTitle.DataSource = ds.Tables[0];
                        cmbTitle.ValueMember = "Title";
                        // SelectedIndex -1 leaves the combo empty until the default title, if any,
                        // is written into its text.
                        cmbTitle.SelectedIndex = -1;
                    }

                    string str0 = "select Default_Title from APOS_DefaultTitle";
                    da = new SqlDataAdapter(str0, con);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_DefaultTitle");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["APOS_DefaultTitle"].Rows[0];
                        cmbTitle.Text = dr["Default_Title"].ToString();
                    }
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
                    rtxtCustDislike.Text = "";
                    rtxtCustLike.Text = "";
                    cmbVType.Text = "";
                    txtVNo.Text = "";
                    txtCompany.Text = "";
                    txtDesignation.Text = "";
                    txtProfession.Text = "";
                    txtEducation.Text = "";
                    txtLifeStyle.Text = "";
                    txtPersonality.Text = "";
                    txtPANNo.Text = "";
                    txtRemarks.Text = "";
                    // The marital-status combo shows its placeholder text, which also disables the
                    // spouse fields through its TextChanged handler.
                    cmbMS.Text = "--Select Status--";
                    pictureBox6.Image = null;
                    listBill.DataSource = null;
                    label6.Text = "0.00";
                    label44.Text = "0.00";
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    txtPoint.Text = "";
                    cmbMemType.Text = "";
                    txtValue.Text = "";
                    label40.Text = "0.00";
                    txtTIN.Text = "";
                    cmbGRT.Text = "";
                    cmbCT.Text = "";
                    // Discount cells are blanked row by row so the discount grid keeps its group
                    // codes.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        dataGridView2.Rows[i].Cells[1].Value = "";
                    }
                    dataGridView4.DataSource = null;
                    dataGridView1.DataSource = null;
                    // All five date pickers go back to today's date rather than to a blank value.
                    dateTimePicker1.Text = DateTime.Today.ToShortDateString();
                    dateTimePicker2.Text = DateTime.Today.ToShortDateString();
                    dateTimePicker3.Text = DateTime.Today.ToShortDateString();
                    dateTimePicker4.Text = DateTime.Today.ToShortDateString();
                    dateTimePicker5.Text = DateTime.Today.ToShortDateString();
                }
                // Leaving here still runs finally, so the shared connection is closed on every
                // exit.
                return;
            }
            catch (SqlException se)
            {
                se.ToString();
                // SQL errors and all other errors show the same fixed message. The exception
                // details are not shown or kept.
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // A step that threw while the connection was open still leaves it closed for the
                // next handler.
                con.Close();
            }
        }

        /// <summary>
        /// Finds a customer by card identifier and writes the code into the customer-code combo,
        /// which runs the full lookup. An identifier with no match changes nothing on the form.
        /// </summary>
        private void txtSCard_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared box looks nothing up, so no customer without a card is loaded.
                if (string.IsNullOrEmpty(txtSCard.Text.Trim()))
                {
                    return;
                }
                con.Open();
                string st = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                cmd = new SqlCommand(st, con);
                cmd.Parameters.AddWithValue("@Cust_Identifier", txtSCard.Text.Trim());
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                // The trimmed text is matched exactly.
                bool Ispresent = (dr != null && dr.HasRows);
                con.Close();
                if (Ispresent == true)
                {
                    // If several customers share the identifier, the first row returned wins.
                    string str = "select Cust_Code from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtSCard.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Customer");
                    con.Close();
                    if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                    {
                        DataRow dr1 = ds.Tables["APOS_Customer"].Rows[0];
                        // Writing the combo text raises its TextChanged handler when the value
                        // differs, and that handler loads the profile.
                        cmbCustCode.Text = dr1["Cust_Code"].ToString();
                    }
                }
                return;
            }
            catch (SqlException se)
            {
                se.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same search as the card box, keyed on the trimmed mobile number. An empty box returns at
        /// once, and a number with no exact match leaves the form untouched.
        /// </summary>
        private void txtSMob_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtSMob.Text.Trim()))
                {
                    return;
                }
                con.Open();
                string st = "select Cust_MobileNo from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                cmd = new SqlCommand(st, con);
                cmd.Parameters.AddWithValue("@Cust_MobileNo", txtSMob.Text.Trim());
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                bool Ispresent = (dr != null && dr.HasRows);
                con.Close();
                if (Ispresent == true)
                {
                    string str = "select Cust_Code from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtSMob.Text.Trim());
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Customer");
                    con.Close();
                    if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                    {
                        DataRow dr1 = ds.Tables["APOS_Customer"].Rows[0];
                        // The first matching customer's code is written into the combo, which
                        // starts the full profile load.
                        cmbCustCode.Text = dr1["Cust_Code"].ToString();
                    }
                }
                return;
            }
            catch (SqlException se)
            {
                se.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The spouse name and the spouse and marriage date pickers are enabled only when the text
        /// is exactly Married, with case counting. Any other text, including the placeholder,
        /// disables them.
        /// </summary>
        private void cmbMS_TextChanged(object sender, EventArgs e)
        {
            if (cmbMS.Text.Equals("Married"))
            {
                txtSpouseName.Enabled = true;
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;
            }
            else
            {
                txtSpouseName.Enabled = false;
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
            }
        }

        /// <summary>
        /// Marking every key press as handled stops typed characters reaching the combo, so a value
        /// can only be picked from its list.
        /// </summary>
        private void cmbGRT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete and Backspace go through KeyDown, not KeyPress, so they are blocked here as well.
        /// Without this, the selected text could still be erased.
        /// </summary>
        private void cmbGRT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same typing block as the other combo: characters are discarded.
        /// </summary>
        private void cmbCT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks Delete and Backspace on this combo for the same reason.
        /// </summary>
        private void cmbCT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any key typed in the TIN box hides the tooltip shown on that box.
        /// </summary>
        private void txtTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTIN);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
