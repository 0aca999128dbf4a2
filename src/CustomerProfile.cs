/*
 * Loads and edits a customer profile at a point-of-sale terminal, working against SQL Server
 * through one SqlConnection built from the connection string of a DataLAccess instance. On load it
 * parses the session, firm and date out of the MDI parent's title, picks the POS code for this
 * machine from the PC level and operator settings, and fills the lookup combos and the group grid.
 * It then reuses a customer code already reserved for this POS and machine in APOS_TempCustomer,
 * or takes the next number from APOS_Transaction_Type and reserves it there. PassValue and
 * PassValue1 are public entry points that load a customer by code or set the vehicle type text.
 * Each query reassigns the shared fields da, ds, dt and cmd, so they only hold the latest result.
 */
namespace POS
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Net;
    using System.Net.Sockets;
    using System.Management;
    using System.Text.RegularExpressions;

    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Shared by every query in the form: each step creates a new adapter, command or DataSet
        /// here before use, so nothing in these fields outlives the next query.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// The form's own connection, replaced in the constructor by one built from dlac's
        /// connection string; every Open in this class is paired with a Close, and Load closes it
        /// again in its finally block.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataTable dt;
        public string bgImage;
        public string imgname;
        /// <summary>
        /// Holds the Active value of the 'Other Character' attribute for this machine as text; it
        /// stays "False" when no such row exists.
        /// </summary>
        public string ochar = "False";
        private SqlDataReader reader;
        public string custimg;
        public string check;
        /// <summary>
        /// The customer code last passed to PassValue, also copied into cmbCustCode.
        /// </summary>
        public string ccode;
        public string str;
        /// <summary>
        /// Prefix read from APOS_Transaction_Type; the shown customer code is this prefix followed
        /// by the raw reference number.
        /// </summary>
        public string refno;
        /// <summary>
        /// The raw Reference_No before the prefix is added; Load parses its digits to work out the
        /// next number and uses it as the expected current value in the update.
        /// </summary>
        public string custcode;
        public string disc;
        public string date;
        public string discount;
        public string searchcustid;
        public string credittype;
        public string credit;
        public string type;
        public string chkactive;
        /// <summary>
        /// operat comes from AUTO_Operator and pcpos from AUTO_PCPOS; together they choose how Load
        /// picks the POS code. mname is this machine's name and mip its first IPv4 address.
        /// </summary>
        public string operat;
        public string mname;
        public string mip;
        public string pcpos;
        /// <summary>
        /// session and firm are cut out of the MDI parent's title in Load; date is the first d/d/d
        /// group found in that title.
        /// </summary>
        public string session;
        public string firm;
        private bool checkpos;
        /// <summary>
        /// Reused for three things in Load: first the Ref_Auto flag (1 means automatic numbering),
        /// then the digit count of the reference, then the next reference number itself.
        /// </summary>
        public int no;
        private ToolTip tooltip = new ToolTip();
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem detailToolStripMenuItem;
        private ToolStripMenuItem summaryToolStripMenuItem;
        private Button btnClose;
        private Button btnDelete;
        private Button btnNew;
        private Button btnSave;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView datagrid;
        private DataGridViewTextBoxColumn Column1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label29;
        private DataGridView dataGridView2;
        private DateTimePicker dateTimePicker6;
        private Label label28;
        private TabPage tabPage4;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private TabPage tabPage5;
        private PictureBox pictureBox7;
        private NumericUpDown NDTFMembers;
        private TextBox txtRemarks;
        private TextBox txtPANNo;
        private TextBox txtPersonality;
        private TextBox txtLifeStyle;
        private TextBox txtEducation;
        private TextBox txtProfession;
        private TextBox txtDesignation;
        private TextBox txtCompany;
        private TextBox txtVNo;
        private ComboBox cmbVType;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private TabPage tabPage6;
        private DataGridView dataGridView4;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private RichTextBox rtxtComment;
        private Panel panel2;
        private PictureBox pictureBox5;
        private GroupBox groupBox2;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private TextBox txtCCredit;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker4;
        private ComboBox cmbCategory;
        private ComboBox cmbCCRating;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label21;
        private ComboBox cmbCustSource;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TextBox txtSpouseName;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker2;
        private Label label20;
        private Label label19;
        private Label label18;
        private DateTimePicker dateTimePicker1;
        private Label label17;
        private Label label16;
        private TextBox txtPhoneNo;
        private TextBox txtMobileNo;
        private Label label15;
        private Label label14;
        private ComboBox cmbCountry;
        private Label label13;
        private PictureBox pictureBox2;
        private ComboBox cmbLocality;
        private Label label12;
        private PictureBox pictureBox1;
        private ComboBox cmbState;
        private Label label11;
        private ComboBox cmbCity;
        private Label label10;
        private TextBox txtAddress;
        private Label label9;
        private ComboBox cmbTitle;
        private Label label4;
        private Label label3;
        private TextBox txtCName;
        private RichTextBox rtxtCustDislike;
        private RichTextBox rtxtCustLike;
        private Label label27;
        private Label label26;
        private TextBox txtIdentifier;
        private Label label42;
        private TextBox txtEmailId;
        private Label label41;
        private ComboBox cmbRCard;
        private Label label43;
        private ToolStripButton toolStripButton3;
        /// <summary>
        /// Public so other code can read or set the customer code this form works on.
        /// </summary>
        public ComboBox cmbCustCode;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private Button btnBrowse;
        private PictureBox pictureBox6;
        private Label label48;
        private DataGridView dataGridView1;
        private ListBox listBill;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label8;
        private Label label6;
        private Label label5;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private TabPage tabPage9;
        private DataGridView dataGridView5;
        private GroupBox groupBox3;
        private RadioButton rbtnCat;
        private RadioButton rbtnGrp;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private CheckedListBox checkedListBox1;
        private CheckBox checkBox1;
        private ComboBox cmbPOS;
        private Label label49;
        private DateTimePicker dateTimePicker7;
        private Label label50;
        private ComboBox cmbMemType;
        private Label label51;
        private TextBox txtPoint;
        private TextBox txtValue;
        private Label label53;
        private Label label52;
        private Label label56;
        private TextBox txtSCard;
        private Label label55;
        private TextBox txtSMob;
        private Label label54;
        private TextBox txtTIN;
        private Label label57;
        private ComboBox cmbMS;
        private Label label58;
        private TextBox txtSCode;
        private Label label7;
        private ComboBox cmbCT;
        private Label label61;
        private ComboBox cmbGRT;
        private Label label60;

        /// <summary>
        /// CreateConnection must run first, because the form's connection copies dlac.SqlCon's
        /// connection string; the size is set after InitializeComponent so it overrides the
        /// designer size with the primary screen's working area.
        /// </summary>
        public CustomerProfile()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
            base.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Drops one kind of window message and passes everything else to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // Masking WParam with 0xfff0 clears the low four bits before comparing, so only the
            // upper bits decide the match; a message with code 0x112 whose masked WParam equals
            // 0xF060 never reaches the base class.
            if ((msg == 0x112) && ((m.WParam.ToInt32() & 0xfff0) == 0xf060))
            {
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Loads the name, address, locality, city, country, phone, email and identifier of one
        /// customer into the form, filtered by both the given code and the POS code currently in
        /// cmbPOS, so cmbPOS must be set first.
        /// </summary>
        public void PassValue(string get)
        {
            try
            {
                this.ccode = get.ToString();
                // The code is shown in cmbCustCode before the query runs, so it stays there even
                // when the lookup fails.
                this.cmbCustCode.Text = this.ccode;
                string selectCommandText = "select Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_Country,Cust_PhoneNo,Cust_EmailId,Cust_Identifier from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", this.ccode);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_Customer");
                this.con.Close();
                // With no matching row, Rows[0] throws; the catch below swallows it and the text
                // fields keep their previous values.
                DataRow row = this.ds.Tables["APOS_Customer"].Rows[0];
                this.txtCName.Text = row["Cust_Name"].ToString();
                this.txtAddress.Text = row["Cust_Address"].ToString();
                this.cmbLocality.Text = row["Cust_Locality"].ToString();
                this.cmbCity.Text = row["Cust_City"].ToString();
                this.cmbCountry.Text = row["Cust_Country"].ToString();
                this.txtPhoneNo.Text = row["Cust_PhoneNo"].ToString();
                this.txtEmailId.Text = row["Cust_EmailId"].ToString();
                this.txtIdentifier.Text = row["Cust_Identifier"].ToString();
            }
            catch (SqlException exception)
            {
                // Errors are turned into strings and discarded, so a failed lookup shows no
                // message.
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
        }

        /// <summary>
        /// Sets only cmbVType's text; if the string is not in the combo's list the text is still
        /// shown.
        /// </summary>
        public void PassValue1(string get)
        {
            this.cmbVType.Text = get.ToString();
        }

        private void Customer_Profile_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Runs once when the form loads. The order matters: cmbPOS must hold a POS code before the
        /// APOS_TempCustomer lookup, because that lookup and the reservation insert both filter on
        /// it.
        /// </summary>
        private void Customer_Profile_Load(object sender, EventArgs e)
        {
            string str13;
            string str16;
            try
            {
                Login mdiParent = (Login) base.MdiParent;
                string text = base.MdiParent.Text;
                // The session is searched only from one character after the first "--"; with no
                // "--", IndexOf gives -1 and the search covers the whole title.
                string str2 = text.Substring(text.IndexOf("--") + 1);
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(str2);
                this.session = match.Value;
                // The firm is the text between the first "->" and the first double space; if the
                // title lacks a double space the length goes negative and Substring throws, which
                // ends in the error box below.
                this.firm = text.Substring(text.IndexOf("->") + 2, text.IndexOf("  ") - (text.IndexOf("->") + 2)).Trim();
                Regex regex2 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match2 = regex2.Match(text);
                this.date = match2.Value;
                this.dateTimePicker6.Text = this.date;
                this.txtSpouseName.Enabled = false;
                this.dateTimePicker1.Enabled = false;
                this.dateTimePicker2.Enabled = false;
                // The machine name selects this PC's level and, for operators, its POS mapping.
                this.mname = Environment.MachineName;
                string selectCommandText = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@System_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                // A machine with no AUTO_PCPOS row is treated as level "All", which follows the
                // non-Single branches below.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.pcpos = this.ds.Tables[0].Rows[0]["Level"].ToString();
                }
                else
                {
                    this.pcpos = "All";
                }
                // Only the first row of AUTO_Operator is read; an empty table counts as
                // "Operator".
                string str4 = "select Type from AUTO_Operator";
                this.da = new SqlDataAdapter(str4, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.operat = this.ds.Tables[0].Rows[0]["Type"].ToString();
                }
                else
                {
                    this.operat = "Operator";
                }
                // The operator path looks up APOS_IPOperator by machine name and only active
                // mappings; the other path looks it up by IPv4 address without the Active filter.
                if (this.operat == "Operator")
                {
                    if (this.pcpos == "Single")
                    {
                        // In Single mode the POS list is limited to the codes mapped to this
                        // machine, and the first one is selected.
                        string str5 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        this.da = new SqlDataAdapter(str5, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mname);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        if (this.ds.Tables[0].Rows.Count > 0)
                        {
                            this.cmbPOS.DisplayMember = "POS_Code";
                            this.cmbPOS.DataSource = this.ds.Tables[0];
                            this.cmbPOS.SelectedIndex = 0;
                        }
                        else
                        {
                            // No mapping for this machine: every POS code from APOS_SaleInfo is
                            // offered and the first is selected; if APOS_SaleInfo is empty, cmbPOS
                            // is left unbound.
                            string str6 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str6, this.con);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // The mapping result goes into a separate DataSet because ds is reused for
                        // the full POS list before the mapped code is read back.
                        string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        this.da = new SqlDataAdapter(str7, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mname);
                        DataSet set = new DataSet();
                        this.da.Fill(set);
                        if (set.Tables[0].Rows.Count > 0)
                        {
                            string str8 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str8, this.con);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                // The full list is bound with no selection, then the mapped code
                                // is written as text, so any POS can still be picked while this
                                // machine's code is preselected.
                                this.cmbPOS.SelectedIndex = -1;
                            }
                            this.cmbPOS.Text = set.Tables[0].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str9 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str9, this.con);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    string str10 = "";
                    // Takes the first IPv4 address of this host; IPv6 addresses are skipped and
                    // mip stays empty if none exists.
                    foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                    {
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            str10 = address.ToString();
                            break;
                        }
                    }
                    if (str10 == "")
                    {
                        this.mip = "";
                    }
                    else
                    {
                        this.mip = str10;
                    }
                    if (this.pcpos == "Single")
                    {
                        string str11 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        this.da = new SqlDataAdapter(str11, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mip);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        if (this.ds.Tables[0].Rows.Count > 0)
                        {
                            // In Single mode on this path only the text is set; cmbPOS is not
                            // bound to a list here.
                            this.cmbPOS.Text = this.ds.Tables[0].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str12 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str12, this.con);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // Same as the operator branch, but keyed by IP address.
                        str13 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        this.da = new SqlDataAdapter(str13, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mip);
                        DataSet set2 = new DataSet();
                        this.da.Fill(set2);
                        if (set2.Tables[0].Rows.Count > 0)
                        {
                            string str14 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str14, this.con);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = -1;
                            }
                            this.cmbPOS.Text = set2.Tables[0].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str15 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str15, this.con);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                }
                // Each lookup combo is bound to its table and then cleared with SelectedIndex -1,
                // so the form opens with nothing chosen; an empty table leaves the combo unbound.
                selectCommandText = "select distinct City from AUTO_City";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_City");
                if (this.ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    this.cmbCity.DataSource = this.ds.Tables[0];
                    this.cmbCity.DisplayMember = "City";
                    this.cmbCity.SelectedIndex = -1;
                }
                selectCommandText = "select Title from APOS_Title";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Title");
                if (this.ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    this.cmbTitle.DataSource = this.ds.Tables[0];
                    this.cmbTitle.DisplayMember = "Title";
                    this.cmbTitle.SelectedIndex = -1;
                }
                // Runs after the Title list is bound, so the default title is written over the
                // cleared selection; with several rows only the first is used.
                string str17 = "select Default_Title from APOS_DefaultTitle";
                this.da = new SqlDataAdapter(str17, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultTitle");
                if (this.ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                {
                    this.cmbTitle.Text = this.ds.Tables[0].Rows[0]["Default_Title"].ToString();
                }
                string str19 = "select Member_Type from APOS_CustomerLevel";
                this.da = new SqlDataAdapter(str19, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbMemType.DataSource = this.ds.Tables[0];
                    this.cmbMemType.DisplayMember = "Member_Type";
                    this.cmbMemType.SelectedIndex = -1;
                }
                selectCommandText = "select distinct State from AUTO_State";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_State");
                if (this.ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    this.cmbState.DataSource = this.ds.Tables[0];
                    this.cmbState.DisplayMember = "State";
                    this.cmbState.SelectedIndex = -1;
                }
                selectCommandText = "select distinct Country from AUTO_Country";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_Country");
                if (this.ds.Tables["AUTO_Country"].Rows.Count > 0)
                {
                    this.cmbCountry.DataSource = this.ds.Tables[0];
                    this.cmbCountry.DisplayMember = "Country";
                    this.cmbCountry.SelectedIndex = -1;
                }
                // Reads a per-machine switch; when the row is missing ochar falls back to "False".
                string str21 = "select Active from APOS_Attributes where Attributes='Other Character' and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str21, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Attributes");
                if (this.ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    this.ochar = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.ochar = "False";
                }
                string str22 = "select Locality_Name from AUTO_Location";
                this.da = new SqlDataAdapter(str22, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "AUTO_Location");
                if (this.ds.Tables["AUTO_Location"].Rows.Count > 0)
                {
                    this.cmbLocality.DataSource = this.ds.Tables[0];
                    this.cmbLocality.DisplayMember = "Locality_Name";
                    this.cmbLocality.SelectedIndex = -1;
                }
                string str23 = "select Loyality_Code from APOS_Loyality";
                this.da = new SqlDataAdapter(str23, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Loyality");
                if (this.ds.Tables["APOS_Loyality"].Rows.Count > 0)
                {
                    this.cmbCategory.DataSource = this.ds.Tables[0];
                    this.cmbCategory.DisplayMember = "Loyality_Code";
                    this.cmbCategory.SelectedIndex = -1;
                }
                // Filled into dt rather than ds so the grid keeps its own table while ds is reused
                // by later queries.
                string str24 = "select distinct GroupCode from APOS_Group_Master";
                this.da = new SqlDataAdapter(str24, this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                this.dataGridView2.AutoGenerateColumns = false;
                // Columns are not generated, so the first designer column is bound by name to
                // GroupCode; the grid must have at least one column or this line throws.
                this.dataGridView2.Columns[0].Name = "GroupCode";
                this.dataGridView2.Columns[0].DataPropertyName = "GroupCode";
                this.dataGridView2.DataSource = this.dt;
                // A code already reserved for this POS and machine is reused, so reopening the
                // form does not consume a new number.
                string str25 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code and Machine_Name=@Machine_Name";
                this.da = new SqlDataAdapter(str25, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Machine_Name", this.mname);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbCustCode.Text = this.ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                }
                else
                {
                    // No reservation exists yet: read whether numbering is automatic (Ref_Auto)
                    // and the prefix for customer codes.
                    selectCommandText = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                    this.da = new SqlDataAdapter(selectCommandText, this.con);
                    this.ds = new DataSet();
                    this.con.Open();
                    this.da.Fill(this.ds, "APOS_Transaction_Type");
                    this.con.Close();
                    if (this.ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        DataRow row2 = this.ds.Tables["APOS_Transaction_Type"].Rows[0];
                        // Ref_Auto must be a whole number; other text makes Convert throw and the
                        // error box appear.
                        this.no = Convert.ToInt32(row2["Ref_Auto"].ToString());
                        this.refno = row2["Prefix"].ToString();
                    }
                    // Only when Ref_Auto is 1 is a number drawn; otherwise the code box keeps
                    // whatever was typed, trimmed.
                    if (this.no == 1)
                    {
                        selectCommandText = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                        this.cmd = new SqlCommand(selectCommandText, this.con);
                        this.con.Open();
                        SqlDataReader reader = this.cmd.ExecuteReader();
                        // MAX returns one row; a NULL result reads as an empty string, which only
                        // shows a message and leaves custcode unchanged.
                        if (reader.Read())
                        {
                            string str28 = reader[0].ToString();
                            if (str28 == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                this.custcode = str28;
                                this.cmbCustCode.Text = this.refno + str28;
                            }
                        }
                        this.con.Close();
                    }
                    else
                    {
                        this.cmbCustCode.Text = this.cmbCustCode.Text.Trim();
                    }
                    // If custcode is still null here, Regex.Match throws and the general catch
                    // shows the error box; a reference without digits gives "" and Convert.ToInt32
                    // throws the same way.
                    if (this.no == 1)
                    {
                        // Only the first run of digits counts, so the prefix must not be part of
                        // Reference_No for this to step the right number.
                        str13 = Regex.Match(this.custcode, @"\d+").Value;
                        this.no = str13.Length;
                        str16 = this.no.ToString();
                        char paddingChar = '0';
                        StringBuilder builder = new StringBuilder();
                        // The format string is one '0' per original digit, keeping leading zeros:
                        // "0099" gives format "0000" and 100 becomes "0100"; "999" gives "000" and
                        // 1000 becomes "1000", so the width grows when the count overflows it.
                        builder.Append(paddingChar, Convert.ToInt32(str16));
                        this.no = Convert.ToInt32(str13) + 1;
                        string str18 = this.no.ToString(builder.ToString());
                        // The update only matches while Reference_No still equals the value just
                        // read, so of two terminals reading the same number only one succeeds.
                        str16 = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Customer Code' and Reference_No=@Current";
                        this.cmd = new SqlCommand(str16, this.con);
                        this.cmd.Parameters.AddWithValue("@Reference_No", str18);
                        this.cmd.Parameters.AddWithValue("@Current", this.custcode);
                        this.con.Open();
                        // ExecuteNonQuery returns the number of rows changed; 0 means the guard in
                        // the WHERE clause did not match.
                        int updated = this.cmd.ExecuteNonQuery();
                        this.con.Close();
                        if (updated == 0)
                        {
                            // Another terminal took this number first, so read the next one.
                            this.cmbPOS_TextChanged(this, EventArgs.Empty);
                            return;
                        }
                        // Records the shown code, prefix included, as reserved for this POS and
                        // machine, which is what the lookup at the start of this block finds on
                        // the next load.
                        string str20 = "insert into APOS_TempCustomer(Customer_Code,POS_Code,Machine_Name)values(@Customer_Code,@POS_Code,@Machine_Name)";
                        this.cmd = new SqlCommand(str20, this.con);
                        this.cmd.Parameters.AddWithValue("@Customer_Code", this.cmbCustCode.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Machine_Name", this.mname);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
                // Both catch blocks show the same fixed message and discard the exception text.
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is safe after any
                // of the paths above and covers exceptions thrown while the connection was open.
                this.con.Close();
            }
        }

        /// <summary>
        /// Opens the credit form as a free window, not as an MDI child.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Guest__Credit credit = new Guest__Credit();
            credit.Show();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // Opens the category form as a child of the same MDI parent as this form.
            new GuestCategory { MdiParent = this.MdiParent }.Show();
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            SearchClient client = new SearchClient();
            client.Show();
        }

        /// <summary>
        /// The vehicle lookup reuses the Brand form: it gets this form in its constructor, then
        /// receives the text "Vehical" and the customer code combo through the delPassData1
        /// delegate before it is shown, owned by this form.
        /// </summary>
        private void pictureBox7_Click(object sender, EventArgs e)
        {
            this.str = "Vehical";
            Brand f = new Brand(this);
            delPassData1 method = new delPassData1(f.TXTData);
            method(this.str, this.cmbCustCode);
            f.Owner = this;
            f.Show();
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through while typing; any other key
        /// is marked handled and never reaches the box.
        /// </summary>
        private void txtCCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
