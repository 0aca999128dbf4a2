/*
 * Builds a goods-return entry form. It can load a saved return back into its header boxes, item
 * grid and totals, and on load it reads session, firm and date from the owner window's caption and
 * fills lookups and settings from the database. The constructor builds the shared connection, and
 * LevelDATA must run before the form is shown so the load handler sees the user level. PassValue2
 * reloads a saved return by reference number, POS code, session and firm. It rebuilds totals and
 * the next serial number from the bound grid rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;




namespace POS
{
    public partial class ReturnForm : Form
    {
        /// <summary>
        /// Starts empty and is replaced in the constructor. Every query in this part runs through
        /// this one connection, and it is opened or closed around each fill or read.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Kept as text rather than bool because it takes the raw Active value from the attributes
        /// table in ReturnForm_Load, or "False" when no row exists for this machine.
        /// </summary>
        public string samemrp = "False";
        public string storevaltxt = "";
        public int modrowIndex = -1;
        

        /// <summary>
        /// Writes a supplier code and name passed in by a caller straight into the header boxes,
        /// with no lookup or checks.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            cmbSCode.Text = code;
            txtSupName.Text = desc;
        }
        /// <summary>
        /// Sets the rate box and then moves focus to the numeric box, so the next keystrokes go
        /// there instead of the rate.
        /// </summary>
        public void PassRate(string rate)
        {
            txtRate.Text = rate;

            numericUpDown1.Focus();
        }


        /// <summary>
        /// Reloads a saved return. Header boxes come from the APOS_Return rows for this reference,
        /// the item lines are bound into dgvRETURN, totals are summed from the grid, and the
        /// APOS_RTotal row fills the debit-note and invoice boxes. The reference is matched on the
        /// trimmed text box value, so the refno argument must not need trimming for a match.
        /// </summary>
        public void PassValue2(string refno, string date)
        {

            txtRefNo.Text = refno;

            dateTimePicker1.Text = date;
            txtBTotal.Text = "";
            txtTQty.Text = "";
           

            try
            {
                  {
                       // DISTINCT collapses the repeated header values stored on every item row.
                       // Only the first result row is used, so mixed suppliers on one reference
                       // would show just one.
                       string sumq = "select distinct Supplier_Code,Supplier_Name,Remark from APOS_Return where Reference_No=@REFNo and POS_Code=@POSCode and Session=@Session and Firm=@Firm";
                       da = new SqlDataAdapter(sumq, con);
                       da.SelectCommand.Parameters.AddWithValue("@REFNo", txtRefNo.Text.Trim());
                       da.SelectCommand.Parameters.AddWithValue("@POSCode", cmbPOS.Text.Trim());
                       da.SelectCommand.Parameters.AddWithValue("@Session", session);
                       da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                       ds = new DataSet();
                       da.Fill(ds);

                       if (ds.Tables[0].Rows.Count > 0)
                       {
                           
                           cmbSCode.Text = ds.Tables[0].Rows[0]["Supplier_Code"].ToString();
                           txtSupName.Text = ds.Tables[0].Rows[0]["Supplier_Name"].ToString();
                           txtRemark.Text = ds.Tables[0].Rows[0]["Remark"].ToString();
                          
                           
                       }
                     
                      // The accumulators are reset before summing, so loading a second return does
                      // not add onto the first one's totals.
                      TBillAmnt = 0;
                      totalQty = 0;
                      totalTax = 0;
                      tax1 = 0;
                      taxamt = 0;
                      gcessamt = 0;
                      nontaxamt = 0;

                      // Ordering by len(S_No) before S_No sorts text serials by number:
                      // "1","2","10" come out in that order instead of "1","10","2".
                      string sql = "select S_No,Item_Code,Item_Description,Unit,Rate,Quantity,Amount,Tax,Remark,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,VT,VT_Value,ST,ST_Value,MRP,CessPer,CessAmt,BARCODE from APOS_Return where Reference_No=@REFNo and POS_Code=@POSCode and Session=@Session and Firm=@Firm order by len(S_No),S_No";
                       da = new SqlDataAdapter(sql, con);
                       da.SelectCommand.Parameters.AddWithValue("@REFNo", txtRefNo.Text.Trim());
                       da.SelectCommand.Parameters.AddWithValue("@POSCode", cmbPOS.Text.Trim());
                       da.SelectCommand.Parameters.AddWithValue("@Session", session);
                       da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                      
                      dt = new DataTable();
                      da.Fill(dt);

                      // With auto-generation off, the designer columns are kept and each is tied
                      // to a query column by position. The totals loop below reads cells 5, 9, 12,
                      // 15 and 22 by index, so reordering these columns changes which values are
                      // summed.
                      dgvRETURN.AutoGenerateColumns = false;
                      dgvRETURN.Columns[0].Name = "S_No";
                      dgvRETURN.Columns[0].DataPropertyName = "S_No";

                      dgvRETURN.Columns[1].Name = "Item_Code";
                      dgvRETURN.Columns[1].DataPropertyName = "Item_Code";

                      dgvRETURN.Columns[2].Name = "Item_Description";
                      dgvRETURN.Columns[2].DataPropertyName = "Item_Description";

                      dgvRETURN.Columns[3].Name = "Unit";
                      dgvRETURN.Columns[3].DataPropertyName = "Unit";

                      dgvRETURN.Columns[4].Name = "Rate";
                      dgvRETURN.Columns[4].DataPropertyName = "Rate";

                      dgvRETURN.Columns[5].Name = "Quantity";
                      dgvRETURN.Columns[5].DataPropertyName = "Quantity";

                      dgvRETURN.Columns[6].Name = "Amount";
                      dgvRETURN.Columns[6].DataPropertyName = "Amount";


                      dgvRETURN.Columns[7].Name = "Tax";
                      dgvRETURN.Columns[7].DataPropertyName = "Tax";

                      dgvRETURN.Columns[8].Name = "Remark";
                      dgvRETURN.Columns[8].DataPropertyName = "Remark";

                      dgvRETURN.Columns[9].Name = "Cal_Vat";
                      dgvRETURN.Columns[9].DataPropertyName = "Cal_Vat";

                      dgvRETURN.Columns[10].Name = "Cal_Amt";
                      dgvRETURN.Columns[10].DataPropertyName = "Cal_Amt";

                      dgvRETURN.Columns[11].Name = "Pur_Cost";
                      dgvRETURN.Columns[11].DataPropertyName = "Pur_Cost";

                      dgvRETURN.Columns[12].Name = "Tax_Amt";
                      dgvRETURN.Columns[12].DataPropertyName = "Tax_Amt";

                      dgvRETURN.Columns[13].Name = "DiscPer";
                      dgvRETURN.Columns[13].DataPropertyName = "DiscPer";

                      dgvRETURN.Columns[14].Name = "DiscAmt";
                      dgvRETURN.Columns[14].DataPropertyName = "DiscAmt";

                      dgvRETURN.Columns[15].Name = "NonTax_Amt";
                      dgvRETURN.Columns[15].DataPropertyName = "NonTax_Amt";

                      dgvRETURN.Columns[16].Name = "VT";
                      dgvRETURN.Columns[16].DataPropertyName = "VT";

                      dgvRETURN.Columns[17].Name = "VT_Value";
                      dgvRETURN.Columns[17].DataPropertyName = "VT_Value";

                      dgvRETURN.Columns[18].Name = "ST";
                      dgvRETURN.Columns[18].DataPropertyName = "ST";

                      dgvRETURN.Columns[19].Name = "ST_Value";
                      dgvRETURN.Columns[19].DataPropertyName = "ST_Value";

                      dgvRETURN.Columns[20].Name = "MRP";
                      dgvRETURN.Columns[20].DataPropertyName = "MRP";

                      dgvRETURN.Columns[21].Name = "CessPer";
                      dgvRETURN.Columns[21].DataPropertyName = "CessPer";

                      dgvRETURN.Columns[22].Name = "CessAmt";
                      dgvRETURN.Columns[22].DataPropertyName = "CessAmt";

                      dgvRETURN.Columns[23].Name = "BARCODE";
                      dgvRETURN.Columns[23].DataPropertyName = "BARCODE";

                      dgvRETURN.DataSource = dt;
                     

                      // Selects the last line and makes it current so the newest item is in view.
                      // The scroll step moves the first visible row down by one only when there is
                      // more than one row.
                      dgvRETURN.ClearSelection();
                      if (dgvRETURN.Rows.Count > 0)
                      {
                          int ic = dgvRETURN.Rows.Count - 1;
                          dgvRETURN.Rows[ic].Selected = true;
                          dgvRETURN.CurrentCell = dgvRETURN.Rows[ic].Cells[0];

                          if (dgvRETURN.Rows.Count > 1)
                          {
                              dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                          }
                      }

                      // Null cells count as 0. Quantity, Cal_Vat, Tax_Amt, NonTax_Amt and CessAmt
                      // are summed over every grid row.
                      for (int i = 0; i < dgvRETURN.Rows.Count; i++)
                      {

                          totalQty = totalQty + (dgvRETURN.Rows[i].Cells[5].Value == DBNull.Value ? 0 : Convert.ToDouble(dgvRETURN.Rows[i].Cells[5].Value));
                          totalTax = totalTax + (dgvRETURN.Rows[i].Cells[9].Value == DBNull.Value ? 0 : Convert.ToDouble(dgvRETURN.Rows[i].Cells[9].Value));
                          taxamt = taxamt + (dgvRETURN.Rows[i].Cells[12].Value == DBNull.Value ? 0 : Convert.ToDouble(dgvRETURN.Rows[i].Cells[12].Value));
                          nontaxamt = nontaxamt + (dgvRETURN.Rows[i].Cells[15].Value == DBNull.Value ? 0 : Convert.ToDouble(dgvRETURN.Rows[i].Cells[15].Value));
                          gcessamt = gcessamt + (dgvRETURN.Rows[i].Cells[22].Value == DBNull.Value ? 0 : Convert.ToDouble(dgvRETURN.Rows[i].Cells[22].Value));

                     }


                      txtTQty.Text = totalQty.ToString("0.00");
                      txtTTax.Text = totalTax.ToString("0.00");
                      // Bill total is taxable amount plus non-taxable amount plus cess plus the
                      // Cal_Vat total. For example, 100 + 20 + 2 + 18 gives "140.00".
                      txtBTotal.Text = (taxamt + nontaxamt + gcessamt+totalTax).ToString("0.00");   
                      txtTAXAMT.Text = taxamt.ToString("0.00");
                      txtCESS.Text = gcessamt.ToString("0.00");

                    
                      // This table is keyed by Location, and the POS combo text is passed as that
                      // value. Of the selected columns, only the debit-note number, eligibility,
                      // RID and purchase invoice are copied into boxes.
                      string sumq1 = "select PurInvoice,PurInvDate,PurInvAmt,DNNo,Eligible,RID from APOS_RTotal where Reference_No=@REFNo and Session=@Session and Location=@Location and Firm=@Firm";
                      da = new SqlDataAdapter(sumq1, con);

                      da.SelectCommand.Parameters.AddWithValue("@REFNo", txtRefNo.Text.Trim());
                      da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                      da.SelectCommand.Parameters.AddWithValue("@Session", session);
                      da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                      ds = new DataSet();
                      da.Fill(ds);

                      if (ds.Tables[0].Rows.Count > 0)
                      {
                          txtDN.Text = ds.Tables[0].Rows[0]["DNNo"].ToString();
                          cmbELIGIBLE.Text = ds.Tables[0].Rows[0]["Eligible"].ToString();
                          cmbRD.Text = ds.Tables[0].Rows[0]["RID"].ToString();
                          txtPINVOICE.Text = ds.Tables[0].Rows[0]["PurInvoice"].ToString();

                      }
                      dgvRETURN.ClearSelection();
                      if (dgvRETURN.Rows.Count > 0)
                      {
                          int ic = dgvRETURN.Rows.Count - 1;
                          dgvRETURN.Rows[ic].Selected = true;
                          dgvRETURN.CurrentCell = dgvRETURN.Rows[ic].Cells[0];

                          if (dgvRETURN.Rows.Count > 1)
                          {
                              dgvRETURN.FirstDisplayedScrollingRowIndex = dgvRETURN.FirstDisplayedScrollingRowIndex + 1;
                          }
                      }

                      // Serials are rewritten as 1..n in display order, and the new values go into
                      // the bound table. Stored serials 1, 3 and 7 therefore become 1, 2 and 3.
                      int i1 = 1;
                      foreach (DataGridViewRow row in dgvRETURN.Rows)
                      {
                          row.Cells["S_No"].Value = i1;
                          i1++;
                      }

                 // The next serial is the largest grid serial plus one, so three lines give txtSNo
                 // "4". A null cell converts to 0. With no rows, Max throws, the general catch
                 // takes it, and txtSNo keeps its previous text.
                 int all = dgvRETURN.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                 all++;
                 txtSNo.Text = all.ToString();

                  }



               
            }
            catch (SqlException ex)
            {

                // The exception text is built and dropped, so a failed reload shows no message.
                // Boxes already set before the failure keep their new values, and finally still
                // closes the connection.
                ex.ToString();
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
            finally
            {
                con.Close();
            }

        }


        private ToolTip tooltip = new ToolTip();

        /// <summary>
        /// CreateConnection must run first so that dlac.SqlCon exists before its connection string
        /// is copied into the form's own connection.
        /// </summary>
        public ReturnForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Stores the level that ReturnForm_Load checks. It must be called before the form is first
        /// shown, because Load reads it only once.
        /// </summary>
        public void LevelDATA(string level)
        {
            userlevel = level;
        }

        /// <summary>
        /// Owner must be set and must be a Login form, or the cast and Owner.Text throw before the
        /// try block is reached. The caption supplies session, firm and date for every later query.
        /// </summary>
        private void ReturnForm_Load(object sender, EventArgs e)
        {
            Login imf = (Login)Owner;

            txtSNo.Text = "1";
            string caption = Owner.Text;

            // Text after the first "-" of "--" is searched, and the first digits-dash-digits run
            // becomes the session. For example, text containing "7-8" gives "7-8". If "--" is
            // absent, IndexOf returns -1, so the whole caption is searched.
            string msession = caption.Substring(caption.IndexOf("--") + 1);

            System.Text.RegularExpressions.Regex re224 = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
            System.Text.RegularExpressions.Match mt24 = re224.Match(msession);
            session = mt24.Value;
            // Firm is read from the caption starting just after "->" and ending at the next
            // double space.
            int firmStart = caption.IndexOf("->") + 2;
            firm = caption.Substring(firmStart, caption.IndexOf("  ", firmStart) - firmStart).Trim();

            // The first digits/digits/digits run in the caption becomes the form date and is
            // pushed into the date picker as text.
            System.Text.RegularExpressions.Regex re1 = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
            System.Text.RegularExpressions.Match mt = re1.Match(caption);
            date = mt.Value;
            dateTimePicker1.Text = date;

            mname = Environment.MachineName;

            ratetext = "Return";

            try
            {
                // Location
                if (userlevel == "L")
                {
                    cmbPOS.Enabled = false;
                }

                // Default locations are loaded first and non-default ones are merged after them,
                // so index 0 is a default location. If no default row exists, the combo gets no
                // data source and its current text is used below.
                string sqlDefLoc = "select Location from APOS_DefaultLocation where Default_Set='True'";
                da = new SqlDataAdapter(sqlDefLoc, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_DefaultLocation");
                con.Close();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    string sqlLocation = "select Location from APOS_DefaultLocation where Default_Set='False'";
                    da = new SqlDataAdapter(sqlLocation, con);
                    DataSet ds1 = new DataSet();
                    con.Open();
                    da.Fill(ds1, "APOS_DefaultLocation");
                    con.Close();


                    ds.Tables[0].Merge(ds1.Tables[0]);

                    // Add Location Column
                    ds.Tables[0].Columns.Add("All Location", typeof(string));


                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        dr["All Location"] = dr["Location"].ToString();

                    }

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (dr["All Location"].ToString() == "")
                        {
                            dr["All Location"] = dr["Location"].ToString();
                        }
                    }

                    // DataSource
                    cmbPOS.DataSource = ds.Tables[0];
                    // DataDisplay
                    cmbPOS.DisplayMember = "All Location";
                    // Selecting index 0 puts a default location in the combo. getposcode, defloc
                    // and the location-based queries below all read that text.
                    cmbPOS.SelectedIndex = 0;
                }

                //Getting POS Code

                getposcode = cmbPOS.Text.Trim();

                defloc = cmbPOS.Text.Trim();

                // Item descriptions for this firm feed txtCode's suggestion list. Any later change
                // to the purchase master is not seen until the form loads again.
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string sqlData1 = "select Item_Description from APOS_PurchaseMaster where Firm=@Firm";
                da = new SqlDataAdapter(sqlData1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }

                txtCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                txtCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                txtCode.AutoCompleteCustomSource = col;

                this.ActiveControl = cmbPOS;

                string sqlTax = "select Tax_Structure_Code from APOS_Tax_Structure order by Tax_Structure_Code";
                da = new SqlDataAdapter(sqlTax, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Tax_Structure");
                con.Close();

                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbTax.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbTax.DisplayMember = "Tax_Structure_Code";
                    // The tax structures are bound but none is preselected, so the user must pick
                    // one.
                    cmbTax.SelectedIndex = -1;
                }

                string sqlroundoff = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff";
                da = new SqlDataAdapter(sqlroundoff, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_RoundOff");
                con.Close();

                // Only the first round-off row is read. Its numeric fields are parsed from
                // strings, so an empty value throws and ends in the error message below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_RoundOff"].Rows[0];
                    roundtax = Convert.ToDouble(dr["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(dr["RoundOffValue"].ToString());
                    taxtype = dr["Tax_Type"].ToString();
                    valuetype = dr["Value_Type"].ToString();
                }

                string POSStringQry = "select POS_Code from APOS_LocationAssign where Location=@Location";
                da = new SqlDataAdapter(POSStringQry, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The first POS code assigned to the selected location becomes the default
                    // POS. If none is assigned, defpos is left as it was.
                    defpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                }

                string sqlsamemrp = "select Active from APOS_Attributes where Attributes='Same MRP' and Machine_Name=@MachineName";
                da = new SqlDataAdapter(sqlsamemrp, con);
                da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_Attributes"].Rows[0];
                    samemrp = dr["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }


                // Transaction Type

                string sqlTransType = "Select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                // The Return transaction type for this location, session and firm decides
                // numbering. Ref_Auto of 1 makes the next reference number here, and any other
                // value or a missing row leaves the reference box blank.
                da = new SqlDataAdapter(sqlTransType, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();

                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(dr1["Ref_Auto"].ToString());
                    refno = dr1["Prefix"].ToString();

                    if (no == 1)
                    {
                        // MAX returns one row even when nothing matches, and a NULL result
                        // converts to "", which triggers the prompt to define a reference number.
                        string sel1 = "Select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Return' and Transaction_Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sel1, con);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            string max = dr[0].ToString();
                            if (max == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                // The next number keeps the width of the stored maximum by using a
                                // format of that many zeros. "0041" gives the format "0000", so 41
                                // + 1 becomes "0042", and a prefix "RT" makes "RT0042". "9999"
                                // grows to "10000". A non-numeric maximum throws and is caught.
                                string qrylen = max.Length.ToString();
                                char zro = '0';
                                StringBuilder zeroo = new StringBuilder();
                                zeroo.Append(zro, Convert.ToInt32(qrylen));

                                string max1 = (Convert.ToInt32(max) + 1).ToString(zeroo.ToString());



                                rcode = refno + max1;

                                txtRefNo.Text = rcode;
                            }
                        }

                        con.Close();
                    }
                    else
                    {
                        txtRefNo.Text = "";
                    }



                }
                else
                {
                    txtRefNo.Text = "";
                }

            }

            catch (SqlException ex)
            {
                ex.ToString();
                // Both catch blocks show the same fixed error box and drop the exception details.
                // Steps after the failing query do not run.
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                exp.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// WM_SYSCOMMAND with the SC_MOVE command, after masking off the low four bits, is
        /// swallowed so the window cannot be moved. Every other message goes on to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            int msgId = message.Msg;
            if (msgId == 0x0112)
            {
                if ((message.WParam.ToInt32() & 0xfff0) == 0xF010)
                {
                    return;
                }
            }
            base.WndProc(ref message);
        }

        private void ReturnForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login imain = (Login)Owner; //refer to the mainform
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form. Cancel leaves it open with all entered data intact.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        
    }
}
