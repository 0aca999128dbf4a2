/*
 * Prepares an order-booking screen in a Windows Forms point-of-sale program and reads all of its
 * settings from SQL Server when the form loads. The load handler reads the parent window's caption
 * for the session, firm and date, then reads per-machine flags from APOS_Attributes that show or
 * hide optional controls. It picks the POS code by machine name or local IPv4 address, and that
 * POS code then selects the stock location and a provisional customer code. It also applies
 * tax-structure changes due on the session date. Every query shares one connection and adapter
 * field, opening and closing the connection around each command. The checkbox handlers show or
 * hide the settlement-mode and bank-transfer inputs, and the move command is kept from reaching
 * the base window procedure.
 */
namespace POS
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class Order_Booking : Form
    {
        /// <summary>
        /// Runs the whole form setup as one sequence inside a single try block. Any SQL or other
        /// exception stops the remaining steps and shows the same generic error box. The order of
        /// steps matters: the POS code must be in cmbPOS before the location and temporary-customer
        /// lookups, because both of those queries read cmbPOS.Text.
        /// </summary>
        private void Order_Booking_Load(object sender, EventArgs e)
        {
            try
            {
                Login login = (Login)this.MdiParent;
                // Starts with every split-settlement and bank-transfer input hidden. The two
                // checkbox handlers further down reveal them later. Save stays disabled until
                // other code in the form enables it.
                this.label32.Visible = false;
                this.txtCash.Visible = false;
                this.label33.Visible = false;
                this.txtCreditCard.Visible = false;
                this.label34.Visible = false;
                this.txtCustCredit.Visible = false;
                this.label35.Visible = false;
                this.txtCheque.Visible = false;
                this.chkBTransfer.Visible = false;
                this.label23.Visible = false;
                this.txtTAmount.Visible = false;
                this.label37.Visible = false;
                this.cmbBankName.Visible = false;
                this.chkMSMode.Visible = true;
                this.btnSaveOrder.Enabled = false;
                this.ratetext = "Order Booking";
                // Each APOS_Attributes lookup follows the same pattern: it reads the Active flag
                // for one named attribute on this machine, and a missing row counts as "False".
                string cmdText = "select Active from APOS_Attributes where Attributes='Show Date on Order' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(cmdText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname ?? "");
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.sdo = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.sdo = "False";
                }
                // Only the exact string "True" shows the order-date label and picker; any other
                // stored value hides them.
                if (this.sdo == "True")
                {
                    this.label42.Visible = true;
                    this.dateOrder.Visible = true;
                }
                else
                {
                    this.label42.Visible = false;
                    this.dateOrder.Visible = false;
                }
                // Resets the entry fields for a new order: serial number 1, discount 0, and type
                // "N".
                this.txtSNo.Focus();
                this.txtSNo.Text = "1";
                this.txtDisc.Text = "0";
                this.cmbOBooking.Enabled = false;
                this.type = "N";
                // The session, firm and date are not queried; they are parsed out of the MDI
                // parent's caption, so that caption's layout is a precondition for this form.
                string text = this.MdiParent.Text;
                // IndexOf("--") + 1 starts the search text at the second dash. When "--" is
                // missing, IndexOf returns -1, so the search covers the whole caption from index
                // 0.
                string input = text.Substring(text.IndexOf("--") + 1);
                // The session is the first digits-dash-digits run, for example "5-6". When there
                // is no such run, Match.Value is an empty string.
                this.session = new Regex(@"(\d+)[-](\d+)").Match(input).Value;
                // The firm is the text between "->" and the next double space, trimmed; "x ->
                // Alpha Store  y" yields "Alpha Store". If no double space follows "->", the
                // computed length is negative, Substring throws, and the catch shows the generic
                // error.
                this.firm = text.Substring(text.IndexOf("->") + 2, text.IndexOf("  ", text.IndexOf("->") + 2) - (text.IndexOf("->") + 2)).Trim();
                // The first run of digits/digits/digits in the caption becomes the order date. The
                // same string is then copied into the date field and both date pickers.
                this.dateOrder.Text = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text).Value;
                this.date = this.dateOrder.Text;
                this.dateTimePicker2.Text = this.date;
                this.dateTimePicker3.Text = this.date;
                // The Show Order Service Charge flag controls the service charge amount and
                // percentage fields together: all four controls are shown only when the flag is
                // exactly "True".
                string str4 = "select Active from APOS_Attributes where Attributes='Show Order Service Charge' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str4, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname ?? "");
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.showSChrg = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.showSChrg = "False";
                }
                if (this.showSChrg == "True")
                {
                    this.label40.Visible = true;
                    this.txtSChrgAmt.Visible = true;
                    this.label41.Visible = true;
                    this.txtSChrgPer.Visible = true;
                }
                else
                {
                    this.label40.Visible = false;
                    this.txtSChrgAmt.Visible = false;
                    this.label41.Visible = false;
                    this.txtSChrgPer.Visible = false;
                }
                // From this point mname holds the Windows machine name. Every later lookup by
                // machine or system name uses it.
                this.mname = Environment.MachineName;
                // Level from AUTO_PCPOS decides how the POS list is built: "Single" binds the
                // combo box to one source. Any other value, including the "All" default used when
                // no row exists, lists every firm POS code and preselects the assigned one.
                string str5 = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                this.da = new SqlDataAdapter(str5, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@System_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_PCPOS");
                if (this.ds.Tables["AUTO_PCPOS"].Rows.Count > 0)
                {
                    this.pcpos = this.ds.Tables["AUTO_PCPOS"].Rows[0]["Level"].ToString();
                }
                else
                {
                    this.pcpos = "All";
                }
                // Only the first AUTO_Operator row is read. Its Type chooses whether POS
                // assignments are looked up by machine name ("Operator", also the default) or by
                // IP address (anything else).
                string str6 = "select Type from AUTO_Operator";
                this.da = new SqlDataAdapter(str6, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_Operator");
                if (this.ds.Tables["AUTO_Operator"].Rows.Count > 0)
                {
                    this.operat = this.ds.Tables["AUTO_Operator"].Rows[0]["Type"].ToString();
                }
                else
                {
                    this.operat = "Operator";
                }
                if (this.operat == "Operator")
                {
                    if (this.pcpos == "Single")
                    {
                        // Single mode in operator lookup: the combo box is bound to this machine's
                        // active APOS_IPOperator rows and the first one is selected. If none
                        // exist, it falls back to every POS code of the firm.
                        string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        this.da = new SqlDataAdapter(str7, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mname);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds, "APOS_IPOperator");
                        if (this.ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            this.cmbPOS.DataSource = this.ds.Tables["APOS_IPOperator"];
                            this.cmbPOS.DisplayMember = "POS_Code";
                            this.cmbPOS.SelectedIndex = 0;
                        }
                        else
                        {
                            string str8 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            this.da = new SqlDataAdapter(str8, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // A separate dataset, dsSName, holds the assignment rows so they stay
                        // available after ds is reused for the firm's POS list.
                        string str9 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        this.da = new SqlDataAdapter(str9, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mname);
                        this.dsSName = new DataSet();
                        this.da.Fill(this.dsSName, "APOS_IPOperator");
                        if (this.dsSName.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            string str10 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            this.da = new SqlDataAdapter(str10, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                // Binding with SelectedIndex -1 followed by setting Text lists all
                                // firm POS codes while showing the assigned code. If the firm has
                                // no POS rows, only the Text is set.
                                this.cmbPOS.SelectedIndex = -1;
                            }
                            this.cmbPOS.Text = this.dsSName.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str11 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            this.da = new SqlDataAdapter(str11, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    string str12 = "";
                    // Takes the first IPv4 address of this host as the key for the IP-based
                    // lookup. If the host has none, an empty string is used.
                    foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                    {
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            str12 = address.ToString();
                            break;
                        }
                    }
                    if (str12 == "")
                    {
                        this.mip = "";
                    }
                    else
                    {
                        this.mip = str12;
                    }
                    if (this.pcpos == "Single")
                    {
                        // Unlike the operator branch, the IP lookups do not filter on Active='Y'.
                        string str13 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        this.da = new SqlDataAdapter(str13, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mip);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds, "APOS_IPOperator");
                        if (this.ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            // In single IP mode with a match, only the combo box text is set and
                            // no list is bound, so the box shows the assigned code with nothing
                            // else to choose from.
                            this.cmbPOS.Text = this.ds.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str14 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            this.da = new SqlDataAdapter(str14, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        string str15 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        this.da = new SqlDataAdapter(str15, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mip);
                        this.dsip = new DataSet();
                        this.da.Fill(this.dsip, "APOS_IPOperator");
                        if (this.dsip.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            string str16 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            this.da = new SqlDataAdapter(str16, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = -1;
                            }
                            this.cmbPOS.Text = this.dsip.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str17 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            this.da = new SqlDataAdapter(str17, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                }
                // Loads the sales-person suggestions for txtSP. SP handles its own errors, so a
                // failure there does not stop this load.
                this.SP();
                // The Search Cust. Identifier Wise flag only changes the customer field's caption:
                // anything other than exactly "False" shows "Cust. ID." instead of "Mobile No.".
                string str18 = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str18, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.searchcustid = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.searchcustid = "False";
                }
                if (this.searchcustid == "False")
                {
                    this.label4.Text = "Mobile No.";
                }
                else
                {
                    this.label4.Text = "Cust. ID.";
                }
                // Cities and titles are bound with SelectedIndex -1, so nothing is preselected.
                // The default title read next then overwrites the title text when
                // APOS_DefaultTitle has a row.
                string str19 = "select City from AUTO_City";
                this.da = new SqlDataAdapter(str19, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_City");
                if (this.ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    this.cmbCity.DataSource = this.ds.Tables["AUTO_City"];
                    this.cmbCity.DisplayMember = "City";
                    this.cmbCity.SelectedIndex = -1;
                }
                string str20 = "select Title from APOS_Title";
                this.da = new SqlDataAdapter(str20, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Title");
                if (this.ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    this.cmbTitle.DataSource = this.ds.Tables["APOS_Title"];
                    this.cmbTitle.ValueMember = "Title";
                    this.cmbTitle.SelectedIndex = -1;
                }
                string str21 = "select Default_Title from APOS_DefaultTitle";
                this.da = new SqlDataAdapter(str21, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultTitle");
                if (this.ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                {
                    this.cmbTitle.Text = this.ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                }
                // Item descriptions of the current firm are loaded into txtCode's suggestion list,
                // and focus is placed on that box.
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                string selectText = "select distinct Description from APOS_Item_Master where Firm=@Firm";
                this.da = new SqlDataAdapter(selectText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    source.Add(this.dt.Rows[i][0].ToString());
                }
                this.txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtCode.AutoCompleteCustomSource = source;
                base.ActiveControl = this.txtCode;
                string str23 = "select RoundOffTax,RoundOffValue,Value_Type,Tax_Type from APOS_RoundOff";
                this.da = new SqlDataAdapter(str23, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_RoundOff");
                if (this.ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                {
                    this.roundtax = Convert.ToDouble(this.ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString());
                    this.roundvalue = Convert.ToDouble(this.ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString());
                    this.valuetype = this.ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                    this.taxtype = this.ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                }
                // The location of the POS code now in cmbPOS wins. The default location flagged
                // Default_Set='True' is used only when APOS_LocationAssign has no row for that
                // code.
                string str24 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                this.da = new SqlDataAdapter(str24, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                string str25 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                this.da = new SqlDataAdapter(str25, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_LocationAssign");
                if (this.ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // Tax-structure changes with an effect date equal to the session date are applied
                // now. The date is passed as text and converted with SQL style 103, which expects
                // day/month/year.
                string str26 = "select Group_Code,POS_Code,Old_TaxStruc,New_TaxStruc,Status,Effect_Date from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)";
                this.da = new SqlDataAdapter(str26, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Effect_Date", this.date);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // collectionrows0 keeps a reference to the first table, so the loop still walks
                // the change rows after this.dt is reassigned inside it.
                EnumerableRowCollection<DataRow> collectionrows0 = System.Data.DataTableExtensions.AsEnumerable(this.dt);
                foreach (DataRow rowdt in collectionrows0)
                {
                    // The change row's New_TaxStruc decides the Tax_Type label: "NT" gives
                    // "N-NonTaxable" and every other code gives "T-Taxable".
                    if (rowdt["New_TaxStruc"].ToString() == "NT")
                    {
                        this.TaxType = "N-NonTaxable";
                    }
                    else
                    {
                        this.TaxType = "T-Taxable";
                    }
                    // Selects the items of the affected group and POS code that still carry the
                    // old tax code, then updates each one on its own with a separate open, execute
                    // and close.
                    string str27 = "select Item_Code  from APOS_Item_Master where Item_Group=@Item_Group and Tax=@Tax and POS_Code=@POS_Code";
                    this.da = new SqlDataAdapter(str27, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Item_Group", rowdt["Group_Code"].ToString());
                    this.da.SelectCommand.Parameters.AddWithValue("@Tax", rowdt["Old_TaxStruc"].ToString());
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", rowdt["POS_Code"].ToString());
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    EnumerableRowCollection<DataRow> collectionrows1 = System.Data.DataTableExtensions.AsEnumerable(this.dt);
                    foreach (DataRow rowdt1 in collectionrows1)
                    {
                        string str30 = "update APOS_Item_Master set Tax=@Tax, Tax_Type=@Tax_Type where Item_Code=@Item_Code";
                        this.cmd = new SqlCommand(str30, this.con);
                        this.cmd.Parameters.AddWithValue("@Tax", rowdt["New_TaxStruc"].ToString());
                        this.cmd.Parameters.AddWithValue("@Tax_Type", this.TaxType);
                        this.cmd.Parameters.AddWithValue("@Item_Code", rowdt1["Item_Code"].ToString());
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                    // After a change row is applied, every change row with its effect date is
                    // deleted, so the same change is not applied again on the next load.
                    string str31 = "delete from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)";
                    this.cmd = new SqlCommand(str31, this.con);
                    this.cmd.Parameters.AddWithValue("@Effect_Date", rowdt["Effect_Date"].ToString());
                    this.con.Open();
                    this.cmd.ExecuteNonQuery();
                    this.con.Close();
                }
                // Bank names fill the bank-transfer combo box with no selection. That box stays
                // hidden until chkBTransfer is checked.
                string str32 = "select BankName from AUTO_BankMaster";
                this.da = new SqlDataAdapter(str32, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_BankMaster");
                if (this.ds.Tables["AUTO_BankMaster"].Rows.Count > 0)
                {
                    this.cmbBankName.DataSource = this.ds.Tables["AUTO_BankMaster"];
                    this.cmbBankName.DisplayMember = "BankName";
                    this.cmbBankName.SelectedIndex = -1;
                }
                // Overrides the earlier Visible = true: the settlement-mode checkbox shows only
                // when the Multiple Settlement Mode flag is exactly "True".
                string str33 = "select Active from APOS_Attributes where Attributes='Multiple Settlement Mode' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str33, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.mscheck = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    if (this.mscheck == "True")
                    {
                        this.chkMSMode.Visible = true;
                    }
                    else
                    {
                        this.chkMSMode.Visible = false;
                    }
                }
                else
                {
                    this.chkMSMode.Visible = false;
                }
                // The negative stock, Active Enter and reorder flags are only stored here as cqoh,
                // ae and reorder. Apart from the reorder check at the end of this handler, they
                // are read elsewhere in the form.
                string str34 = "select Active from APOS_Attributes where Attributes='Order Not Allow Negative Entity on Hand' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str34, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.cqoh = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.cqoh = "False";
                }
                string strAE = "select Active from APOS_Attributes where Attributes='Active Enter' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(strAE, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.ae = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.ae = "False";
                }
                string str35 = "select Active from APOS_Attributes where Attributes='Reorder Level Warning' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str35, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.reorder = this.ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.reorder = "False";
                }
                // Reads the firm's address, phone and tax number from PCS_INFO for later use. If
                // the company row is missing, these fields keep their earlier values.
                string str36 = "select Address,Address1,City,State,Country,PinCode,Office_PhoneNo,TIN_No from PCS_INFO where Company_Name=@Company_Name";
                this.da = new SqlDataAdapter(str36, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Company_Name", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "PCS_Info");
                if (this.ds.Tables["PCS_Info"].Rows.Count > 0)
                {
                    this.add = this.ds.Tables["PCS_Info"].Rows[0]["Address"].ToString();
                    this.add1 = this.ds.Tables["PCS_Info"].Rows[0]["Address1"].ToString();
                    this.city = this.ds.Tables["PCS_Info"].Rows[0]["City"].ToString();
                    this.state = this.ds.Tables["PCS_Info"].Rows[0]["State"].ToString();
                    this.country = this.ds.Tables["PCS_Info"].Rows[0]["Country"].ToString();
                    this.pin = this.ds.Tables["PCS_Info"].Rows[0]["PinCode"].ToString();
                    this.contact = this.ds.Tables["PCS_Info"].Rows[0]["Office_PhoneNo"].ToString();
                    this.TIN = this.ds.Tables["PCS_Info"].Rows[0]["TIN_No"].ToString();
                }
                string str37 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                this.da = new SqlDataAdapter(str37, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "PCS_Info");
                if (this.ds.Tables["PCS_Info"].Rows.Count > 0)
                {
                    // Builds the sno text from a fixed prefix and the first admin user's office
                    // phone. A fixed full string is used when no admin row exists.
                    this.sno = "Developed by TELRONO-" + this.ds.Tables["PCS_Info"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    this.sno = "Developed by TELRONO-5550100199";
                }
                // A customer code already reserved for this POS in APOS_TempCustomer is reused.
                // Otherwise a new code is generated and reserved.
                string str38 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                this.da = new SqlDataAdapter(str38, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_TempCustomer");
                if (this.ds.Tables["APOS_TempCustomer"].Rows.Count > 0)
                {
                    this.txtCustCode.Text = this.ds.Tables["APOS_TempCustomer"].Rows[0]["Customer_Code"].ToString();
                }
                else
                {
                    string str39 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                    this.da = new SqlDataAdapter(str39, this.con);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_Transaction_Type");
                    if (this.ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        // Ref_Auto equal to 1 turns on automatic numbering; Prefix goes in front
                        // of the stored number. If no transaction-type row exists, no keeps its
                        // earlier value.
                        this.no = Convert.ToInt32(this.ds.Tables["APOS_Transaction_Type"].Rows[0]["Ref_Auto"].ToString());
                        this.refno = this.ds.Tables["APOS_Transaction_Type"].Rows[0]["Prefix"].ToString();
                    }
                    if (this.no == 1)
                    {
                        string str40 = "select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                        this.cmd = new SqlCommand(str40, this.con);
                        this.con.Open();
                        SqlDataReader reader = this.cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            string str41 = reader[0].ToString();
                            // An empty MAX result means no reference number has been defined. The
                            // user is told, and custcode and the code box are left unchanged.
                            if (str41 == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                this.custcode = str41;
                                this.txtCustCode.Text = this.refno + str41;
                            }
                        }
                        this.con.Close();
                    }
                    else
                    {
                        this.txtCustCode.Text = this.txtCustCode.Text.Trim();
                    }
                    if (this.no == 1)
                    {
                        // Increments the numeric part of the code and keeps its width with leading
                        // zeros. For example, custcode "0041" gives digits "0041" of length 4, so
                        // the format is "0000"; 41 + 1 = 42, formatted as "0042".
                        string input2 = Regex.Match(this.custcode, @"\d+").Value;
                        int length = input2.Length;
                        string str42 = length.ToString();
                        char paddingChar = '0';
                        StringBuilder builder = new StringBuilder();
                        builder.Append(paddingChar, Convert.ToInt32(str42));
                        length = Convert.ToInt32(input2) + 1;
                        string str43 = length.ToString(builder.ToString());
                        // Stores the next number back in APOS_Transaction_Type, then records the
                        // displayed code against this POS in APOS_TempCustomer, so the next load
                        // reuses it instead of generating another.
                        string str44 = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Customer Code'";
                        this.cmd = new SqlCommand(str44, this.con);
                        this.cmd.Parameters.AddWithValue("@Reference_No", str43);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                        string str45 = "insert into APOS_TempCustomer(Customer_Code,POS_Code)values(@Customer_Code,@POS_Code)";
                        this.cmd = new SqlCommand(str45, this.con);
                        this.cmd.Parameters.AddWithValue("@Customer_Code", this.txtCustCode.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                }
                if (this.reorder == "True")
                {
                    // Selects items whose reorder level exceeds FQOH. Both columns are cast to
                    // float in SQL, so the comparison is numeric rather than textual.
                    string str46 = "select Item_Code,Item_Description from APOS_PurchaseMaster where CAST(ReOrder_Level as Float)>CAST(FQOH as Float)";
                    this.da = new SqlDataAdapter(str46, this.con);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    StringBuilder builder2 = new StringBuilder();
                    foreach (DataRow row in this.dt.Rows)
                    {
                        foreach (DataColumn column3 in this.dt.Columns)
                        {
                            // Each cell adds a line with the column name, a tab and the value. A
                            // row with code A1 adds "\nItem_Code\tA1" followed by its description
                            // line. When there are no rows, the text stays empty and no message
                            // appears.
                            builder2.Append("\n" + column3.ColumnName.ToString() + "\t" + row[column3.ColumnName].ToString());
                        }
                    }
                    if (builder2.ToString() != "")
                    {
                        MessageBox.Show(builder2.ToString(), "Reorder Level Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks show the same generic message, so the error code alone does
                // not tell SQL failures apart from other exceptions.
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closes the shared connection in case an exception was thrown between an Open and
                // its Close.
                this.con.Close();
            }
        }

        /// <summary>
        /// Filters window messages before the base class sees them. Returning early means Windows
        /// never gets that message for this form.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            switch (message.Msg)
            {
                case 0x112:
                    // Masking with 0xfff0 clears the low four bits of WParam, so 0xf010 and values
                    // such as 0xf012 both match and are dropped. Every other message, and other
                    // WParam values of 0x112, go to base.WndProc.
                    if ((message.WParam.ToInt32() & 0xfff0) == 0xf010)
                    {
                        return;
                    }
                    break;
            }
            base.WndProc(ref message);
        }

        private void Order_Booking_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login login = (Login)this.MdiParent;
        }

        /// <summary>
        /// Shows the cash, credit card, customer credit and cheque inputs plus the bank-transfer
        /// checkbox when the box is checked, and hides them when it is unchecked.
        /// </summary>
        private void chkMSMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkMSMode.Checked)
            {
                this.label32.Visible = true;
                this.txtCash.Visible = true;
                this.label33.Visible = true;
                this.txtCreditCard.Visible = true;
                this.label34.Visible = true;
                this.txtCustCredit.Visible = true;
                this.label35.Visible = true;
                this.txtCheque.Visible = true;
                this.chkBTransfer.Visible = true;
            }
            if (!this.chkMSMode.Checked)
            {
                this.label32.Visible = false;
                this.txtCash.Visible = false;
                this.label33.Visible = false;
                this.txtCreditCard.Visible = false;
                this.label34.Visible = false;
                this.txtCustCredit.Visible = false;
                this.label35.Visible = false;
                this.txtCheque.Visible = false;
                this.chkBTransfer.Visible = false;
                // Unchecking bank transfer here raises chkBTransfer_CheckedChanged, which also
                // hides the transfer amount and bank name controls.
                this.chkBTransfer.Checked = false;
            }
        }

        /// <summary>
        /// Shows the transfer amount and bank name controls only while bank transfer is checked.
        /// </summary>
        private void chkBTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBTransfer.Checked)
            {
                this.label23.Visible = true;
                this.txtTAmount.Visible = true;
                this.label37.Visible = true;
                this.cmbBankName.Visible = true;
            }
            if (!this.chkBTransfer.Checked)
            {
                this.label23.Visible = false;
                this.txtTAmount.Visible = false;
                this.label37.Visible = false;
                this.cmbBankName.Visible = false;
            }
        }

        /// <summary>
        /// Opens a ListofUser window owned by this form and does not wait for it to close.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.str = "Order Booking";
            ListofUser user = new ListofUser(this);
            // Before the window is shown, the caption text, the cmbPOS control itself, the firm
            // and the session are passed to user.TXTSSNData through a delPassData delegate.
            new delPassData(user.TXTSSNData)(this.str, this.cmbPOS, this.firm, this.session);
            user.Owner = this;
            user.Show();
        }

        /// <summary>
        /// Fills txtSP's suggestion list with the distinct names of employees whose designation is
        /// Sales Person.
        /// </summary>
        private void SP()
        {
            try
            {
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                string selectCommandText = "select distinct Employee_Name from AUTO_Employee where Designation_Name='Sales Person'";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    source.Add(this.dt.Rows[i][0].ToString());
                }
                this.txtSP.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtSP.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtSP.AutoCompleteCustomSource = source;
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
    }
}
