namespace POS
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class Order_Booking : Form
    {
        private DataLAccess dlac = new DataLAccess();
        private SqlCommand cmd;
        private SqlDataReader reader;
        private DataSet dsSName;
        private DataSet dsip;
        public int copies;
        public int getcquan;
        public int modindex = -1;
        public int no;
        public int rowIndex;
        public double calVAT1;
        public double calVAT2;
        public double caldiscount1;
        public double caldiscount2;
        public double chrgamt;
        public double chrgper;
        public double discount1;
        public double discount3;
        public double getroundvalue;
        public double quan;
        public double quantity;
        public double rate;
        public double round;
        public double round1;
        public double roundtax;
        public double roundvalue;
        public double spcomm;
        public double spcommamt;
        public double stvalue;
        public double total;
        public double totalDiscount;
        public double totalVAT;
        public double value;
        public double values;
        public double vat;
        public double vat1;
        public double vat2;
        public double vtvalue;
        public string Header;
        public string Structaxtype;
        public string Structaxtype1;
        public string TIN;
        public string TaxType;
        public string add;
        public string add1;
        public string assignloc;
        public string bchand1;
        public string billprint;
        public string billtype;
        public string btransfer;
        public string cashpayment;
        public string cid;
        public string city;
        public string cntno;
        public string code;
        public string contact;
        public string country;
        public string cqoh;
        public string cumtype;
        public string cumtype1;
        public string custcode;
        public string freewith;
        public string itemdesc;
        public string itemrateget;
        public string l;
        public string mdate;
        public string mip;
        public string mname;
        public string mscheck;
        public string msmode;
        public string nonTaxAmt;
        public string nontax;
        public string oetype;
        public string operat;
        public string optype;
        public string orderNo;
        public string ordertype;
        public string pcpos;
        public string pin;
        public string ratetext;
        public string refno;
        public string reorder;
        public string sdo;
        public string searchcustid;
        public string session;
        public string showSChrg;
        public string sno;
        public string state;
        public string stax1;
        public string str;
        public string subvalue1;
        public string taxcode1;
        public string taxod;
        public string taxon;
        public string taxon1;
        public string taxtype;
        public string tsn;
        public string type;
        public string valuetype;

        public Order_Booking()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Called from the customer list ("Order Booking" caption) with the chosen customer code.
        /// The mobile number, or the card identifier when the machine searches by card, goes into
        /// the lookup box first, whose own handler then finds the customer; the chosen row's code,
        /// name, e-mail, card and city are written after it.
        /// </summary>
        public void PassValue(string get)
        {
            try
            {
                string query = "select Cust_Code,Cust_Name,Cust_MobileNo,Cust_EmailId,Cust_Identifier,Cust_City from APOS_Customer where Cust_Code=@Cust_Code";
                this.da = new SqlDataAdapter(query, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", get);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Customer");
                if (this.ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    DataRow dr = this.ds.Tables["APOS_Customer"].Rows[0];
                    if (this.searchcustid == "False")
                    {
                        this.txtCustPhoneNo.Text = dr["Cust_MobileNo"].ToString();
                    }
                    else
                    {
                        this.txtCustPhoneNo.Text = dr["Cust_Identifier"].ToString();
                    }
                    this.txtCustCode.Text = dr["Cust_Code"].ToString();
                    this.txtCustName.Text = dr["Cust_Name"].ToString();
                    this.txtAddress.Text = dr["Cust_EmailId"].ToString();
                    this.txtCard.Text = dr["Cust_Identifier"].ToString();
                    this.cmbCity.Text = dr["Cust_City"].ToString();
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Called from the item list ("Item Code" caption): puts the chosen item in the entry
        /// fields and loads its stock, MRP, rate and discount through get(). The list then moves
        /// the focus to the quantity.
        /// </summary>
        public void PassValue1(string get, string get1)
        {
            this.txtCode.Text = get;
            this.txtDescription.Text = get1;
            this.get();
        }

        /// <summary>
        /// Called from the rate list with the chosen rate. Focus then moves to the quantity.
        /// </summary>
        public void PassRate(string rate)
        {
            this.txtRate.Text = rate;
            this.numericUpDown3.Focus();
        }

        /// <summary>
        /// Clears the form after a new order is saved (or its saving failed): the order, customer,
        /// item, totals and settlement fields and the grid. The customer code takes the code still
        /// reserved for the counter, else keeps the next code the save put there (as the modify and
        /// cancel resets do), and saving is off again until the lines are done.
        /// </summary>
        private void GETRESET()
        {
            try
            {
                this.dataGridView1.DataSource = null;
                this.dataGridView1.Rows.Clear();
                this.dataGridView1.RowHeadersVisible = true;
                this.dataGridView1.Columns[0].Visible = true;
                this.btnSaveOrder.Enabled = false;
                this.cmbOBooking.Text = "";
                this.txtOrderNo.Text = "";
                this.txtSNo.Text = "1";
                this.txtCode.Text = "";
                this.txtDescription.Text = "";
                this.txtRate.Text = "0";
                this.numericUpDown3.Value = 1;
                this.txtDisc.Text = "0";
                this.txtQOH.Text = "";
                this.txtMRP.Text = "";
                this.txtSP.Text = "";
                this.txtSTotal.Text = "";
                this.txtDiscount.Text = "";
                this.txtTaxAmt.Text = "";
                this.txtVAT.Text = "";
                this.txtOtherTax.Text = "";
                this.txtNAmount.Text = "";
                this.txtAdvanceAmt.Text = "";
                this.txtDiscount1.Text = "";
                this.txtTotalAmount.Text = "";
                this.txtCustName.Text = "";
                this.txtCustPhoneNo.Text = "";
                this.txtCard.Text = "";
                this.txtAddress.Text = "";
                this.cmbCity.Text = "";
                this.txtRemark.Text = "";
                this.txtBInst.Text = "";
                this.txtDMsg.Text = "";
                this.txtSChrgAmt.Text = "";
                this.txtSChrgPer.Text = "";
                this.txtCash.Text = "";
                this.txtCreditCard.Text = "";
                this.txtCustCredit.Text = "";
                this.txtCheque.Text = "";
                this.txtTAmount.Text = "";
                this.cmbBankName.Text = "";
                this.cmbSettMode.Text = "";
                this.PRODUCTPIC.Image = null;
                this.dateTimePicker2.Text = this.date;
                this.dateTimePicker3.Text = this.date;
                string selectcust = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                this.da = new SqlDataAdapter(selectcust, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.txtCustCode.Text = this.ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                }
                this.txtCode.Focus();
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Lists the counter's pending orders of the chosen type again, as choosing "M-Modify"
        /// does, and then clears the form as GETRESET does, so the next order can be picked.
        /// </summary>
        private void GETMRESET()
        {
            try
            {
                string s = "select Order_No from APOS_OrderPrint where POS_Code=@POS_Code and Order_Status='P' and Order_Type=@Order_Type and Session=@Session order by len(Order_No),Order_No";
                this.da = new SqlDataAdapter(s, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Order_Type", this.cmbOType.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbOBooking.DataSource = this.ds.Tables[0];
                    this.cmbOBooking.DisplayMember = "Order_No";
                    this.cmbOBooking.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                this.con.Close();
            }
            this.GETRESET();
        }

        /// <summary>
        /// The form sees the keys before its controls (KeyPreview), as ReturnForm does. Enter in
        /// the item code loads the item (get), in an empty code it goes on to Done, elsewhere it
        /// moves to the next control. F1 lists the items and F2 the customers, F3 modifies or
        /// deletes the selected line, F8 adds the entered item to the order (a new order starts
        /// with its first line) and Up and Down move the line selection.
        /// </summary>
        private void Order_Booking_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.txtCode.Focused && e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (string.IsNullOrEmpty(this.txtCode.Text.Trim()))
                {
                    this.btnSave.Focus();
                }
                else
                {
                    this.get();
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.F1)
            {
                this.str = "Item Code";
                ListofUser user = new ListofUser(this);
                new delPassData(user.TXTSSNData)(this.str, this.cmbPOS, this.firm, this.session);
                user.Owner = this;
                user.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.pictureBox1_Click(sender, e);
            }
            if (e.KeyCode == Keys.F3)
            {
                this.ROWSELECTION();
            }
            if (e.KeyCode == Keys.F8)
            {
                if (this.type == "N" && this.dataGridView1.DataSource == null)
                {
                    this.NEWORDER();
                }
                this.addModifyItemGrid();
            }
            if (e.KeyCode == Keys.Up)
            {
                this.moveUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.moveDown();
            }
        }

        /// <summary>
        /// Starts a new order (N-New, the reset after a save and toolStripNew leave the grid
        /// unbound): its number is the current number of the chosen order type's series, which the
        /// save moves on past it, and the grid is bound to an empty table of the columns the lines
        /// are added to (addModifyItemGrid adds them through the grid's DataSource).
        /// </summary>
        private void NEWORDER()
        {
            try
            {
                this.oetype = this.cmbOType.Text.Trim();
                string s = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                this.cmd = new SqlCommand(s, this.con);
                this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.cmd.Parameters.AddWithValue("@OrderBill", this.oetype);
                this.cmd.Parameters.AddWithValue("@Session", this.session ?? "");
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                this.con.Open();
                // With no series for the type, MAX gives NULL: the number stays empty and the save
                // refuses the order.
                this.orderNo = this.cmd.ExecuteScalar().ToString();
                this.con.Close();
                this.txtOrderNo.Text = this.orderNo;
                DataTable lines = new DataTable();
                foreach (DataGridViewColumn column in this.dataGridView1.Columns)
                {
                    if (column.DataPropertyName != "")
                    {
                        lines.Columns.Add(column.DataPropertyName);
                    }
                }
                this.dataGridView1.AutoGenerateColumns = false;
                this.dataGridView1.DataSource = lines;
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            finally
            {
                this.con.Close();
            }
        }
    }
}
