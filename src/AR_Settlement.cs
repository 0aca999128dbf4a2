/*
 * A Windows Forms screen for settling receivables against customers (first tab) and payments to
 * suppliers (second tab). On load it reads the session, firm and working date out of the owner
 * window's title. It then decides which POS code applies to this machine, resolves that POS code's
 * location and fills the mode, bank and receipt lists. Where automatic numbering is on, it
 * proposes the next receipt number, and it carries the newest customer ledger balance forward to
 * the working date. Lookup forms opened from the picture boxes hand the chosen code back through
 * PassValue or PassValue1. The session, firm and location found during load feed every later
 * query, so the form needs an owner whose title follows the parsed layout.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;

namespace POS
{
    public partial class AR_Settlement : Form
    {
        /// <summary>
        /// Shared by every query on this form; the constructor replaces this instance with one
        /// built from the DataLAccess connection string. SqlDataAdapter.Fill opens a closed
        /// connection itself and closes it again, so only the explicit Open calls need a matching
        /// Close.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reused for each query during load, so it only ever holds the most recent adapter.
        /// </summary>
        private SqlDataAdapter da;
        private SqlCommand cmd;

        /// <summary>
        /// Overwritten by each query; anything needed later is copied out of it before the next
        /// query runs.
        /// </summary>
        private DataSet ds;
        private DataTable dt;

        /// <summary>
        /// Source of the connection string; CreateConnection must run before its SqlCon is read in
        /// the constructor.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        public string str;
        public string ptc, cash, credit, cheque, tamt, tcash, tcredit, tcheque, ttamt, icash, icredit, icheque, itamt, totalrecpt, currbal;
        public string itotalrecp, itotalbamt, creditcard, ccard1, cheque1, tamt1, ccard;
        /// <summary>
        /// firm is parsed from the owner title on load; date, billamt and custcode hold the newest
        /// customer ledger row read on load.
        /// </summary>
        public string firm, custcredit, acr, membercredit, mpcredit, staffcredit, pbcoupon, llcard, getsettmode, date, billamt, custcode;
        public string cash1;
        public string tbchand, opnbal, balamt, payamt;
        public string opnbal1, balamt1, payamt1;
        public string topnbal, tbalamt, tpayamt, tsamt;
        public string checkcash;
        public string tbamt;
        /// <summary>
        /// trAmt and tbAmt are reset to zero whenever a new customer or supplier code is handed in.
        /// </summary>
        public double total, tchand, trAmt, tbAmt, tcnamt;
        /// <summary>
        /// refno holds the receipt prefix and arreceipt the highest reference number, both read on
        /// load when automatic numbering is on.
        /// </summary>
        public string refno, prefno, arreceipt;
        public string refno1;
        /// <summary>
        /// session comes from the owner title; operat is the first AUTO_Operator type, or
        /// "Operator" when that table is empty.
        /// </summary>
        public string session, operat;
        /// <summary>
        /// Level of this machine in AUTO_PCPOS, or "All" when the machine name is not listed there.
        /// </summary>
        public string pcpos;
        /// <summary>
        /// First IPv4 address of this host; it is used as the lookup key in place of the machine
        /// name when operat is not "Operator".
        /// </summary>
        public string mip;
        /// <summary>
        /// defloc is the location assigned to the selected POS code; when that POS code has no
        /// assignment, defloc falls back to assignloc, the firm's default location.
        /// </summary>
        public string mname, assignloc, defloc;
        /// <summary>
        /// Ref_Auto flag read on load; 1 turns on automatic receipt numbering and any missing row
        /// leaves it 0.
        /// </summary>
        public int no;
        public int sno;
        public string asreceipt,srefno;
        /// <summary>
        /// cashier is set by SNMDATA from the name passed in.
        /// </summary>
        public string sname,cashier;


        public string getccr, getcdr, getscr, getsdr;

        /// <summary>
        /// Hidden over the code box whenever its lookup picture is clicked.
        /// </summary>
        private ToolTip tooltip = new ToolTip();

        private IContainer components;
        private Button btnSave;
        private Button btnNew;
        private Button btnClose;
        private Button btnDELETE;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private TabPage tabPage2;
        private TextBox txtSNarration;
        private TextBox txtPAmount;
        private TextBox txtSName;
        public TextBox txtSCode;
        private Label label38;
        private GroupBox groupBox6;
        private TextBox txtSLLCard;
        private Label label33;
        private TextBox txtSMemCredit;
        private Label label34;
        private CheckBox chkSMSMODE;
        private Label label35;
        private TextBox txtSCash;
        private Label label36;
        private Label label37;
        private TextBox txtSCCard;
        private TextBox txtSCheque;
        private ComboBox cmbPOS;
        private Label label26;
        private GroupBox groupBox1;
        private Label label17;
        private ComboBox cmbSTBName;
        private GroupBox groupBox2;
        private TextBox txtCCCheque;
        private Label label19;
        private Label label20;
        private ComboBox cmbSCBName;
        private DateTimePicker dateTimePicker2;
        private Label label16;
        private ComboBox cmbSSMode;
        private PictureBox pictureBox2;
        private Label label10;
        private Label label12;
        private Label label14;
        private Label label15;
        private TabPage tabPage1;
        private TextBox txtCNarration;
        private TextBox txtCRAmt;
        private TextBox txtCName;
        public TextBox txtCCode;
        private Label label39;
        private ComboBox cmbPOS1;
        private Label label28;
        private PictureBox pictureBox3;
        private ComboBox cmbReceipt;
        private Label label27;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label9;
        private Label label7;
        private Label label6;
        private DateTimePicker dateTimePicker1;
        private Label label5;
        private GroupBox groupBox4;
        private TextBox txtCLLCard;
        private Label label32;
        private Label label31;
        private TextBox txtTAmount;
        private TextBox txtCMemCredit;
        private Label label29;
        private CheckBox chkMSMODE;
        private Label label11;
        private TextBox txtCash;
        private Label label22;
        private Label label21;
        private TextBox txtCCard;
        private TextBox txtCheque;
        private GroupBox groupBox5;
        private Label label13;
        private ComboBox cmbTBName;
        private GroupBox groupBox3;
        private TextBox txtChequeNo;
        private Label label8;
        private Label label30;
        private ComboBox cmbBName;
        private ComboBox cmbSMode;
        private PictureBox pictureBox1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private TabControl tabControl1;
        private Label label18;
        private TextBox txtSTAmt;
        private PictureBox pictureBox4;
        private ComboBox cmbSRECEIPT;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Panel panel1;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label48;
        private Panel panel2;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private TextBox txtSRA;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private ComboBox cmbCRBANK;
        private Label label61;
        private ComboBox cmbSPBANK;
        private ComboBox cmbINVOICE;
        private ComboBox cmbSINVOICE;

        /// <summary>
        /// Builds the form's own connection from DataLAccess before InitializeComponent creates the
        /// controls.
        /// </summary>
        public AR_Settlement()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();

        }

        /// <summary>
        /// 0x112 is WM_SYSCOMMAND and 0xF010 is SC_MOVE after masking off the low four bits, as
        /// Win32 requires. Dropping that message stops the user from dragging the window; all other
        /// messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x112:
                    if ((m.WParam.ToInt32() & 0xfff0) == 0xf010) return;
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Receives a supplier code and description from a lookup form, fills the supplier tab and
        /// clears the two running amounts.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            trAmt = 0.00;
            tbAmt = 0.00;
            txtSCode.Text = code;
            txtSName.Text = desc;
            txtSCode.Focus();
        }

        /// <summary>
        /// Same as PassValue but for the customer tab's code and name boxes.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            trAmt = 0.00;
            tbAmt = 0.00;
            txtCCode.Text = code;
            txtCName.Text = desc;
            txtCCode.Focus();
        }

        /// <summary>
        /// Closes only after the user confirms with OK; Cancel leaves the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// An empty name becomes "Admin"; any other value, null included, is stored as given.
        /// </summary>
        public void SNMDATA(string snm)
        {

            sname = snm;
            if (sname == "")
            {
                cashier = "Admin";
            }
            else
            {
                cashier = sname;
            }

        }

        /// <summary>
        /// Runs every setup query in order, because each later query depends on values parsed or
        /// chosen earlier: firm and session, then the POS code, then the location. Any exception
        /// stops the remaining steps, shows a message, and the finally block closes the connection.
        /// </summary>
        private void AR_Settlement_Load(object sender, EventArgs e)
        {

            try
            {
                // Throws InvalidCastException when the owner is not a Login form, which the
                // general catch reports. With no owner the cast gives null, and the title read
                // below then fails.
                Login parentForm = (Login)this.Owner;

                this.ActiveControl = txtCCode;

                // Zero the amount labels on both tabs before anything is loaded.
                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                label49.Text = "0.00";
                label51.Text = "0.00";
                label58.Text = "0.00";
                label54.Text = "0.00";
                label52.Text = "0.00";

                // Starts one character after the first "--", so for a title containing "--5-6"
                // remtext begins "-5-6" and the regex match gives session "5-6". Without "--",
                // IndexOf gives -1 and the whole title is searched.
                string fir = this.Owner.Text;
                string remtext = fir.Substring(fir.IndexOf("--") + 1);
                Regex reg2 = new Regex(@"(\d+)[-](\d+)");
                Match m = reg2.Match(remtext);
                session = m.Value;
                // Firm is the text between "->" and the next double space, trimmed. For "X->Main
                // Branch  Y" it gives "Main Branch". Without a double space, Substring gets a
                // negative length and throws, which the catch reports.
                int firmStart = fir.IndexOf("->") + 2;
                firm = fir.Substring(firmStart, fir.IndexOf("  ", firmStart) - firmStart).Trim();
                // The first d/d/d group anywhere in the title becomes the working date on both
                // tabs' pickers.
                Regex reg3 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m1 = reg3.Match(fir);
                this.dateTimePicker1.Text = m1.Value;
                this.dateTimePicker2.Text = m1.Value;

                // Amount breakdown boxes start disabled on both tabs.
                this.txtCash.Enabled = false;
                this.txtCCard.Enabled = false;
                this.txtCheque.Enabled = false;
                this.txtCLLCard.Enabled = false;
                this.txtCMemCredit.Enabled = false;

                this.txtTAmount.Enabled = false;

                this.txtSCash.Enabled = false;
                this.txtSCCard.Enabled = false;
                this.txtSCheque.Enabled = false;
                this.txtSLLCard.Enabled = false;
                this.txtSMemCredit.Enabled = false;

                this.txtSTAmt.Enabled = false;

                // Fills the settlement modes and selects the first one; an empty table leaves the
                // combo unbound.
                string sql3 = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(sql3, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    this.cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    this.cmbSMode.ValueMember = "Description";
                    this.cmbSMode.SelectedIndex = 0;
                }

                // The machine name decides whether this PC uses a single POS code. Only the value
                // "Single" changes the branches below.
                mname = System.Environment.MachineName;
                string macaddrsql = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                da = new SqlDataAdapter(macaddrsql, con);
                da.SelectCommand.Parameters.AddWithValue("@System_Name", mname);
                ds = new DataSet();
                da.Fill(ds, "AUTO_PCPOS");
                if (ds.Tables["AUTO_PCPOS"].Rows.Count > 0)
                {
                    pcpos = ds.Tables["AUTO_PCPOS"].Rows[0]["Level"].ToString();
                }
                else
                {
                    pcpos = "All";
                }

                // Only the first row is read, with no filter, so one type applies to every
                // machine.
                string opsql = "select Type from AUTO_Operator";
                da = new SqlDataAdapter(opsql, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Operator");
                if (ds.Tables["AUTO_Operator"].Rows.Count > 0)
                {
                    operat = ds.Tables["AUTO_Operator"].Rows[0]["Type"].ToString();
                }
                else
                {
                    operat = "Operator";
                }

                // In "Operator" mode the machine name is the lookup key and only active rows
                // count. In any other mode the first IPv4 address is the key and Active is not
                // checked.
                if (operat == "Operator")
                {
                    // A registered machine gets a list of only its own POS codes, with the first
                    // one selected; otherwise the list falls back to every POS code of the firm.
                    if (pcpos == "Single")
                    {
                        string oppossql = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        da = new SqlDataAdapter(oppossql, con);
                        da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_IPOperator");
                        if (ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            this.cmbPOS1.DataSource = ds.Tables["APOS_IPOperator"];
                            this.cmbPOS1.DisplayMember = "POS_Code";
                            this.cmbPOS1.SelectedIndex = 0;
                        }
                        else
                        {
                            string hidsql = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(hidsql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_SaleInfo");
                            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS1.DisplayMember = "POS_Code";
                                this.cmbPOS1.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // A registered machine sees every firm POS code with nothing selected, and
                        // the Text is then set to its own code. The user can still pick another
                        // code. ds1 is kept separate because ds is overwritten by the firm query.
                        string oppossql1 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        da = new SqlDataAdapter(oppossql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                        DataSet ds1 = new DataSet();
                        da.Fill(ds1, "APOS_IPOperator");
                        if (ds1.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            string hidsql1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(hidsql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_SaleInfo");
                            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS1.DisplayMember = "POS_Code";
                                this.cmbPOS1.SelectedIndex = -1;
                            }
                            this.cmbPOS1.Text = ds1.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string hidsql1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(hidsql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_SaleInfo");
                            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS1.DisplayMember = "POS_Code";
                                this.cmbPOS1.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Takes the first IPv4 address the host resolves to; with none, the lookups
                    // below use an empty key.
                    string localIP = "";
                    foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                    {
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            localIP = ip.ToString();
                            break;
                        }
                    }


                    if (localIP == "")
                    {
                        mip = "";
                    }
                    else
                    {
                        mip = localIP;
                    }


                    // When the IP is registered, only the combo's Text is set and no list is
                    // bound; otherwise the firm's POS codes are listed and the first is selected.
                    if (pcpos == "Single")
                    {
                        string oppossql = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        da = new SqlDataAdapter(oppossql, con);
                        da.SelectCommand.Parameters.AddWithValue("@IP_OP", mip);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_IPOperator");
                        if (ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            this.cmbPOS1.Text = ds.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string hidsql = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(hidsql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_SaleInfo");
                            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS1.DisplayMember = "POS_Code";
                                this.cmbPOS1.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // Same pattern as the machine-name branch: list every firm POS code, then
                        // show this IP's code as the Text.
                        string oppossql1 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        da = new SqlDataAdapter(oppossql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@IP_OP", mip);
                        DataSet ds1 = new DataSet();
                        da.Fill(ds1, "APOS_IPOperator");
                        if (ds1.Tables["APOS_IPOperator"].Rows.Count > 0)
                        {
                            string hidsql1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(hidsql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_SaleInfo");
                            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS1.DisplayMember = "POS_Code";
                                this.cmbPOS1.SelectedIndex = -1;
                            }
                            this.cmbPOS1.Text = ds1.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string hidsql1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                            da = new SqlDataAdapter(hidsql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_SaleInfo");
                            if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                            {
                                this.cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"];
                                this.cmbPOS1.DisplayMember = "POS_Code";
                                this.cmbPOS1.SelectedIndex = 0;
                            }
                        }
                    }
                }

                // The firm's default location; assignloc stays null when no row is marked as the
                // default.
                string defloc2 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(defloc2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // A location assigned to the chosen POS code takes priority over the firm default.
                // Because assignloc may be null, defloc can be null too, which the "?? ''" below
                // guards when it is passed as a parameter.
                string asloc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(asloc, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }


                // Each bank combo gets its own freshly filled table. Combos bound to one shared
                // table share a position, and choosing a bank in one would move the others.
                string sql14 = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sql14, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    this.cmbBName.DataSource = ds.Tables["AUTO_Bank"];
                    this.cmbBName.ValueMember = "Bank_Name";
                    this.cmbBName.SelectedIndex = -1;
                }

                string sql24 = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sql24, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    this.cmbTBName.DataSource = ds.Tables["AUTO_Bank"];
                    this.cmbTBName.DisplayMember = "Bank_Name";
                    this.cmbTBName.SelectedIndex = -1;
                }

                string sql25 = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sql25, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    this.cmbCRBANK.DataSource = ds.Tables["AUTO_Bank"];
                    this.cmbCRBANK.DisplayMember = "Bank_Name";
                    this.cmbCRBANK.SelectedIndex = -1;
                }

                // Lists the receipt numbers already recorded for this POS code, session, location
                // and firm, with none selected.
                string arqry = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(arqry, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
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

                // Transaction_Location is matched against the POS code here. A Ref_Auto that is
                // empty or not numeric makes Convert.ToInt32 throw, which skips the rest of the
                // load.
                string sql5 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql5, con);
                da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    DataRow row = ds.Tables["APOS_Transaction_Type"].Rows[0];
                    no = Convert.ToInt32(row["Ref_Auto"].ToString());
                    refno = row["Prefix"].ToString();
                }
                else
                {
                    no = 0;
                }

                // MAX always returns one row, so Read succeeds; a null maximum becomes "" and
                // prompts for a reference number. Otherwise the receipt shows prefix plus number,
                // for example prefix "AR" and maximum 15 give "AR15".
                if (no == 1)
                {
                    string macsql = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(macsql, con);
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    SqlDataReader srr = cmd.ExecuteReader();
                    if (srr.Read())
                    {
                        string val = srr[0].ToString();
                        if (val == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            srr.Close();
                            con.Close();
                            arreceipt = val;
                            cmbReceipt.Text = refno + val;
                        }
                    }
                    con.Close();
                }
                else
                {
                    // Manual numbering keeps whatever receipt text is already in the combo,
                    // trimmed.
                    cmbReceipt.Text = this.cmbReceipt.Text.Trim();
                }

                // Carries a customer balance forward to the working date. Only the latest ledger
                // row for the session and firm is examined.
                string custquery = "select Date,Cust_Code,Total_bAmt from APOS_CustLedger where Session=@Session and Firm=@Firm order by Date desc";
                da = new SqlDataAdapter(custquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_CustLedger");
                con.Close();
                // Rows with the same date come back in no fixed order, so which customer is read
                // on a tie is not fixed.
                if (ds.Tables["APOS_CustLedger"].Rows.Count > 0)
                {
                    DataRow row1 = ds.Tables["APOS_CustLedger"].Rows[0];
                    this.custcode = row1["Cust_Code"].ToString();
                    this.date = row1["Date"].ToString();
                    this.billamt = row1["Total_bAmt"].ToString();

                    // Both dates go through DateTime.Parse with the current culture, so the ledger
                    // date and picker text must be in a format that culture accepts.
                    DateTime older = DateTime.Parse(date);
                    DateTime newer = DateTime.Parse(dateTimePicker1.Text);
                    // Only a strictly older latest row is carried forward, so a second load on the
                    // same working date inserts nothing. For example, a latest row from the day
                    // before with Total_bAmt 500.00 yields a new row dated the working date with
                    // balance 500.00 and receipt 0.00.
                    if (older < newer)
                    {
                        string cust1 = "insert into APOS_CustLedger(Cust_Code,Current_Balance,Total_Receipt,Total_bAmt,Date,Session,Firm)values(@Cust_Code,@Current_Balance,@Total_Receipt,@Total_bAmt,@Date,@Session,@Firm)";
                        cmd = new SqlCommand(cust1, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", this.custcode);
                        cmd.Parameters.AddWithValue("@Current_Balance", this.billamt);
                        cmd.Parameters.AddWithValue("@Total_Receipt", Convert.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Total_bAmt", this.billamt);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Session", this.session);
                        cmd.Parameters.AddWithValue("@Firm", this.firm);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException ex)
            {

                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Stop);


            }

            finally
            {
                // Also releases the connection when an exception leaves a reader or an explicit
                // Open in progress.
                con.Close();
            }

        }

        /// <summary>
        /// Opens the customer lookup without blocking. The list form is given this form, the help
        /// title in str and the settlement mode combo, and is made an owned window.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            tooltip.Hide(this.txtCCode);
            str = "Customer Code Help for AR Settlement";
            ListofUser frmlist = new ListofUser(this);
            delPassData del = new delPassData(frmlist.TXTData);
            del(str, cmbSMode);
            frmlist.Owner = this;
            frmlist.Show();

        }

        /// <summary>
        /// Supplier counterpart of the customer lookup, passing its data through delPassData1.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            tooltip.Hide(this.txtSCode);
            str = "Supplier Code Help for AR Settlement";
            ListofUser frmlist = new ListofUser(this);
            delPassData1 del1 = new delPassData1(frmlist.TXTData);
            del1(str, cmbSMode);
            frmlist.Owner = this;
            frmlist.Show();
        }

        /// <summary>
        /// Clears only the fields of the tab that is showing. The customer branch also empties
        /// txtSRA, and both bank-charge combos are reset to "NONE" rather than left empty.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                this.txtCCode.Text = "";
                this.txtCName.Text = "";

                this.cmbINVOICE.Text = "";
                this.txtCRAmt.Text = "";
                this.txtSRA.Text = "";
                this.cmbSMode.Text = "";
                this.txtChequeNo.Text = "";
                this.cmbBName.Text = "";

                this.txtTAmount.Text = "";
                this.cmbTBName.Text = "";
                this.cmbCRBANK.Text="NONE";
                this.txtCash.Text = "";
                this.txtCCard.Text = "";
                this.txtCheque.Text = "";

                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                label49.Text = "0.00";
                label51.Text = "0.00";
                label58.Text = "0.00";

            }
            // The supplier tab resets its own amount labels, plus label54 and label52, which load
            // also zeroes.
            if (tabControl1.SelectedIndex == 1)
            {
                this.txtSCode.Text = "";
                this.txtSName.Text = "";
                this.cmbSINVOICE.Text = "";
                this.txtPAmount.Text = "";
                this.cmbSSMode.Text = "";
                this.txtCCCheque.Text = "";
                this.cmbSCBName.Text = "";
                this.cmbSPBANK.Text = "NONE";
                 this.txtSTAmt.Text = "";
                 this.cmbSTBName.Text = "";

                label43.Text = "0.00";
                label42.Text = "0.00";
                label41.Text = "0.00";
                label54.Text = "0.00";
                label52.Text = "0.00";

            }

        }

        /// <summary>
        /// Throws InvalidCastException if the MDI parent is not a Login form; with no MDI parent
        /// the cast simply yields null.
        /// </summary>
        private void AR_Settlement_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login parentForm = (Login)this.MdiParent;
        }
    }
}
