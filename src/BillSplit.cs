/*
 * Splits one pending bill into two. The user moves quantities of line items between the old bill's
 * grid (dataGridView1) and a new bill's grid (dataGridView4). On save, the old bill's lines and
 * header are rewritten and the new bill is inserted under the next series number. Load reads
 * session, firm and date from the MDI parent's title and picks the POS code, which triggers
 * cmbPOS_TextChanged to list pending bills; picking a bill in cmbBillNo_TextChanged loads its
 * lines, header totals and per tax code sums. btnForward_Click and btnBackword_Click recompute
 * both halves of a moved line, btnBillSplit_Click totals both bills and fetches the new number,
 * and only after that is btnSaveBill_Click enabled. All handlers share one connection and one set
 * of adapter, command and data set fields, and they index grid cells by position in a 13-column
 * layout that both item grids share.
 */
namespace POS
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using POS.Properties;

    /// <summary>
    /// Keeps all split state in fields rather than locals: selected rows, the last looked-up tax
    /// settings and the last computed amounts persist between clicks. Any value that a later
    /// handler does not reassign keeps whatever an earlier handler left in it.
    /// </summary>
    public class BillSplit : Form
    {
        /// <summary>
        /// Adapter, command, data set and table are shared by every handler. Each query builds a
        /// new adapter or command and a new DataSet or DataTable, so their contents only ever
        /// reflect the most recent query.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Replaced in the constructor by a connection built from the access layer's connection
        /// string. Handlers open and close it around their own statements instead of holding it
        /// open.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlCommand cmd;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// Used only in the constructor, where CreateConnection is called before its SqlCon
        /// connection string is read.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Row of dataGridView1 last picked by a row-header click. It starts at 0 and is not reset
        /// when the grids reload, so a move without a fresh click acts on whatever row that number
        /// names, or fails when the number is past the end.
        /// </summary>
        public int index;
        /// <summary>
        /// Index of the row just appended to dataGridView4 by a forward move.
        /// </summary>
        public int row;
        /// <summary>
        /// Row in the opposite grid that holds the same item code, found by the move handlers; it
        /// is -1 when their search matched nothing.
        /// </summary>
        public int rowIndex;
        /// <summary>
        /// Counterpart of index for dataGridView4: set by that grid's row-header click, read by the
        /// backward move, and likewise 0 until a click.
        /// </summary>
        public int index1;
        /// <summary>
        /// Item code found by the last matching search in a move handler. It is written only on a
        /// match, so it can still hold an earlier item's code when the current search finds
        /// nothing.
        /// </summary>
        public string code;
        /// <summary>
        /// Tax code of the item last looked up in APOS_Item_Master. When a lookup returns no row,
        /// it keeps the previous item's code.
        /// </summary>
        public string taxcode;
        /// <summary>
        /// Current_No read from APOS_Series_Master by the split; Save derives the next series
        /// number from it.
        /// </summary>
        public string billno;
        /// <summary>
        /// Set by LData. "T" and "Admin" unlock the date picker and make most bill lists follow the
        /// picker's date instead of the title's.
        /// </summary>
        public string userlevel;
        /// <summary>
        /// Slash-separated date text taken from the MDI parent's title; several handlers re-read it
        /// before they query or write.
        /// </summary>
        public string date;
        /// <summary>
        /// TaxOn value of the last tax structure read by a move handler. Together with vat it
        /// decides how tax is computed, and it persists into the next move if that move's structure
        /// lookup finds no row.
        /// </summary>
        public string taxon;
        public string stax;
        /// <summary>
        /// Non-taxable amount of the row being written, kept as formatted text; it is "0.00"
        /// whenever that row carries tax.
        /// </summary>
        public string nontax;
        /// <summary>
        /// Series type sent as OrderBill when the split reads the bill number series and when Save
        /// advances it.
        /// </summary>
        public string type;
        /// <summary>
        /// Session code matched in the title by Load and passed to every bill query and write.
        /// </summary>
        public string session;
        /// <summary>
        /// Type from the first AUTO_Operator row, or "Operator" when that table is empty. It
        /// decides whether POS codes are matched by machine name or by IPv4 address.
        /// </summary>
        public string operat;
        /// <summary>
        /// Level of this machine from AUTO_PCPOS, or "All" when it has no row. Of its values, only
        /// "Single" changes how the POS list is built.
        /// </summary>
        public string pcpos;
        /// <summary>
        /// This machine's name, matched against AUTO_PCPOS and, in operator mode, against
        /// APOS_IPOperator.
        /// </summary>
        public string mname;
        /// <summary>
        /// First IPv4 address of this host, or empty when it has none; used for POS matching
        /// outside operator mode.
        /// </summary>
        public string mip;
        /// <summary>
        /// Location flagged as default in APOS_DefaultLocation; it stays null when no location is
        /// flagged.
        /// </summary>
        public string assignloc;
        /// <summary>
        /// Location assigned to the shown POS code, falling back to assignloc. Queries send an
        /// empty string in its place when it is null.
        /// </summary>
        public string defloc;
        /// <summary>
        /// Firm taken from the title; it is part of every bill query's and every write's filter.
        /// </summary>
        public string firm;
        /// <summary>
        /// Working numbers for tax sums and line recomputation. The unsuffixed amounts belong to
        /// the line that receives moved units, the 1-suffixed ones to the line that gives them up.
        /// nontaxamt and nontaxamt1 are the old and new bills' non-taxable totals, written by the
        /// split and read by Save.
        /// </summary>
        public double taxamount1, taxamount2, taxvat1, taxvat2, amount, discount, calDiscount, calTaxAmt, vat, calVat, calNetAmount, amount1, calDiscount1, calTaxAmt1, calVat1, calNetAmount1, rate, nontaxamt, nontaxamt1;
        private IContainer components;
        private Button btnQtyWise;
        private Panel panel6;
        private TextBox txtNAmount;
        private TextBox txtOtherTax;
        private TextBox txtVAT;
        private TextBox txtDiscount;
        private TextBox txtSTotal;
        private TextBox txtBillNo;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Panel panel2;
        private ComboBox cmbBillNo;
        private ComboBox cmbPOS;
        private DateTimePicker dateTimePicker1;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnPWise;
        private Button btnBillSplit;
        private Button btnClose;
        private Panel panel1;
        private TextBox txtNAmt1;
        private TextBox txtOTax1;
        private TextBox txtVAT1;
        private TextBox txtDiscount1;
        private TextBox txtSubTotal;
        private TextBox txtBillNo2;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label11;
        private TextBox txtTaxAmt;
        private TextBox txtTaxAmt1;
        private Label label18;
        private Button btnSaveBill;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Panel panel3;
        private DataGridView dataGridView3;
        private DataGridView dataGridView1;
        private DataGridView dataGridView4;
        private DataGridView dataGridView2;
        private Button btnBackword;
        private TextBox txtNQty;
        private Button btnForward;
        private Label label10;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewCheckBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewCheckBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;

        /// <summary>
        /// CreateConnection runs first so that SqlCon is ready when its connection string is copied
        /// into this form's own connection. InitializeComponent then builds the controls.
        /// </summary>
        public BillSplit()
        {
            this.dlac.CreateConnection();
            // Replaces the field's initial empty connection, so every adapter and command built
            // later uses this connection string.
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
            // Sized after InitializeComponent, which also sets the window to open maximized.
            Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Stores the user level. It must be set before the form loads for Load and
        /// cmbPOS_TextChanged to see it. While it is unset (null), every level check takes the path
        /// for levels other than T and Admin.
        /// </summary>
        public void LData(string level)
        {
            this.userlevel = level;
        }

        /// <summary>
        /// Drops system-command messages (Msg 274) whose command, with its low four bits masked off
        /// by 0xfff0, equals 0xf010, so the window never acts on that command. Every other message
        /// reaches the base handler unchanged.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            int msg = message.Msg;
            if ((msg == 274) && ((message.WParam.ToInt32() & 0xfff0) == 0xf010))
            {
                return;
            }
            base.WndProc(ref message);
        }

        /// <summary>
        /// Wired to the Percentage Wise button. It opens a Percentage_Wise form under the same MDI
        /// parent and only hides this one, so its fields and grids stay as they were.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            new Percentage_Wise { MdiParent = this.MdiParent }.Show();
            this.Hide();
        }

        /// <summary>
        /// Order matters here: session, firm and date must be parsed from the title before cmbPOS
        /// receives a code, because giving it one raises cmbPOS_TextChanged, which filters its
        /// queries on them.
        /// </summary>
        private void Bill_Split_Load(object sender, EventArgs e)
        {
            try
            {
                string text = this.MdiParent.Text;
                // The search starts at the second dash of the first "--". When the title has no
                // "--", IndexOf gives -1 and the whole title is searched. For example, a title
                // holding "--12-34" yields session "12-34".
                string input = text.Substring(text.IndexOf("--") + 1);
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(input);
                // Match.Value is the empty string when nothing matches, so the session can be
                // empty and every bill query then filters on an empty session.
                this.session = match.Value;
                // The firm starts just after "->" and runs to the double space after it; Trim
                // removes surrounding spaces. If either marker is missing, Substring throws.
                int firmStart = text.IndexOf("->") + 2;
                this.firm = text.Substring(firmStart, text.IndexOf("  ", firmStart) - firmStart).Trim();
                // The date is the first run of three digit groups joined by slashes anywhere in
                // the title. It stays text and is handed to SQL Server, whose CONVERT style 103
                // reads it as day/month/year.
                Regex regex3 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match3 = regex3.Match(text);
                this.date = match3.Value;
                // Levels T and Admin may pick another date; everyone else sees the title date in a
                // disabled picker. Setting the picker's Text can raise
                // dateTimePicker1_ValueChanged before any POS code is chosen.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    this.dateTimePicker1.Text = this.date;
                    this.dateTimePicker1.Enabled = true;
                }
                else
                {
                    this.dateTimePicker1.Text = this.date;
                    this.dateTimePicker1.Enabled = false;
                }
                // "B-Bill" is the series that both the split's number lookup and Save's series
                // update filter on.
                this.type = "B-Bill";
                // The cast throws if the MDI parent is not a Login, and Load then ends in its
                // catch.
                Login mdiParent = (Login)this.MdiParent;
                this.dataGridView1.ClearSelection();
                this.dataGridView4.ClearSelection();
                // Save stays disabled until btnBillSplit_Click has computed totals and a new bill
                // number.
                this.btnSaveBill.Enabled = false;
                this.mname = Environment.MachineName;
                // Only the first AUTO_PCPOS row for this machine name counts; without one, the
                // machine is treated as "All".
                string selectCommandText = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@System_Name", this.mname);
                this.ds = new DataSet();
                // The connection is still closed here, so Fill opens and closes it itself. Where
                // the code calls Open before Fill, Fill leaves the connection open until the
                // explicit Close.
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.pcpos = this.ds.Tables[0].Rows[0]["Level"].ToString();
                }
                else
                {
                    this.pcpos = "All";
                }
                // This query has no filter, so the first row of AUTO_Operator decides the mode for
                // every machine.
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
                // Operator mode matches POS codes by machine name and only counts active entries.
                // The other mode, below, matches by IPv4 address without the Active test.
                if (this.operat == "Operator")
                {
                    // "Single" limits the list to this machine's codes when it has any. Otherwise,
                    // and in every non-Single case, the list holds all codes from APOS_SaleInfo.
                    if (this.pcpos == "Single")
                    {
                        string str5 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        this.da = new SqlDataAdapter(str5, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mname);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        if (this.ds.Tables[0].Rows.Count > 0)
                        {
                            // Single: the list holds only this machine's POS codes, and the first
                            // one is selected. Here and below DisplayMember is set before the data, so
                            // the code's text raises cmbPOS_TextChanged (Mono shows a later
                            // DisplayMember's text without raising it).
                            this.cmbPOS.DisplayMember = "POS_Code";
                            this.cmbPOS.DataSource = this.ds.Tables[0];
                            this.cmbPOS.SelectedIndex = 0;
                        }
                        else
                        {
                            // No active entry for this machine: the list falls back to every POS
                            // code in APOS_SaleInfo, and the first is selected.
                            string str6 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str6, this.con);
                            this.ds = new DataSet();
                            this.con.Open();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            this.con.Close();
                            if (this.ds.Tables[0].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // Non-Single: the machine's active codes only decide which code is shown
                        // first, while the list offers every code.
                        string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                        this.da = new SqlDataAdapter(str7, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mname);
                        DataSet set2 = new DataSet();
                        this.da.Fill(set2);
                        if (set2.Tables[0].Rows.Count > 0)
                        {
                            string str8 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str8, this.con);
                            this.ds = new DataSet();
                            this.con.Open();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            this.con.Close();
                            if (this.ds.Tables[0].Rows.Count > 0)
                            {
                                // The selection is cleared after binding, so the code shown comes
                                // from the Text assignment below. That assignment raises
                                // cmbPOS_TextChanged with the machine's first code.
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = -1;
                            }
                            // Rows[0] is read only inside this branch, where set2 is known to hold
                            // a row.
                            this.cmbPOS.Text = set2.Tables[0].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str15 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str15, this.con);
                            this.ds = new DataSet();
                            this.con.Open();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            this.con.Close();
                            if (this.ds.Tables[0].Rows.Count > 0)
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
                    string address = "";
                    // Takes the first IPv4 address among the host's addresses and passes over IPv6
                    // ones; with no IPv4 address, the address stays empty and so does mip.
                    IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                    for (int i = 0; i < addressList.Length; i++)
                    {
                        if (addressList[i].AddressFamily == AddressFamily.InterNetwork)
                        {
                            address = addressList[i].ToString();
                            break;
                        }
                    }
                    if (address == "")
                    {
                        this.mip = "";
                    }
                    else
                    {
                        this.mip = address;
                    }
                    // Single: when the IP has an entry, its code is only written into the combo's
                    // text without binding a list, so the drop-down offers no other code.
                    if (this.pcpos == "Single")
                    {
                        string str9 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        this.da = new SqlDataAdapter(str9, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mip);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        if (this.ds.Tables[0].Rows.Count > 0)
                        {
                            // Assigning Text raises cmbPOS_TextChanged, which loads the pending
                            // bills for this code.
                            this.cmbPOS.Text = this.ds.Tables[0].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str10 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str10, this.con);
                            this.ds = new DataSet();
                            this.con.Open();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            this.con.Close();
                            if (this.ds.Tables[0].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // Same as the operator branch above, but keyed on the IP and without the
                        // Active filter.
                        string str11 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                        this.da = new SqlDataAdapter(str11, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", this.mip);
                        DataSet set3 = new DataSet();
                        this.da.Fill(set3);
                        if (set3.Tables[0].Rows.Count > 0)
                        {
                            string str12 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str12, this.con);
                            this.ds = new DataSet();
                            this.con.Open();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            this.con.Close();
                            if (this.ds.Tables[0].Rows.Count > 0)
                            {
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.SelectedIndex = -1;
                            }
                            this.cmbPOS.Text = set3.Tables[0].Rows[0]["POS_Code"].ToString();
                        }
                        else
                        {
                            string str13 = "select POS_Code from APOS_SaleInfo";
                            this.da = new SqlDataAdapter(str13, this.con);
                            this.ds = new DataSet();
                            this.con.Open();
                            this.da.Fill(this.ds, "APOS_SaleInfo");
                            this.con.Close();
                            if (this.ds.Tables[0].Rows.Count > 0)
                            {
                                this.cmbPOS.DisplayMember = "POS_Code";
                                this.cmbPOS.DataSource = this.ds.Tables[0];
                                this.cmbPOS.SelectedIndex = 0;
                            }
                        }
                    }
                }
                // Repeats the location lookup of cmbPOS_TextChanged for the combo's final text.
                // Without a default-location row, assignloc stays null.
                string str14 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                this.da = new SqlDataAdapter(str14, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_DefaultLocation"].Rows[0];
                    this.assignloc = row["Location"].ToString();
                }
                // The location assigned to the shown POS code wins. With no assignment, defloc
                // falls back to the default, which may itself be null.
                string selectText = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                this.da = new SqlDataAdapter(selectText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
            }
            catch (Exception exception)
            {
                // Any failure in Load ends here, including a title without "->" or without a
                // double space after it. Fields set before the failure keep their values, and
                // later ones stay unset.
                exception.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Swallows every typed character, Backspace included, so the POS code can change only by
        /// picking from the list or by code. cmbPOS_KeyDown blocks Delete the same way.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs on every change of the POS text, including assignments made in Load. It rebuilds
        /// the form for that code: refreshes date and locations, lists pending bills, and clears
        /// the new-bill side and all totals. The old-bill grid is left to cmbBillNo_TextChanged,
        /// which clearing the bill text raises whenever that text was not already empty.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            string text = this.MdiParent.Text;
            Regex regex = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match match = regex.Match(text);
            // The title date is re-read on each call, so handlers that run later use it even if
            // Load failed before reaching its own parse.
            this.date = match.Value;
            try
            {
                // Same lookup as at the end of Load; defloc must be current before the bill query
                // below, which filters on it.
                string str2 = "select Location from APOS_DefaultLocation where Default_Set='True'";
                this.da = new SqlDataAdapter(str2, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_DefaultLocation"].Rows[0];
                    this.assignloc = row["Location"].ToString();
                }
                string selectText = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                this.da = new SqlDataAdapter(selectText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // T and Admin filter by the picker's date, other levels by the title date. Each
                // pending bill number is listed once, through DISTINCT over the bill's line rows.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    string str4 = "select Distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    this.da = new SqlDataAdapter(str4, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.dateTimePicker1.Text);
                    // A null location is sent as an empty string, so such a query matches only
                    // rows stored with an empty Location.
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    this.con.Close();
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        // Binding and then clearing the selection can raise cmbBillNo_TextChanged
                        // more than once; the last run uses the empty text.
                        this.cmbBillNo.DataSource = this.ds.Tables[0];
                        this.cmbBillNo.DisplayMember = "Bill_No";
                        this.cmbBillNo.SelectedIndex = -1;
                        this.cmbBillNo.Text = "";
                    }
                    else
                    {
                        // No pending bills: the list is unbound, and the grids and totals below
                        // are still cleared.
                        this.cmbBillNo.DataSource = null;
                    }
                    // dataGridView4 is unbound, so its rows are cleared directly. The tax grids
                    // are bound, so they are emptied by nulling their DataSource.
                    this.dataGridView4.Rows.Clear();
                    this.dataGridView2.DataSource = null;
                    this.dataGridView3.DataSource = null;
                    this.txtNQty.Text = "";
                    this.txtBillNo.Text = "";
                    this.txtSTotal.Text = "";
                    this.txtDiscount.Text = "";
                    this.txtNAmount.Text = "";
                    this.txtVAT.Text = "";
                    this.txtBillNo2.Text = "";
                    this.txtSubTotal.Text = "";
                    this.txtDiscount1.Text = "";
                    this.txtVAT1.Text = "";
                    this.txtNAmt1.Text = "";
                    this.txtTaxAmt.Text = "";
                    this.txtTaxAmt1.Text = "";
                }
                else
                {
                    // Same as the branch above but with the title date. Here the bill text is
                    // cleared after the branch, whether or not any bills were found.
                    string str5 = "select Distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                    this.da = new SqlDataAdapter(str5, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    this.con.Close();
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.cmbBillNo.DataSource = this.ds.Tables[0];
                        this.cmbBillNo.DisplayMember = "Bill_No";
                        this.cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbBillNo.DataSource = null;
                    }
                    this.cmbBillNo.Text = "";
                    this.dataGridView4.Rows.Clear();
                    this.dataGridView2.DataSource = null;
                    this.dataGridView3.DataSource = null;
                    this.txtNQty.Text = "";
                    this.txtBillNo.Text = "";
                    this.txtSTotal.Text = "";
                    this.txtDiscount.Text = "";
                    this.txtNAmount.Text = "";
                    this.txtVAT.Text = "";
                    this.txtBillNo2.Text = "";
                    this.txtSubTotal.Text = "";
                    this.txtDiscount1.Text = "";
                    this.txtVAT1.Text = "";
                    this.txtNAmt1.Text = "";
                    this.txtTaxAmt.Text = "";
                    this.txtTaxAmt1.Text = "";
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40042", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads the bill named in cmbBillNo: its lines into dataGridView1, its header totals into
        /// the left panel, and per tax code sums of its taxable amount and tax into dataGridView3.
        /// dataGridView2 is prepared empty for the new bill. It runs on every text change,
        /// including the empty text set while resetting, and it discards any moves made so far.
        /// </summary>
        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {
            int num;
            try
            {
                // Lines are selected by POS code, bill number, location, session and firm only.
                // Unlike the bill list, this filter includes neither date nor status.
                string selectText = "select Item_Code,Item_Description,Quantity,SubTotal,VAT_Percentage,Discount_Percentage,Rate,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Tax_Code from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
                this.da = new SqlDataAdapter(selectText, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // Columns are bound by position: indexes 0 to 12 become code, description,
                // quantity, rate, subtotal, tax %, discount %, discount, tax, taxable amount, net
                // amount, tax code and non-taxable amount. Every handler reads and writes cells by
                // these numbers, and dataGridView4's designer columns follow the same order. A
                // change here must be made in both grids and in all handlers.
                this.dataGridView1.AutoGenerateColumns = false;
                this.dataGridView1.Columns[0].Name = "Item Code";
                this.dataGridView1.Columns[0].DataPropertyName = "Item_Code";
                this.dataGridView1.Columns[1].Name = "Item Description";
                this.dataGridView1.Columns[1].DataPropertyName = "Item_Description";
                this.dataGridView1.Columns[2].Name = "Quantity";
                this.dataGridView1.Columns[2].DataPropertyName = "Quantity";
                this.dataGridView1.Columns[3].Name = "Rate";
                this.dataGridView1.Columns[3].DataPropertyName = "Rate";
                this.dataGridView1.Columns[4].Name = "SubTotal";
                this.dataGridView1.Columns[4].DataPropertyName = "SubTotal";
                this.dataGridView1.Columns[5].Name = "VAT_Percentage";
                this.dataGridView1.Columns[5].DataPropertyName = "VAT_Percentage";
                this.dataGridView1.Columns[6].Name = "Discount_Percentage";
                this.dataGridView1.Columns[6].DataPropertyName = "Discount_Percentage";
                this.dataGridView1.Columns[7].Name = "Discount";
                this.dataGridView1.Columns[7].DataPropertyName = "Discount";
                this.dataGridView1.Columns[8].Name = "VAT";
                this.dataGridView1.Columns[8].DataPropertyName = "VAT";
                this.dataGridView1.Columns[9].Name = "Taxable_Amt";
                this.dataGridView1.Columns[9].DataPropertyName = "Taxable_Amt";
                this.dataGridView1.Columns[10].Name = "NetAmount";
                this.dataGridView1.Columns[10].DataPropertyName = "NetAmount";
                this.dataGridView1.Columns[11].Name = "Tax_Code";
                this.dataGridView1.Columns[11].DataPropertyName = "Tax_Code";
                this.dataGridView1.Columns[12].Name = "NonTax_Amt";
                this.dataGridView1.Columns[12].DataPropertyName = "NonTax_Amt";
                // With AutoGenerateColumns off, only the 13 mapped columns receive data; the
                // grid's remaining designer columns stay empty.
                this.dataGridView1.DataSource = this.dt;
                this.dataGridView1.ClearSelection();
                // The new bill starts empty each time a bill is loaded.
                this.dataGridView4.Rows.Clear();
                this.txtNQty.Text = "";
                // Header totals of the chosen bill. When APOS_BillPrint has no row for it, the
                // left panel keeps what it showed before.
                string str2 = "select Bill_No,SubTotal,Discount,VAT,Amount,Taxable_Amt from APOS_BillPrint where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
                this.da = new SqlDataAdapter(str2, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_BillPrint");
                this.con.Close();
                // Only the first header row is used. The right-hand totals are blanked here and
                // filled again only by btnBillSplit_Click.
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_BillPrint"].Rows[0];
                    this.txtBillNo.Text = row["Bill_No"].ToString();
                    this.txtSTotal.Text = row["SubTotal"].ToString();
                    this.txtDiscount.Text = row["Discount"].ToString();
                    this.txtVAT.Text = row["VAT"].ToString();
                    this.txtNAmount.Text = row["Amount"].ToString();
                    this.txtTaxAmt.Text = row["Taxable_Amt"].ToString();
                    this.txtBillNo2.Text = "";
                    this.txtSubTotal.Text = "";
                    this.txtDiscount1.Text = "";
                    this.txtTaxAmt1.Text = "";
                    this.txtVAT1.Text = "";
                    this.txtOTax1.Text = "";
                    this.txtNAmt1.Text = "";
                }
                // Both tax grids list every code from APOS_Tax_Code_Setup, each grid from its own
                // query and table. Cell 1 holds a summed taxable amount and cell 2 a summed tax.
                string str3 = "select Tax_Code from APOS_Tax_Code_Setup";
                this.da = new SqlDataAdapter(str3, this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                this.dataGridView3.AutoGenerateColumns = false;
                this.dataGridView3.Columns[0].Name = "Tax_Code";
                this.dataGridView3.Columns[0].DataPropertyName = "Tax_Code";
                this.dataGridView3.DataSource = this.dt;
                for (num = 0; num < this.dataGridView3.Rows.Count; num++)
                {
                    // Seeding with the double 0.0 matters: its ToString is "0", and the
                    // accumulation loop below tests for that text to tell an untouched cell from
                    // one already holding a formatted sum.
                    this.dataGridView3.Rows[num].Cells[1].Value = 0.0;
                    this.dataGridView3.Rows[num].Cells[2].Value = 0.0;
                }
                string str4 = "select Tax_Code from APOS_Tax_Code_Setup";
                this.da = new SqlDataAdapter(str4, this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                this.dataGridView2.AutoGenerateColumns = false;
                this.dataGridView2.Columns[0].Name = "Tax_Code";
                this.dataGridView2.Columns[0].DataPropertyName = "Tax_Code";
                this.dataGridView2.DataSource = this.dt;
                for (num = 0; num < this.dataGridView2.Rows.Count; num++)
                {
                    this.dataGridView2.Rows[num].Cells[1].Value = 0.0;
                    this.dataGridView2.Rows[num].Cells[2].Value = 0.0;
                }
                // For each old-bill line, the tax code comes from APOS_Item_Master, not from the
                // line's own Tax_Code column. When the master row is missing, taxcode keeps the
                // previous line's code.
                for (num = 0; num < this.dataGridView1.Rows.Count; num++)
                {
                    string str5 = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";
                    this.da = new SqlDataAdapter(str5, this.con);
                    // A line whose item code cell is null throws here, and the whole load stops at
                    // the 40043 message.
                    this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.dataGridView1.Rows[num].Cells[0].Value.ToString());
                    this.ds = new DataSet();
                    this.con.Open();
                    this.da.Fill(this.ds, "APOS_Item_Master");
                    this.con.Close();
                    if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        DataRow row2 = this.ds.Tables["APOS_Item_Master"].Rows[0];
                        this.taxcode = row2["Tax"].ToString();
                    }
                    string taxcode = this.taxcode;
                    // Adds the line into the tax row that has the same code; lines whose code has
                    // no tax row add to nothing. Example: two lines of one code with taxable 100
                    // and 50 and tax 5 and 2.5 leave that row at "150.00" and "7.50".
                    foreach (DataGridViewRow row3 in (IEnumerable) this.dataGridView3.Rows)
                    {
                        if (row3.Cells[0].Value.ToString().Equals(taxcode))
                        {
                            this.taxamount1 = Convert.ToDouble(this.dataGridView1.Rows[num].Cells[9].Value.ToString());
                            this.taxvat1 = Convert.ToDouble(this.dataGridView1.Rows[num].Cells[8].Value.ToString());
                            // The first addition writes the amount formatted. Later additions
                            // parse the cell back under the current culture and add to it.
                            if (row3.Cells[1].Value.ToString().Equals("0"))
                            {
                                row3.Cells[1].Value = this.taxamount1.ToString("0.00");
                            }
                            else
                            {
                                this.taxamount2 = Convert.ToDouble(row3.Cells[1].Value.ToString());
                                this.taxamount2 += this.taxamount1;
                                row3.Cells[1].Value = this.taxamount2.ToString("0.00");
                            }
                            if (row3.Cells[2].Value.ToString().Equals("0"))
                            {
                                row3.Cells[2].Value = this.taxvat1.ToString("0.00");
                            }
                            else
                            {
                                this.taxvat2 = Convert.ToDouble(row3.Cells[2].Value.ToString());
                                this.taxvat2 += this.taxvat1;
                                row3.Cells[2].Value = this.taxvat2.ToString("0.00");
                            }
                        }
                    }
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                exception2.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prepares the split for saving. It rebuilds both tax summaries from the grids as they
        /// stand, reads the new bill's number, and totals both bills into the two panels. Save
        /// reads these boxes and nontaxamt/nontaxamt1, so saved totals reflect the grids only as
        /// they were at the last click here.
        /// </summary>
        private void btnBillSplit_Click(object sender, EventArgs e)
        {
            string text = this.MdiParent.Text;
            Regex regex = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match match = regex.Match(text);
            this.date = match.Value;
            try
            {
                // A bill must be chosen and each grid must hold a row. The old-grid test passes
                // whenever a bill has been loaded, because the move handlers never remove its
                // rows.
                if (string.IsNullOrEmpty(this.cmbBillNo.Text.Trim()))
                {
                    MessageBox.Show("Please Select Bill No.");
                }
                else if (this.dataGridView1.Rows.Count.Equals(0))
                {
                    MessageBox.Show("Must be One item in old bill");
                }
                else if (this.dataGridView4.Rows.Count.Equals(0))
                {
                    MessageBox.Show("Must be One item in new bill");
                }
                else
                {
                    // Resetting both tax grids to 0.0 first keeps a repeated click from adding the
                    // same lines twice.
                    for (int i = 0; i < this.dataGridView3.Rows.Count; i++)
                    {
                        this.dataGridView3.Rows[i].Cells[1].Value = 0.0;
                        this.dataGridView3.Rows[i].Cells[2].Value = 0.0;
                    }
                    for (int j = 0; j < this.dataGridView2.Rows.Count; j++)
                    {
                        this.dataGridView2.Rows[j].Cells[1].Value = 0.0;
                        this.dataGridView2.Rows[j].Cells[2].Value = 0.0;
                    }
                    // Same per tax code accumulation as in cmbBillNo_TextChanged, run for the old
                    // bill into dataGridView3.
                    for (int k = 0; k < this.dataGridView1.Rows.Count; k++)
                    {
                        string str2 = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";
                        this.da = new SqlDataAdapter(str2, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.dataGridView1.Rows[k].Cells[0].Value.ToString());
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Item_Master");
                        this.con.Close();
                        if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            DataRow row = this.ds.Tables["APOS_Item_Master"].Rows[0];
                            this.taxcode = row["Tax"].ToString();
                        }
                        string taxcode = this.taxcode;
                        foreach (DataGridViewRow row2 in (IEnumerable) this.dataGridView3.Rows)
                        {
                            if (row2.Cells[0].Value.ToString().Equals(taxcode))
                            {
                                this.taxamount1 = Convert.ToDouble(this.dataGridView1.Rows[k].Cells[9].Value.ToString());
                                this.taxvat1 = Convert.ToDouble(this.dataGridView1.Rows[k].Cells[8].Value.ToString());
                                if (row2.Cells[1].Value.ToString().Equals("0"))
                                {
                                    row2.Cells[1].Value = this.taxamount1.ToString("0.00");
                                }
                                else
                                {
                                    this.taxamount2 = Convert.ToDouble(row2.Cells[1].Value.ToString());
                                    this.taxamount2 += this.taxamount1;
                                    row2.Cells[1].Value = this.taxamount2.ToString("0.00");
                                }
                                if (row2.Cells[2].Value.ToString().Equals("0"))
                                {
                                    row2.Cells[2].Value = this.taxvat1.ToString("0.00");
                                }
                                else
                                {
                                    this.taxvat2 = Convert.ToDouble(row2.Cells[2].Value.ToString());
                                    this.taxvat2 += this.taxvat1;
                                    row2.Cells[2].Value = this.taxvat2.ToString("0.00");
                                }
                            }
                        }
                    }
                    // The same accumulation for the new bill, into dataGridView2.
                    for (int m = 0; m < this.dataGridView4.Rows.Count; m++)
                    {
                        string selectText = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";
                        this.da = new SqlDataAdapter(selectText, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.dataGridView4.Rows[m].Cells[0].Value.ToString());
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Item_Master");
                        this.con.Close();
                        if (this.ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            DataRow row3 = this.ds.Tables["APOS_Item_Master"].Rows[0];
                            this.taxcode = row3["Tax"].ToString();
                        }
                        string str3 = this.taxcode;
                        foreach (DataGridViewRow row4 in (IEnumerable) this.dataGridView2.Rows)
                        {
                            if (row4.Cells[0].Value.ToString().Equals(str3))
                            {
                                this.taxamount1 = Convert.ToDouble(this.dataGridView4.Rows[m].Cells[9].Value.ToString());
                                this.taxvat1 = Convert.ToDouble(this.dataGridView4.Rows[m].Cells[8].Value.ToString());
                                if (row4.Cells[1].Value.ToString().Equals("0"))
                                {
                                    row4.Cells[1].Value = this.taxamount1.ToString("0.00");
                                }
                                else
                                {
                                    this.taxamount2 = Convert.ToDouble(row4.Cells[1].Value.ToString());
                                    this.taxamount2 += this.taxamount1;
                                    row4.Cells[1].Value = this.taxamount2.ToString("0.00");
                                }
                                if (row4.Cells[2].Value.ToString().Equals("0"))
                                {
                                    row4.Cells[2].Value = this.taxvat1.ToString("0.00");
                                }
                                else
                                {
                                    this.taxvat2 = Convert.ToDouble(row4.Cells[2].Value.ToString());
                                    this.taxvat2 += this.taxvat1;
                                    row4.Cells[2].Value = this.taxvat2.ToString("0.00");
                                }
                            }
                        }
                    }
                    try
                    {
                        // MAX(Current_No) over this POS code, series type, session and firm is
                        // taken unchanged as the new bill's number; Save later writes the
                        // following number back.
                        string cmdText = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                        this.cmd = new SqlCommand(cmdText, this.con);
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@OrderBill", this.type);
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.con.Open();
                        SqlDataReader reader = this.cmd.ExecuteReader();
                        // A NULL maximum reads as "": the message is shown, billno and txtBillNo2
                        // keep their previous values, and the totals below are still computed.
                        // Save then refuses while txtBillNo2 is empty.
                        if (reader.Read())
                        {
                            string str4 = reader[0].ToString();
                            if (str4 == "")
                            {
                                MessageBox.Show("Bill No. doesn't Exist. Please define Bill No");
                            }
                            else
                            {
                                this.billno = str4;
                                this.txtBillNo2.Text = this.billno;
                            }
                        }
                        // Closing the connection also closes the reader that is still open on it.
                        this.con.Close();
                    }
                    catch (SqlException exception)
                    {
                        // A failure here only shows 40044; the totals below are still computed and
                        // Save is still enabled.
                        exception.ToString();
                        MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch (Exception exception2)
                    {
                        exception2.ToString();
                        MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Old-bill totals from grid columns: 4 subtotal, 7 discount, 8 tax, 9 taxable
                    // amount, 12 non-taxable amount and 10 net amount. Each cell is parsed from
                    // its text under the current culture.
                    double num2 = 0.0;
                    for (int n = 0; n < this.dataGridView1.Rows.Count; n++)
                    {
                        num2 += Convert.ToDouble(this.dataGridView1.Rows[n].Cells[4].Value.ToString());
                    }
                    this.txtSTotal.Text = num2.ToString("0.00");
                    double num3 = 0.0;
                    for (int num4 = 0; num4 < this.dataGridView1.Rows.Count; num4++)
                    {
                        num3 += Convert.ToDouble(this.dataGridView1.Rows[num4].Cells[7].Value.ToString());
                    }
                    // The custom format "-0.00" writes a literal minus before the number, so a
                    // discount sum of 12.5 shows as "-12.50". Save stores this text, sign
                    // included.
                    this.txtDiscount.Text = num3.ToString("-0.00");
                    double num9 = 0.0;
                    for (int num5 = 0; num5 < this.dataGridView1.Rows.Count; num5++)
                    {
                        num9 += Convert.ToDouble(this.dataGridView1.Rows[num5].Cells[8].Value.ToString());
                    }
                    this.txtVAT.Text = num9.ToString("0.00");
                    double num6 = 0.0;
                    for (int num7 = 0; num7 < this.dataGridView1.Rows.Count; num7++)
                    {
                        num6 += Convert.ToDouble(this.dataGridView1.Rows[num7].Cells[9].Value.ToString());
                    }
                    this.txtTaxAmt.Text = num6.ToString("0.00");
                    // Kept in a field rather than shown; Save passes it straight to
                    // APOS_BillPrint.NonTax_Amt.
                    this.nontaxamt = 0.0;
                    for (int num8 = 0; num8 < this.dataGridView1.Rows.Count; num8++)
                    {
                        this.nontaxamt += Convert.ToDouble(this.dataGridView1.Rows[num8].Cells[12].Value.ToString());
                    }
                    double num10 = 0.0;
                    for (int num11 = 0; num11 < this.dataGridView1.Rows.Count; num11++)
                    {
                        num10 += Convert.ToDouble(this.dataGridView1.Rows[num11].Cells[10].Value.ToString());
                    }
                    this.txtNAmount.Text = num10.ToString("0.00");
                    // The same six totals for the new bill, into the right panel and nontaxamt1.
                    double num12 = 0.0;
                    for (int num13 = 0; num13 < this.dataGridView4.Rows.Count; num13++)
                    {
                        num12 += Convert.ToDouble(this.dataGridView4.Rows[num13].Cells[4].Value.ToString());
                    }
                    this.txtSubTotal.Text = num12.ToString("0.00");
                    double num14 = 0.0;
                    for (int num15 = 0; num15 < this.dataGridView4.Rows.Count; num15++)
                    {
                        num14 += Convert.ToDouble(this.dataGridView4.Rows[num15].Cells[7].Value.ToString());
                    }
                    this.txtDiscount1.Text = num14.ToString("-0.00");
                    double num16 = 0.0;
                    for (int num17 = 0; num17 < this.dataGridView4.Rows.Count; num17++)
                    {
                        num16 += Convert.ToDouble(this.dataGridView4.Rows[num17].Cells[8].Value.ToString());
                    }
                    this.txtVAT1.Text = num16.ToString("0.00");
                    double num18 = 0.0;
                    for (int num19 = 0; num19 < this.dataGridView4.Rows.Count; num19++)
                    {
                        num18 += Convert.ToDouble(this.dataGridView4.Rows[num19].Cells[9].Value.ToString());
                    }
                    this.txtTaxAmt1.Text = num18.ToString("0.00");
                    this.nontaxamt1 = 0.0;
                    for (int num20 = 0; num20 < this.dataGridView4.Rows.Count; num20++)
                    {
                        this.nontaxamt1 += Convert.ToDouble(this.dataGridView4.Rows[num20].Cells[12].Value.ToString());
                    }
                    double num21 = 0.0;
                    for (int num22 = 0; num22 < this.dataGridView4.Rows.Count; num22++)
                    {
                        num21 += Convert.ToDouble(this.dataGridView4.Rows[num22].Cells[10].Value.ToString());
                    }
                    this.txtNAmt1.Text = num21.ToString("0.00");
                    // Save becomes available only once these totals exist. Load disables it, and a
                    // completed save disables it again.
                    this.btnSaveBill.Enabled = true;
                    this.btnSaveBill.Focus();
                }
            }
            catch (Exception exception3)
            {
                // Any other failure here, such as a blank cell in a summed column, shows 40045 and
                // leaves Save in its previous state.
                exception3.ToString();
                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Typed characters are dropped, so the bill number can only be chosen from the list;
        /// cmbBillNo_KeyDown blocks Delete.
        /// </summary>
        private void cmbBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The total boxes are output only. This handler and the other KeyPress handlers below drop
        /// every character, and their KeyDown twins block Delete. The form's own code still sets
        /// their Text freely.
        /// </summary>
        private void txtBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtSTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtTaxAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtOtherTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtNAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtBillNo2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtSubTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDiscount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtTaxAmt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtVAT1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtOTax1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtNAmt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Writes the split. It deletes emptied old lines, updates the other old lines and the old
        /// header, inserts the new bill's lines, header and APOS_CustBill row, and advances the
        /// series. Each statement opens and closes the connection by itself with no transaction, so
        /// when one fails the earlier ones stay written and only 40046 is shown.
        /// </summary>
        private void btnSaveBill_Click(object sender, EventArgs e)
        {
            // txtBillNo is filled only from a loaded bill header, and txtBillNo2 only by a split
            // that found a series number; both boxes reject typing.
            if (string.IsNullOrEmpty(this.txtBillNo.Text.Trim()))
            {
                MessageBox.Show("Bill No. Should not empty");
                this.txtBillNo.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtBillNo2.Text.Trim()))
            {
                MessageBox.Show("New Bill No. should not empty");
                this.txtBillNo2.Focus();
            }
            else
            {
                try
                {
                    // Lines moved out completely still sit in the old grid with quantity "0". They
                    // are deleted from APOS_Billing first and stay in the grid (under Mono, removing a
                    // row while the rows are enumerated throws, and so does removing it from a bound grid), so the update loop
                    // below finds no line for them. The test is on the text "0", which is what
                    // the move handlers write for an empty line.
                    int num = -1;
                    foreach (DataGridViewRow row in (IEnumerable) this.dataGridView1.Rows)
                    {
                        if (row.Cells[2].Value.ToString().Equals("0"))
                        {
                            num = row.Index;
                            string cmdText = "delete from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            this.cmd = new SqlCommand(cmdText, this.con);
                            this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Item_Code", this.dataGridView1.Rows[num].Cells[0].Value.ToString());
                            this.cmd.Parameters.AddWithValue("@Location", this.defloc ?? "");
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.con.Open();
                            this.cmd.ExecuteNonQuery();
                            this.con.Close();
                        }
                    }
                    // New-bill lines at quantity 0 are removed from the grid here, so they are
                    // never inserted. A forward move of 0 units, which txtNQty accepts, leaves
                    // such a line. The loop runs over a copy of the rows, from which rows can be removed.
                    foreach (DataGridViewRow row2 in this.dataGridView4.Rows.Cast<DataGridViewRow>().ToList())
                    {
                        // A backward move of a new-bill line's full quantity also leaves it at
                        // "0", and it is dropped here as well.
                        if (row2.Cells[2].Value.ToString().Equals("0"))
                        {
                            this.dataGridView4.Rows.RemoveAt(row2.Index);
                        }
                    }
                    // Every old-grid line is written back, matched by item code, and its date is
                    // reset to the title date. Because the match is by item code, a bill holding
                    // two lines of one code gets the later grid row's values on both.
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        string str2 = "update APOS_Billing set Quantity=@Quantity,SubTotal=@SubTotal,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,NetAmount=@NetAmount,Date=Convert(DateTime,@Date,103) where Bill_No=@Bill_No and Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        this.cmd = new SqlCommand(str2, this.con);
                        // Values are sent as the grid's text; conversion to the column types is
                        // left to SQL Server.
                        this.cmd.Parameters.AddWithValue("@Quantity", this.dataGridView1.Rows[i].Cells[2].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@SubTotal", this.dataGridView1.Rows[i].Cells[4].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Discount", this.dataGridView1.Rows[i].Cells[7].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@VAT", this.dataGridView1.Rows[i].Cells[8].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Taxable_Amt", this.dataGridView1.Rows[i].Cells[9].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@NonTax_Amt", this.dataGridView1.Rows[i].Cells[12].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@NetAmount", this.dataGridView1.Rows[i].Cells[10].Value.ToString());
                        // Sent as text, which SQL Server parses with style 103.
                        this.cmd.Parameters.AddWithValue("@Date", this.date);
                        this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBillNo.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Item_Code", this.dataGridView1.Rows[i].Cells[0].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc ?? "");
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                    // S_No numbers the new bill's lines from 1 in grid order, counted after
                    // zero-quantity rows have been removed.
                    int num3 = 0;
                    for (int j = 0; j < this.dataGridView4.Rows.Count; j++)
                    {
                        num3++;
                        string str3 = "insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Tax_Code,Date,Bill_Status,Type,Location,Session,Firm)values(@S_No,@Bill_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@NetAmount,@POS_Code,@Tax_Code,@Date,@Bill_Status,@Type,@Location,@Session,@Firm)";
                        this.cmd = new SqlCommand(str3, this.con);
                        this.cmd.Parameters.AddWithValue("@S_No", num3);
                        this.cmd.Parameters.AddWithValue("@Bill_No", this.txtBillNo2.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Item_Code", this.dataGridView4.Rows[j].Cells[0].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Item_Description", this.dataGridView4.Rows[j].Cells[1].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Quantity", this.dataGridView4.Rows[j].Cells[2].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@SubTotal", this.dataGridView4.Rows[j].Cells[4].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Discount_Percentage", this.dataGridView4.Rows[j].Cells[6].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Rate", this.dataGridView4.Rows[j].Cells[3].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@VAT_Percentage", this.dataGridView4.Rows[j].Cells[5].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Discount", this.dataGridView4.Rows[j].Cells[7].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@VAT", this.dataGridView4.Rows[j].Cells[8].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@Taxable_Amt", this.dataGridView4.Rows[j].Cells[9].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@NetAmount", this.dataGridView4.Rows[j].Cells[10].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@NonTax_Amt", this.dataGridView4.Rows[j].Cells[12].Value.ToString());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Tax_Code", this.dataGridView4.Rows[j].Cells[11].Value.ToString());
                        // Unlike the updates, the inserts parse the date on the client with
                        // Convert.ToDateTime under the current culture, so the title date must
                        // also be readable in that culture.
                        this.cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.date));
                        // The new bill is stored as Pending with Type "Billed", so it can appear
                        // in the pending bill list reloaded below.
                        this.cmd.Parameters.AddWithValue("@Bill_Status", "Pending");
                        this.cmd.Parameters.AddWithValue("@Type", "Billed");
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.con.Open();
                        this.cmd.ExecuteNonQuery();
                        this.con.Close();
                    }
                    // The old bill's header takes the left-panel totals written by
                    // btnBillSplit_Click.
                    string cmdText2 = "update APOS_BillPrint set SubTotal=@SubTotal,Discount=@Discount,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,VAT=@VAT,Amount=@Amount,Date=Convert(DateTime,@Date,103) where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    this.cmd = new SqlCommand(cmdText2, this.con);
                    this.cmd.Parameters.AddWithValue("@SubTotal", this.txtSTotal.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Discount", this.txtDiscount.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Taxable_Amt", this.txtTaxAmt.Text.Trim());
                    // nontaxamt goes as a double, while the other totals go as the text shown.
                    this.cmd.Parameters.AddWithValue("@NonTax_Amt", this.nontaxamt);
                    this.cmd.Parameters.AddWithValue("@VAT", this.txtVAT.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Amount", this.txtNAmount.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Date", this.date);
                    this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBillNo.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.cmd.Parameters.AddWithValue("@Session", this.session);
                    this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                    this.con.Open();
                    this.cmd.ExecuteNonQuery();
                    this.con.Close();
                    // The new bill's header takes the right-panel totals and nontaxamt1, under the
                    // number in txtBillNo2.
                    string str4 = "insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,POS_Code,Date,Taxable_Amt,NonTax_Amt,Bill_Status,Location,Session,Firm)values(@Bill_No,@SubTotal,@Amount,@Discount,@VAT,@POS_Code,@Date,@Taxable_Amt,@NonTax_Amt,@Bill_Status,@Location,@Session,@Firm)";
                    this.cmd = new SqlCommand(str4, this.con);
                    this.cmd.Parameters.AddWithValue("@Bill_No", this.txtBillNo2.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@SubTotal", this.txtSubTotal.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Amount", this.txtNAmt1.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Discount", this.txtDiscount1.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@VAT", this.txtVAT1.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.date));
                    this.cmd.Parameters.AddWithValue("@Taxable_Amt", this.txtTaxAmt1.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@NonTax_Amt", this.nontaxamt1);
                    this.cmd.Parameters.AddWithValue("@Bill_Status", "Pending");
                    this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                    this.cmd.Parameters.AddWithValue("@Session", this.session);
                    this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                    this.con.Open();
                    this.cmd.ExecuteNonQuery();
                    this.con.Close();
                    // Records the new bill number for this POS code, location, session and firm.
                    string str5 = "insert into APOS_CustBill(POS_Code,Bill_No,Location,Session,Firm)values(@POS_Code,@Bill_No,@Location,@Session,@Firm)";
                    this.cmd = new SqlCommand(str5, this.con);
                    this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Bill_No", this.txtBillNo2.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                    this.cmd.Parameters.AddWithValue("@Session", this.session);
                    this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                    this.con.Open();
                    this.cmd.ExecuteNonQuery();
                    this.con.Close();
                    // Next series number: the first digit run of billno is incremented and
                    // zero-padded to its own length, and all letters of billno, wherever they
                    // occur, go in front. "B0099" gives "B0100", "B9999" gives "B10000", and
                    // "AB12C" gives "ABC13". A billno without digits makes Convert.ToInt32 fail
                    // after every write above, so the series is not advanced.
                    string input = Regex.Match(this.billno, @"\d+").Value;
                    string s = input.Length.ToString();
                    char ch = '0';
                    StringBuilder builder = new StringBuilder();
                    builder.Append(ch, Convert.ToInt32(s));
                    string str7 = (Convert.ToInt32(input) + 1).ToString(builder.ToString());
                    string str8 = new string(this.billno.Where<char>(new Func<char, bool>(char.IsLetter)).ToArray<char>()) + str7.ToString();
                    // Current_No therefore holds the number that the next split takes for its new
                    // bill.
                    string cmdText3 = "update APOS_Series_Master set Current_No=@Current_No where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                    this.cmd = new SqlCommand(cmdText3, this.con);
                    this.cmd.Parameters.AddWithValue("@Current_No", str8);
                    this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.cmd.Parameters.AddWithValue("@OrderBill", this.type);
                    this.cmd.Parameters.AddWithValue("@Session", this.session);
                    this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                    this.con.Open();
                    this.cmd.ExecuteNonQuery();
                    this.con.Close();
                    // Only level T lists bills by the picker's date here. Admin, which uses the
                    // picker in cmbPOS_TextChanged and dateTimePicker1_ValueChanged, gets the
                    // title date in this reload.
                    if (this.userlevel == "T")
                    {
                        string str10 = "select Distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                        this.da = new SqlDataAdapter(str10, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.da.SelectCommand.Parameters.AddWithValue("@Date", this.dateTimePicker1.Text);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Billing");
                        this.con.Close();
                        // The list is bound here even when no bill is pending, unlike the other
                        // reloads, which unbind an empty result.
                        this.cmbBillNo.DataSource = this.ds.Tables[0];
                        this.cmbBillNo.DisplayMember = "Bill_No";
                        this.cmbBillNo.ValueMember = "Bill_No";
                        this.cmbBillNo.SelectedIndex = -1;
                        this.cmbBillNo.Text = "";
                        this.dataGridView4.Rows.Clear();
                        this.dataGridView2.DataSource = null;
                        this.dataGridView3.DataSource = null;
                        this.txtNQty.Text = "";
                        this.txtBillNo.Text = "";
                        this.txtSTotal.Text = "";
                        this.txtDiscount.Text = "";
                        this.txtNAmount.Text = "";
                        this.txtVAT.Text = "";
                        this.txtBillNo2.Text = "";
                        this.txtSubTotal.Text = "";
                        this.txtDiscount1.Text = "";
                        this.txtVAT1.Text = "";
                        this.txtNAmt1.Text = "";
                        this.txtTaxAmt.Text = "";
                        this.txtTaxAmt1.Text = "";
                    }
                    else
                    {
                        string str11 = "select Distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                        this.da = new SqlDataAdapter(str11, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                        this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Billing");
                        this.con.Close();
                        this.cmbBillNo.DataSource = this.ds.Tables[0];
                        this.cmbBillNo.DisplayMember = "Bill_No";
                        this.cmbBillNo.ValueMember = "Bill_No";
                        this.cmbBillNo.SelectedIndex = -1;
                        this.cmbBillNo.Text = "";
                        this.dataGridView4.Rows.Clear();
                        this.dataGridView2.DataSource = null;
                        this.dataGridView3.DataSource = null;
                        this.txtNQty.Text = "";
                        this.txtBillNo.Text = "";
                        this.txtSTotal.Text = "";
                        this.txtDiscount.Text = "";
                        this.txtNAmount.Text = "";
                        this.txtVAT.Text = "";
                        this.txtBillNo2.Text = "";
                        this.txtSubTotal.Text = "";
                        this.txtDiscount1.Text = "";
                        this.txtVAT1.Text = "";
                        this.txtNAmt1.Text = "";
                        this.txtTaxAmt.Text = "";
                        this.txtTaxAmt1.Text = "";
                    }
                    // A second round of clearing runs after either branch, then dataGridView1 is
                    // unbound. This leaves the form blank until another bill is chosen, and Save
                    // disabled until the next split.
                    this.txtBillNo.Text = "";
                    this.txtDiscount.Text = "";
                    this.txtTaxAmt.Text = "";
                    this.txtVAT.Text = "";
                    this.txtNAmount.Text = "";
                    this.txtBillNo2.Text = "";
                    this.txtDiscount1.Text = "";
                    this.txtTaxAmt1.Text = "";
                    this.txtDiscount1.Text = "";
                    this.txtVAT1.Text = "";
                    this.txtNAmt1.Text = "";
                    this.txtSTotal.Text = "";
                    this.txtSubTotal.Text = "";
                    this.cmbBillNo.Text = "";
                    this.dataGridView3.DataSource = null;
                    this.dataGridView2.DataSource = null;
                    this.dataGridView1.DataSource = null;
                    this.dataGridView4.Rows.Clear();
                    this.btnSaveBill.Enabled = false;
                }
                catch (SqlException exception)
                {
                    exception.ToString();
                    MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception exception2)
                {
                    exception2.ToString();
                    MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void Bill_Split_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login mdiParent = (Login)this.MdiParent;
        }

        /// <summary>
        /// Same confirmation and close as btnClose_Click, for the toolbar button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. Enter is
        /// suppressed and moves focus to the next control in tab order, wrapping around and
        /// entering containers. Controls with TabStop off, among them every total box, every grid
        /// and the picker, are passed over.
        /// </summary>
        private void Bill_Split_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks before closing; any other key leaves without action.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The row comes from the grid's current cell, not from the click's event arguments.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.index = this.dataGridView1.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Sets index1 for btnBackword_Click in the same way.
        /// </summary>
        private void dataGridView4_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.index1 = this.dataGridView4.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Moves txtNQty units of the old-bill row at index to the new bill. When the new grid
        /// already holds that item the quantities merge; otherwise a row is appended. Both rows'
        /// amounts are recomputed from rate, discount percent and the item's tax structure, and
        /// nothing reaches the database until Save.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.cmbBillNo.Text.Trim()))
                {
                    MessageBox.Show("Please Select Bill No");
                    this.cmbBillNo.Focus();
                }
                else
                {
                    // The quantity is read as text and converted with Convert.ToInt32, so quantity
                    // text with decimals fails the conversion and lands in the catch.
                    string str = this.dataGridView1.Rows[this.index].Cells[2].Value.ToString();
                    if (string.IsNullOrEmpty(this.txtNQty.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter Quantity");
                        this.txtNQty.Focus();
                    }
                    else if (Convert.ToInt32(str) < Convert.ToInt32(this.txtNQty.Text.Trim()))
                    {
                        MessageBox.Show("No. of split quantity should be less than or equal to actual qunatity");
                    }
                    else
                    {
                        string str2 = this.dataGridView1.Rows[this.index].Cells[0].Value.ToString();
                        // rowIndex stays -1 when the new grid has no row for this item.
                        this.rowIndex = -1;
                        foreach (DataGridViewRow row in (IEnumerable) this.dataGridView4.Rows)
                        {
                            if (row.Cells[0].Value.ToString().Equals(str2))
                            {
                                // rowIndex and code are overwritten on each match, so when rows
                                // repeat an item the last one wins.
                                this.rowIndex = row.Index;
                                this.code = this.dataGridView4[0, this.rowIndex].Value.ToString();
                            }
                        }
                        string selectText = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";
                        this.da = new SqlDataAdapter(selectText, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.dataGridView1.Rows[this.index].Cells[0].Value.ToString());
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Item_Master");
                        this.con.Close();
                        DataRow row2 = this.ds.Tables["APOS_Item_Master"].Rows[0];
                        this.taxcode = row2["Tax"].ToString();
                        // The structure is looked up by the item's tax code. With no structure
                        // row, taxon and vat keep their values from the previous move and stax
                        // stays empty.
                        string str3 = "select Factor,TaxOn,STax from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        this.da = new SqlDataAdapter(str3, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", this.taxcode);
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Tax_Structure");
                        this.con.Close();
                        string stax = "";
                        if (this.ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            DataRow row3 = this.ds.Tables["APOS_Tax_Structure"].Rows[0];
                            this.taxon = row3["TaxOn"].ToString();
                            stax = row3["STax"].ToString();
                            string s = row3["Factor"].ToString();
                            // An empty Factor means a rate of 0; any other text must parse as a
                            // double under the current culture.
                            if (s == "")
                            {
                                this.vat = 0.0;
                            }
                            else
                            {
                                this.vat = Convert.ToDouble(s);
                            }
                        }
                        // Merge branch, chosen when code equals this item's code; the search above
                        // updates code only when it matches.
                        if (this.code == this.dataGridView1.Rows[this.index].Cells[0].Value.ToString())
                        {
                            // num is what remains in the old row and num3 is the new row's merged
                            // quantity. Example: old row 5, new row already at 1, moving 2 gives
                            // num 3 and num3 3.
                            int num = Convert.ToInt32(str) - Convert.ToInt32(this.txtNQty.Text.Trim());
                            int num4 = Convert.ToInt32(this.dataGridView4[2, this.rowIndex].Value.ToString());
                            // Rate and discount percent come from the old row, the source of the
                            // values that the new row was copied from.
                            this.rate = Convert.ToDouble(this.dataGridView1.Rows[this.index].Cells[3].Value.ToString());
                            int num3 = num4 + Convert.ToInt32(this.txtNQty.Text.Trim());
                            // Line maths shared by all four move paths: amount = rate × quantity,
                            // discount = amount × discount% / 100, taxable = amount − discount.
                            // Example: rate 50, quantity 3, 10% gives amount 150, discount 15,
                            // taxable 135.
                            this.amount = this.rate * Convert.ToDouble(num3);
                            this.discount = Convert.ToDouble(this.dataGridView1.Rows[this.index].Cells[6].Value.ToString());
                            this.calDiscount = (this.amount * this.discount) / 100.0;
                            this.calTaxAmt = this.amount - this.calDiscount;
                            // "On Value" taxes the full amount. "On Discounted Value" taxes the
                            // taxable amount with the same formula whether STax is "Extra" or
                            // "Inclusive". Example: a factor of 5 on taxable 135 gives 6.75. Any
                            // other combination leaves calVat at its value from the previous
                            // computation.
                            if (this.taxon == "On Value")
                            {
                                this.calVat = (this.amount * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                            }
                            // A line with zero tax is reported as non-taxable: its taxable amount
                            // moves into nontax, and the taxable column shows 0.00. Example:
                            // taxable 135 with no tax gives nontax "135.00" and taxable 0.
                            if (this.calVat == 0.0)
                            {
                                this.nontax = this.calTaxAmt.ToString("0.00");
                                this.calTaxAmt = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            // Net = amount − discount + tax in every mode, Inclusive too. Example:
                            // 150 − 15 + 6.75 = 141.75.
                            this.calNetAmount = ((this.amount - this.calDiscount) + this.calVat);
                            // Overwrites every mapped column of the existing new-grid row, copying
                            // code, description, rate, tax %, discount % and tax code from the old
                            // row.
                            this.dataGridView4[0, this.rowIndex].Value = this.dataGridView1.Rows[this.index].Cells[0].Value.ToString();
                            this.dataGridView4[1, this.rowIndex].Value = this.dataGridView1.Rows[this.index].Cells[1].Value.ToString();
                            this.dataGridView4[2, this.rowIndex].Value = num3.ToString();
                            this.dataGridView4[3, this.rowIndex].Value = this.dataGridView1.Rows[this.index].Cells[3].Value.ToString();
                            this.dataGridView4[4, this.rowIndex].Value = this.amount.ToString("0.00");
                            this.dataGridView4[5, this.rowIndex].Value = this.dataGridView1.Rows[this.index].Cells[5].Value.ToString();
                            this.dataGridView4[6, this.rowIndex].Value = this.dataGridView1.Rows[this.index].Cells[6].Value.ToString();
                            this.dataGridView4[7, this.rowIndex].Value = this.calDiscount.ToString("0.00");
                            this.dataGridView4[8, this.rowIndex].Value = this.calVat.ToString("0.00");
                            this.dataGridView4[9, this.rowIndex].Value = this.calTaxAmt.ToString("0.00");
                            this.dataGridView4[10, this.rowIndex].Value = this.calNetAmount.ToString("0.00");
                            // The stored tax code is copied from the old row's Tax_Code column,
                            // while the tax maths above used the item master's structure.
                            this.dataGridView4[11, this.rowIndex].Value = this.dataGridView1.Rows[this.index].Cells[11].Value.ToString();
                            this.dataGridView4[12, this.rowIndex].Value = this.nontax;
                            // The old row keeps num units and is recomputed with the same rules
                            // into the suffixed fields. Example: 2 units at rate 50, 10% discount
                            // and 5% on the discounted value give 100, 10, 90, 4.50 and 94.50.
                            this.dataGridView1.Rows[this.index].Cells[2].Value = num.ToString();
                            this.amount1 = this.rate * Convert.ToDouble(num);
                            this.calDiscount1 = (this.amount1 * this.discount) / 100.0;
                            this.calTaxAmt1 = this.amount1 - this.calDiscount1;
                            if (this.taxon == "On Value")
                            {
                                this.calVat1 = (this.amount1 * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                            }
                            // Same zero-tax rule for the remainder; nontax is rebuilt from the
                            // suffixed values before it goes to the old row's column 12.
                            if (this.calVat1 == 0.0)
                            {
                                this.nontax = this.calTaxAmt1.ToString("0.00");
                                this.calTaxAmt1 = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount1 = ((this.amount1 - this.calDiscount1) + this.calVat1);
                            this.dataGridView1.Rows[this.index].Cells[4].Value = this.amount1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[7].Value = this.calDiscount1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[8].Value = this.calVat1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[9].Value = this.calTaxAmt1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[10].Value = this.calNetAmount1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[12].Value = this.nontax;
                            // Clearing the selection leaves index as it was, so the next move
                            // still acts on the same row unless another header is clicked.
                            this.dataGridView1.ClearSelection();
                        }
                        else
                        {
                            // Append branch: num6 is what stays in the old row, and the new row
                            // gets exactly txtNQty units.
                            int num6 = Convert.ToInt32(str) - Convert.ToInt32(this.txtNQty.Text.Trim());
                            // dataGridView4 is unbound, so rows are added to it directly, and row
                            // points at the one just added.
                            this.dataGridView4.Rows.Add();
                            this.row = this.dataGridView4.Rows.Count - 1;
                            this.rate = Convert.ToDouble(this.dataGridView1.Rows[this.index].Cells[3].Value.ToString());
                            // The amount here uses txtNQty itself, parsed as a double, since there
                            // is no existing quantity to merge with.
                            this.amount = this.rate * Convert.ToDouble(this.txtNQty.Text.Trim());
                            this.discount = Convert.ToDouble(this.dataGridView1.Rows[this.index].Cells[6].Value.ToString());
                            this.calDiscount = (this.amount * this.discount) / 100.0;
                            this.calTaxAmt = this.amount - this.calDiscount;
                            if (this.taxon == "On Value")
                            {
                                this.calVat = (this.amount * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                            }
                            if (this.calVat == 0.0)
                            {
                                this.nontax = this.calTaxAmt.ToString("0.00");
                                this.calTaxAmt = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount = ((this.amount - this.calDiscount) + this.calVat);
                            this.dataGridView4[0, this.row].Value = this.dataGridView1.Rows[this.index].Cells[0].Value.ToString();
                            this.dataGridView4[1, this.row].Value = this.dataGridView1.Rows[this.index].Cells[1].Value.ToString();
                            // The quantity is stored as the trimmed text typed; leading zeros, as
                            // in "05", are kept.
                            this.dataGridView4[2, this.row].Value = this.txtNQty.Text.Trim();
                            this.dataGridView4[3, this.row].Value = this.dataGridView1.Rows[this.index].Cells[3].Value.ToString();
                            this.dataGridView4[4, this.row].Value = this.amount.ToString("0.00");
                            this.dataGridView4[5, this.row].Value = this.dataGridView1.Rows[this.index].Cells[5].Value.ToString();
                            this.dataGridView4[6, this.row].Value = this.dataGridView1.Rows[this.index].Cells[6].Value.ToString();
                            this.dataGridView4[7, this.row].Value = this.calDiscount.ToString("0.00");
                            this.dataGridView4[8, this.row].Value = this.calVat.ToString("0.00");
                            this.dataGridView4[9, this.row].Value = this.calTaxAmt.ToString("0.00");
                            this.dataGridView4[10, this.row].Value = this.calNetAmount.ToString("0.00");
                            this.dataGridView4[11, this.row].Value = this.dataGridView1.Rows[this.index].Cells[11].Value.ToString();
                            this.dataGridView4[12, this.row].Value = this.nontax;
                            // The old row is reduced and recomputed as in the merge branch.
                            this.dataGridView1.Rows[this.index].Cells[2].Value = num6.ToString();
                            this.amount1 = this.rate * Convert.ToDouble(num6);
                            this.calDiscount1 = (this.amount1 * this.discount) / 100.0;
                            this.calTaxAmt1 = this.amount1 - this.calDiscount1;
                            if (this.taxon == "On Value")
                            {
                                this.calVat1 = (this.amount1 * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                            }
                            if (this.calVat1 == 0.0)
                            {
                                this.nontax = this.calTaxAmt1.ToString("0.00");
                                this.calTaxAmt1 = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount1 = ((this.amount1 - this.calDiscount1) + this.calVat1);
                            this.dataGridView1.Rows[this.index].Cells[4].Value = this.amount1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[7].Value = this.calDiscount1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[8].Value = this.calVat1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[9].Value = this.calTaxAmt1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[10].Value = this.calNetAmount1.ToString("0.00");
                            this.dataGridView1.Rows[this.index].Cells[12].Value = this.nontax;
                            this.dataGridView1.ClearSelection();
                        }
                        // Focus goes to Bill Split, the step that must follow the moves before
                        // saving.
                        this.btnBillSplit.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                exception.ToString();
                // Every failure in this handler shows this message. That includes a missing row
                // selection, a quantity beyond Int32 and a missing item master row.
                MessageBox.Show("Please Select Row");
            }
        }

        /// <summary>
        /// Mirror of btnForward_Click. It moves txtNQty units of the new-bill row at index1 back to
        /// the old bill, merging into the old row of the same item when there is one. Both rows are
        /// recomputed with the same formulas, using the new row's rate and discount percent.
        /// </summary>
        private void btnBackword_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.cmbBillNo.Text.Trim()))
                {
                    MessageBox.Show("Please Select Bill No");
                    this.cmbBillNo.Focus();
                }
                else
                {
                    // Reads dataGridView4 at index1, which stays 0 until a header in that grid is
                    // clicked.
                    string str = this.dataGridView4.Rows[this.index1].Cells[2].Value.ToString();
                    if (string.IsNullOrEmpty(this.txtNQty.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter Quantity");
                        this.txtNQty.Focus();
                    }
                    else if (Convert.ToInt32(str) < Convert.ToInt32(this.txtNQty.Text.Trim()))
                    {
                        MessageBox.Show("No. of split quantity should be less than or equal to actual qunatity");
                    }
                    else
                    {
                        string str2 = this.dataGridView4.Rows[this.index1].Cells[0].Value.ToString();
                        // The move handlers never remove old-grid rows, so an item that came from
                        // this bill still finds its row here, even at quantity "0".
                        this.rowIndex = -1;
                        foreach (DataGridViewRow row in (IEnumerable) this.dataGridView1.Rows)
                        {
                            if (row.Cells[0].Value.ToString().Equals(str2))
                            {
                                this.rowIndex = row.Index;
                                this.code = this.dataGridView1[0, this.rowIndex].Value.ToString();
                            }
                        }
                        string selectText = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";
                        this.da = new SqlDataAdapter(selectText, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.dataGridView4.Rows[this.index1].Cells[0].Value.ToString());
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Item_Master");
                        this.con.Close();
                        // As in the forward move, the tax settings come from the item master and
                        // the tax structure, not from the row's tax % column.
                        DataRow row2 = this.ds.Tables["APOS_Item_Master"].Rows[0];
                        this.taxcode = row2["Tax"].ToString();
                        string str3 = "select Factor,TaxOn,STax from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        this.da = new SqlDataAdapter(str3, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", this.taxcode);
                        this.ds = new DataSet();
                        this.con.Open();
                        this.da.Fill(this.ds, "APOS_Tax_Structure");
                        this.con.Close();
                        string stax = "";
                        if (this.ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            DataRow row3 = this.ds.Tables["APOS_Tax_Structure"].Rows[0];
                            this.taxon = row3["TaxOn"].ToString();
                            stax = row3["STax"].ToString();
                            string s = row3["Factor"].ToString();
                            if (s == "")
                            {
                                this.vat = 0.0;
                            }
                            else
                            {
                                this.vat = Convert.ToDouble(s);
                            }
                        }
                        if (this.code == this.dataGridView4.Rows[this.index1].Cells[0].Value.ToString())
                        {
                            int num = Convert.ToInt32(str) - Convert.ToInt32(this.txtNQty.Text.Trim());
                            this.row = this.dataGridView1.Rows.Count - 1;
                            int num4 = Convert.ToInt32(this.dataGridView1[2, this.rowIndex].Value.ToString());
                            // This time rate and discount percent come from the new row.
                            this.rate = Convert.ToDouble(this.dataGridView4.Rows[this.index1].Cells[3].Value.ToString());
                            // num3 is the old row's quantity plus the units coming back. Example:
                            // an old row at 0 after moving all 5, with 2 returned, gives num3 2
                            // and leaves num 3 in the new row.
                            int num3 = num4 + Convert.ToInt32(this.txtNQty.Text.Trim());
                            this.amount = this.rate * Convert.ToDouble(num3);
                            this.discount = Convert.ToDouble(this.dataGridView4.Rows[this.index1].Cells[6].Value.ToString());
                            this.calDiscount = (this.amount * this.discount) / 100.0;
                            this.calTaxAmt = this.amount - this.calDiscount;
                            if (this.taxon == "On Value")
                            {
                                this.calVat = (this.amount * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                            }
                            if (this.calVat == 0.0)
                            {
                                this.nontax = this.calTaxAmt.ToString("0.00");
                                this.calTaxAmt = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount = ((this.amount - this.calDiscount) + this.calVat);
                            // The old row is rewritten from the new row's values; the new row then
                            // keeps num units and is recomputed.
                            this.dataGridView1[0, this.rowIndex].Value = this.dataGridView4.Rows[this.index1].Cells[0].Value.ToString();
                            this.dataGridView1[1, this.rowIndex].Value = this.dataGridView4.Rows[this.index1].Cells[1].Value.ToString();
                            this.dataGridView1[2, this.rowIndex].Value = num3.ToString();
                            this.dataGridView1[3, this.rowIndex].Value = this.dataGridView4.Rows[this.index1].Cells[3].Value.ToString();
                            this.dataGridView1[4, this.rowIndex].Value = this.amount.ToString("0.00");
                            this.dataGridView1[5, this.rowIndex].Value = this.dataGridView4.Rows[this.index1].Cells[5].Value.ToString();
                            this.dataGridView1[6, this.rowIndex].Value = this.dataGridView4.Rows[this.index1].Cells[6].Value.ToString();
                            this.dataGridView1[7, this.rowIndex].Value = this.calDiscount.ToString("0.00");
                            this.dataGridView1[8, this.rowIndex].Value = this.calVat.ToString("0.00");
                            this.dataGridView1[9, this.rowIndex].Value = this.calTaxAmt.ToString("0.00");
                            this.dataGridView1[10, this.rowIndex].Value = this.calNetAmount.ToString("0.00");
                            this.dataGridView1[11, this.rowIndex].Value = this.dataGridView4.Rows[this.index1].Cells[11].Value.ToString();
                            this.dataGridView1[12, this.rowIndex].Value = this.nontax;
                            this.dataGridView4.Rows[this.index1].Cells[2].Value = num.ToString();
                            this.amount1 = this.rate * Convert.ToDouble(num);
                            this.calDiscount1 = (this.amount1 * this.discount) / 100.0;
                            this.calTaxAmt1 = this.amount1 - this.calDiscount1;
                            if (this.taxon == "On Value")
                            {
                                this.calVat1 = (this.amount1 * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                            }
                            if (this.calVat1 == 0.0)
                            {
                                this.nontax = this.calTaxAmt1.ToString("0.00");
                                this.calTaxAmt1 = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount1 = ((this.amount1 - this.calDiscount1) + this.calVat1);
                            this.dataGridView4.Rows[this.index1].Cells[4].Value = this.amount1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[7].Value = this.calDiscount1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[8].Value = this.calVat1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[9].Value = this.calTaxAmt1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[10].Value = this.calNetAmount1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[12].Value = this.nontax;
                            this.dataGridView4.ClearSelection();
                        }
                        else
                        {
                            // Append branch: the old grid is bound to a DataTable, so the line is
                            // added as a new DataRow of that table rather than to the grid's rows,
                            // with values set as text by column name.
                            DataTable dataSource = this.dataGridView1.DataSource as DataTable;
                            // NewRow gives a row with the table's columns but does not add it;
                            // that happens only after the values are set.
                            DataRow row4 = dataSource.NewRow();
                            int num6 = Convert.ToInt32(str) - Convert.ToInt32(this.txtNQty.Text.Trim());
                            this.rate = Convert.ToDouble(this.dataGridView4.Rows[this.index1].Cells[3].Value.ToString());
                            this.amount = this.rate * Convert.ToDouble(this.txtNQty.Text.Trim());
                            this.discount = Convert.ToDouble(this.dataGridView4.Rows[this.index1].Cells[6].Value.ToString());
                            this.calDiscount = (this.amount * this.discount) / 100.0;
                            this.calTaxAmt = this.amount - this.calDiscount;
                            if (this.taxon == "On Value")
                            {
                                this.calVat = (this.amount * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat = (this.calTaxAmt * this.vat) / 100.0;
                                }
                            }
                            if (this.calVat == 0.0)
                            {
                                this.nontax = this.calTaxAmt.ToString("0.00");
                                this.calTaxAmt = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount = ((this.amount - this.calDiscount) + this.calVat);
                            row4["Item_Code"] = this.dataGridView4.Rows[this.index1].Cells[0].Value.ToString();
                            row4["Item_Description"] = this.dataGridView4.Rows[this.index1].Cells[1].Value.ToString();
                            row4["Quantity"] = this.txtNQty.Text.Trim();
                            row4["Rate"] = this.dataGridView4.Rows[this.index1].Cells[3].Value.ToString();
                            row4["SubTotal"] = this.amount.ToString("0.00");
                            row4["VAT_Percentage"] = this.dataGridView4.Rows[this.index1].Cells[5].Value.ToString();
                            row4["Discount_Percentage"] = this.dataGridView4.Rows[this.index1].Cells[6].Value.ToString();
                            row4["Discount"] = this.calDiscount.ToString("0.00");
                            row4["VAT"] = this.calVat.ToString("0.00");
                            row4["Taxable_Amt"] = this.calTaxAmt.ToString("0.00");
                            row4["NetAmount"] = this.calNetAmount.ToString("0.00");
                            row4["Tax_Code"] = this.dataGridView4.Rows[this.index1].Cells[11].Value.ToString();
                            row4["NonTax_Amt"] = this.nontax;
                            // Adding the row to the table makes it appear in dataGridView1, where
                            // Save handles it like any other line.
                            dataSource.Rows.Add(row4);
                            // The new row keeps num6 units and is recomputed into the suffixed
                            // fields.
                            this.dataGridView4.Rows[this.index1].Cells[2].Value = num6.ToString();
                            this.amount1 = this.rate * Convert.ToDouble(num6);
                            this.calDiscount1 = (this.amount1 * this.discount) / 100.0;
                            this.calTaxAmt1 = this.amount1 - this.calDiscount1;
                            if (this.taxon == "On Value")
                            {
                                this.calVat1 = (this.amount1 * this.vat) / 100.0;
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                                if (stax == "Inclusive")
                                {
                                    this.calVat1 = (this.calTaxAmt1 * this.vat) / 100.0;
                                }
                            }
                            if (this.calVat1 == 0.0)
                            {
                                this.nontax = this.calTaxAmt1.ToString("0.00");
                                this.calTaxAmt1 = 0.0;
                            }
                            else
                            {
                                this.nontax = "0.00";
                            }
                            this.calNetAmount1 = ((this.amount1 - this.calDiscount1) + this.calVat1);
                            this.dataGridView4.Rows[this.index1].Cells[4].Value = this.amount1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[7].Value = this.calDiscount1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[8].Value = this.calVat1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[9].Value = this.calTaxAmt1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[10].Value = this.calNetAmount1.ToString("0.00");
                            this.dataGridView4.Rows[this.index1].Cells[12].Value = this.nontax;
                            this.dataGridView4.ClearSelection();
                        }
                        // Focus goes to Save, which is enabled only if a split has already been
                        // done.
                        this.btnSaveBill.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                exception.ToString();
                // Every failure here, as in the forward move, ends in this single message.
                MessageBox.Show("Please Select Row");
            }
        }

        /// <summary>
        /// Opens the English help document from a fixed installation path through Help.ShowHelp;
        /// the Hindi item below does the same with its own document.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\BLUEHILL LABS\RETAIL PLUS\English Help\Bill Split English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\BLUEHILL LABS\RETAIL PLUS\Hindi Help\Bill Split.docx");
        }

        /// <summary>
        /// Only digits and control characters get through, so typed quantities are whole and
        /// non-negative. Ctrl+V counts as a control character, so pasted text is not filtered, and
        /// a non-numeric paste fails later in Convert.ToInt32.
        /// </summary>
        private void txtNQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reloads the pending bills for the picked date, but only for T and Admin, the levels
        /// whose picker is enabled; for other levels it changes nothing. Errors are caught and
        /// ignored, with no message.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    string selectText = "select Distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    this.da = new SqlDataAdapter(selectText, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    // The picker's Text goes to SQL Server with style 103, so its short date must
                    // read as day/month/year for bills to match.
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.dateTimePicker1.Text);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.con.Open();
                    this.da.Fill(this.ds, "APOS_Billing");
                    this.con.Close();
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.cmbBillNo.DataSource = this.ds.Tables[0];
                        this.cmbBillNo.DisplayMember = "Bill_No";
                        this.cmbBillNo.ValueMember = "Bill_No";
                        this.cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbBillNo.DataSource = null;
                    }
                    // The bill text is cleared whether or not any bills were found.
                    this.cmbBillNo.Text = "";
                    this.dataGridView4.Rows.Clear();
                    this.dataGridView2.DataSource = null;
                    this.dataGridView3.DataSource = null;
                    this.txtNQty.Text = "";
                    this.txtBillNo.Text = "";
                    this.txtSTotal.Text = "";
                    this.txtDiscount.Text = "";
                    this.txtNAmount.Text = "";
                    this.txtVAT.Text = "";
                    this.txtBillNo2.Text = "";
                    this.txtSubTotal.Text = "";
                    this.txtDiscount1.Text = "";
                    this.txtVAT1.Text = "";
                    this.txtNAmt1.Text = "";
                    this.txtTaxAmt.Text = "";
                    this.txtTaxAmt1.Text = "";
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
        }

        /// <summary>
        /// Marks Delete as handled so it cannot clear the POS code; typed characters are dropped by
        /// cmbPOS_KeyPress.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same Delete block for the bill number.
        /// </summary>
        private void cmbBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each read-only total box blocks Delete in its own KeyDown handler, this one and those
        /// that follow.
        /// </summary>
        private void txtBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTaxAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtVAT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtOtherTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtNAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtBillNo2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtSubTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtDiscount1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTaxAmt1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtVAT1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtOTax1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtNAmt1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing, before the base Form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. Both item grids get 20 columns in
        /// matching order, of which the handlers use the first 13; both tax grids get five, of
        /// which cells 0 to 2 are used. KeyPreview is turned on for Bill_Split_KeyDown, the window
        /// opens maximized, and the Percentage Wise button is wired to button5_Click. The bill list
        /// and the date picker are the project's POS.Class.ComboList and POS.Class.DatePicker
        /// types.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            DataGridViewCellStyle style11 = new DataGridViewCellStyle();
            DataGridViewCellStyle style12 = new DataGridViewCellStyle();
            DataGridViewCellStyle style13 = new DataGridViewCellStyle();
            DataGridViewCellStyle style14 = new DataGridViewCellStyle();
            DataGridViewCellStyle style15 = new DataGridViewCellStyle();
            DataGridViewCellStyle style16 = new DataGridViewCellStyle();
            this.btnQtyWise = new Button();
            this.panel6 = new Panel();
            this.label11 = new Label();
            this.txtTaxAmt = new TextBox();
            this.txtNAmount = new TextBox();
            this.txtOtherTax = new TextBox();
            this.txtVAT = new TextBox();
            this.txtDiscount = new TextBox();
            this.txtSTotal = new TextBox();
            this.txtBillNo = new TextBox();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.panel2 = new Panel();
            this.cmbBillNo = new POS.Class.ComboList();
            this.cmbPOS = new ComboBox();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.txtTaxAmt1 = new TextBox();
            this.label18 = new Label();
            this.txtNAmt1 = new TextBox();
            this.txtOTax1 = new TextBox();
            this.txtVAT1 = new TextBox();
            this.txtDiscount1 = new TextBox();
            this.txtSubTotal = new TextBox();
            this.txtBillNo2 = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.englishToolStripMenuItem = new ToolStripMenuItem();
            this.hindiToolStripMenuItem = new ToolStripMenuItem();
            this.panel3 = new Panel();
            this.dataGridView4 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.Column23 = new DataGridViewTextBoxColumn();
            this.Column24 = new DataGridViewTextBoxColumn();
            this.Column25 = new DataGridViewTextBoxColumn();
            this.Column27 = new DataGridViewTextBoxColumn();
            this.Column29 = new DataGridViewTextBoxColumn();
            this.Column31 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new DataGridView();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            this.btnBackword = new Button();
            this.txtNQty = new TextBox();
            this.btnForward = new Button();
            this.label10 = new Label();
            this.dataGridView3 = new DataGridView();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewCheckBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.Column21 = new DataGridViewTextBoxColumn();
            this.Column22 = new DataGridViewTextBoxColumn();
            this.Column26 = new DataGridViewTextBoxColumn();
            this.Column28 = new DataGridViewTextBoxColumn();
            this.Column30 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.btnSaveBill = new Button();
            this.btnClose = new Button();
            this.btnBillSplit = new Button();
            this.btnPWise = new Button();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.dataGridView4).BeginInit();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            ((ISupportInitialize)this.dataGridView3).BeginInit();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.btnQtyWise.BackColor = SystemColors.ButtonHighlight;
            this.btnQtyWise.Image = Resources.images__36_;
            this.btnQtyWise.ImageAlign = ContentAlignment.TopCenter;
            this.btnQtyWise.Location = new Point(0x1fd, 430);
            this.btnQtyWise.Name = "btnQtyWise";
            this.btnQtyWise.Size = new Size(0x75, 0x2a);
            this.btnQtyWise.TabIndex = 8;
            this.btnQtyWise.TabStop = false;
            this.btnQtyWise.Text = "Quantity Wise";
            this.btnQtyWise.TextAlign = ContentAlignment.BottomCenter;
            this.btnQtyWise.UseVisualStyleBackColor = false;
            this.panel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel6.BackColor = SystemColors.ButtonHighlight;
            this.panel6.BorderStyle = BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.txtTaxAmt);
            this.panel6.Controls.Add(this.txtNAmount);
            this.panel6.Controls.Add(this.txtOtherTax);
            this.panel6.Controls.Add(this.txtVAT);
            this.panel6.Controls.Add(this.txtDiscount);
            this.panel6.Controls.Add(this.txtSTotal);
            this.panel6.Controls.Add(this.txtBillNo);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Location = new Point(0x31, 440);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(0x10b, 0xbc);
            this.panel6.TabIndex = 13;
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(6, 0x52);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x54, 0x10);
            this.label11.TabIndex = 20;
            this.label11.Text = "Taxable Amt.";
            this.txtTaxAmt.BackColor = Color.WhiteSmoke;
            this.txtTaxAmt.Location = new Point(0x66, 0x4f);
            this.txtTaxAmt.Name = "txtTaxAmt";
            this.txtTaxAmt.Size = new Size(0x9b, 0x17);
            this.txtTaxAmt.TabIndex = 0x13;
            this.txtTaxAmt.TabStop = false;
            this.txtTaxAmt.TextAlign = HorizontalAlignment.Right;
            this.txtTaxAmt.KeyDown += new KeyEventHandler(this.txtTaxAmt_KeyDown);
            this.txtTaxAmt.KeyPress += new KeyPressEventHandler(this.txtTaxAmt_KeyPress);
            this.txtNAmount.BackColor = Color.WhiteSmoke;
            this.txtNAmount.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtNAmount.ForeColor = Color.Navy;
            this.txtNAmount.Location = new Point(0x66, 0x9b);
            this.txtNAmount.Name = "txtNAmount";
            this.txtNAmount.Size = new Size(0x9b, 0x1a);
            this.txtNAmount.TabIndex = 0x12;
            this.txtNAmount.TabStop = false;
            this.txtNAmount.TextAlign = HorizontalAlignment.Right;
            this.txtNAmount.KeyDown += new KeyEventHandler(this.txtNAmount_KeyDown);
            this.txtNAmount.KeyPress += new KeyPressEventHandler(this.txtNAmount_KeyPress);
            this.txtOtherTax.BackColor = Color.WhiteSmoke;
            this.txtOtherTax.Location = new Point(0x66, 130);
            this.txtOtherTax.Name = "txtOtherTax";
            this.txtOtherTax.Size = new Size(0x9b, 0x17);
            this.txtOtherTax.TabIndex = 0x11;
            this.txtOtherTax.TabStop = false;
            this.txtOtherTax.TextAlign = HorizontalAlignment.Right;
            this.txtOtherTax.KeyDown += new KeyEventHandler(this.txtOtherTax_KeyDown);
            this.txtOtherTax.KeyPress += new KeyPressEventHandler(this.txtOtherTax_KeyPress);
            this.txtVAT.BackColor = Color.WhiteSmoke;
            this.txtVAT.Location = new Point(0x66, 0x68);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Size = new Size(0x9b, 0x17);
            this.txtVAT.TabIndex = 0x10;
            this.txtVAT.TabStop = false;
            this.txtVAT.TextAlign = HorizontalAlignment.Right;
            this.txtVAT.KeyDown += new KeyEventHandler(this.txtVAT_KeyDown);
            this.txtVAT.KeyPress += new KeyPressEventHandler(this.txtVAT_KeyPress);
            this.txtDiscount.BackColor = Color.WhiteSmoke;
            this.txtDiscount.Location = new Point(0x66, 0x36);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new Size(0x9b, 0x17);
            this.txtDiscount.TabIndex = 15;
            this.txtDiscount.TabStop = false;
            this.txtDiscount.TextAlign = HorizontalAlignment.Right;
            this.txtDiscount.KeyDown += new KeyEventHandler(this.txtDiscount_KeyDown);
            this.txtDiscount.KeyPress += new KeyPressEventHandler(this.txtDiscount_KeyPress);
            this.txtSTotal.BackColor = Color.WhiteSmoke;
            this.txtSTotal.Location = new Point(0x66, 0x1d);
            this.txtSTotal.Name = "txtSTotal";
            this.txtSTotal.Size = new Size(0x9b, 0x17);
            this.txtSTotal.TabIndex = 14;
            this.txtSTotal.TabStop = false;
            this.txtSTotal.TextAlign = HorizontalAlignment.Right;
            this.txtSTotal.KeyDown += new KeyEventHandler(this.txtSTotal_KeyDown);
            this.txtSTotal.KeyPress += new KeyPressEventHandler(this.txtSTotal_KeyPress);
            this.txtBillNo.BackColor = Color.WhiteSmoke;
            this.txtBillNo.Location = new Point(0x66, 4);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new Size(0x9b, 0x17);
            this.txtBillNo.TabIndex = 13;
            this.txtBillNo.TabStop = false;
            this.txtBillNo.TextAlign = HorizontalAlignment.Right;
            this.txtBillNo.KeyDown += new KeyEventHandler(this.txtBillNo_KeyDown);
            this.txtBillNo.KeyPress += new KeyPressEventHandler(this.txtBillNo_KeyPress);
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(6, 0x9e);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x5f, 0x12);
            this.label17.TabIndex = 5;
            this.label17.Text = "Net Amount";
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(6, 0x84);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x41, 0x10);
            this.label16.TabIndex = 4;
            this.label16.Text = "Other Tax";
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(6, 0x6b);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x20, 0x10);
            this.label15.TabIndex = 3;
            this.label15.Text = "VAT";
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(6, 0x37);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x38, 0x10);
            this.label14.TabIndex = 2;
            this.label14.Text = "Discount";
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(6, 30);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x3f, 0x10);
            this.label13.TabIndex = 1;
            this.label13.Text = "Sub Total";
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(6, 7);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x2f, 0x10);
            this.label12.TabIndex = 0;
            this.label12.Text = "Bill No.";
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.cmbBillNo);
            this.panel2.Controls.Add(this.cmbPOS);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(1, 0x19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x503, 0x36);
            this.panel2.TabIndex = 1;
            this.cmbBillNo.FormattingEnabled = true;
            this.cmbBillNo.Location = new Point(0x293, 15);
            this.cmbBillNo.Name = "cmbBillNo";
            this.cmbBillNo.Size = new Size(0xab, 0x18);
            this.cmbBillNo.TabIndex = 4;
            this.cmbBillNo.TextChanged += new EventHandler(this.cmbBillNo_TextChanged);
            this.cmbBillNo.KeyDown += new KeyEventHandler(this.cmbBillNo_KeyDown);
            this.cmbBillNo.KeyPress += new KeyPressEventHandler(this.cmbBillNo_KeyPress);
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(0x151, 14);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(0xaf, 0x18);
            this.cmbPOS.TabIndex = 3;
            this.cmbPOS.TextChanged += new EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(0x38, 15);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(0x6f, 0x17);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.TabStop = false;
            this.dateTimePicker1.ValueChanged += new EventHandler(this.dateTimePicker1_ValueChanged);
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(0x25e, 0x12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2f, 0x10);
            this.label3.TabIndex = 8;
            this.label3.Text = "Bill No.";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x10, 0x12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x22, 0x10);
            this.label2.TabIndex = 7;
            this.label2.Text = "Date";
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x108, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 0x10);
            this.label1.TabIndex = 6;
            this.label1.Text = "POS Code";
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.txtTaxAmt1);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txtNAmt1);
            this.panel1.Controls.Add(this.txtOTax1);
            this.panel1.Controls.Add(this.txtVAT1);
            this.panel1.Controls.Add(this.txtDiscount1);
            this.panel1.Controls.Add(this.txtSubTotal);
            this.panel1.Controls.Add(this.txtBillNo2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Location = new Point(0x3a9, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x10b, 0xbc);
            this.panel1.TabIndex = 0x1c;
            this.txtTaxAmt1.BackColor = Color.WhiteSmoke;
            this.txtTaxAmt1.Location = new Point(100, 0x4c);
            this.txtTaxAmt1.Name = "txtTaxAmt1";
            this.txtTaxAmt1.Size = new Size(0x9b, 0x17);
            this.txtTaxAmt1.TabIndex = 0x1a;
            this.txtTaxAmt1.TabStop = false;
            this.txtTaxAmt1.TextAlign = HorizontalAlignment.Right;
            this.txtTaxAmt1.KeyDown += new KeyEventHandler(this.txtTaxAmt1_KeyDown);
            this.txtTaxAmt1.KeyPress += new KeyPressEventHandler(this.txtTaxAmt1_KeyPress);
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(6, 0x4f);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x54, 0x10);
            this.label18.TabIndex = 0x19;
            this.label18.Text = "Taxable Amt.";
            this.txtNAmt1.BackColor = Color.WhiteSmoke;
            this.txtNAmt1.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtNAmt1.ForeColor = Color.Navy;
            this.txtNAmt1.Location = new Point(100, 0x94);
            this.txtNAmt1.Name = "txtNAmt1";
            this.txtNAmt1.Size = new Size(0x9b, 0x1a);
            this.txtNAmt1.TabIndex = 0x18;
            this.txtNAmt1.TabStop = false;
            this.txtNAmt1.TextAlign = HorizontalAlignment.Right;
            this.txtNAmt1.KeyDown += new KeyEventHandler(this.txtNAmt1_KeyDown);
            this.txtNAmt1.KeyPress += new KeyPressEventHandler(this.txtNAmt1_KeyPress);
            this.txtOTax1.BackColor = Color.WhiteSmoke;
            this.txtOTax1.Location = new Point(100, 0x7c);
            this.txtOTax1.Name = "txtOTax1";
            this.txtOTax1.Size = new Size(0x9b, 0x17);
            this.txtOTax1.TabIndex = 0x17;
            this.txtOTax1.TabStop = false;
            this.txtOTax1.TextAlign = HorizontalAlignment.Right;
            this.txtOTax1.KeyDown += new KeyEventHandler(this.txtOTax1_KeyDown);
            this.txtOTax1.KeyPress += new KeyPressEventHandler(this.txtOTax1_KeyPress);
            this.txtVAT1.BackColor = Color.WhiteSmoke;
            this.txtVAT1.Location = new Point(100, 100);
            this.txtVAT1.Name = "txtVAT1";
            this.txtVAT1.Size = new Size(0x9b, 0x17);
            this.txtVAT1.TabIndex = 0x16;
            this.txtVAT1.TabStop = false;
            this.txtVAT1.TextAlign = HorizontalAlignment.Right;
            this.txtVAT1.KeyDown += new KeyEventHandler(this.txtVAT1_KeyDown);
            this.txtVAT1.KeyPress += new KeyPressEventHandler(this.txtVAT1_KeyPress);
            this.txtDiscount1.BackColor = Color.WhiteSmoke;
            this.txtDiscount1.Location = new Point(100, 0x34);
            this.txtDiscount1.Name = "txtDiscount1";
            this.txtDiscount1.Size = new Size(0x9b, 0x17);
            this.txtDiscount1.TabIndex = 0x15;
            this.txtDiscount1.TabStop = false;
            this.txtDiscount1.TextAlign = HorizontalAlignment.Right;
            this.txtDiscount1.KeyDown += new KeyEventHandler(this.txtDiscount1_KeyDown);
            this.txtDiscount1.KeyPress += new KeyPressEventHandler(this.txtDiscount1_KeyPress);
            this.txtSubTotal.BackColor = Color.WhiteSmoke;
            this.txtSubTotal.Location = new Point(100, 0x1c);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Size = new Size(0x9b, 0x17);
            this.txtSubTotal.TabIndex = 20;
            this.txtSubTotal.TabStop = false;
            this.txtSubTotal.TextAlign = HorizontalAlignment.Right;
            this.txtSubTotal.KeyDown += new KeyEventHandler(this.txtSubTotal_KeyDown);
            this.txtSubTotal.KeyPress += new KeyPressEventHandler(this.txtSubTotal_KeyPress);
            this.txtBillNo2.BackColor = Color.WhiteSmoke;
            this.txtBillNo2.Location = new Point(100, 4);
            this.txtBillNo2.Name = "txtBillNo2";
            this.txtBillNo2.Size = new Size(0x9b, 0x17);
            this.txtBillNo2.TabIndex = 0x13;
            this.txtBillNo2.TabStop = false;
            this.txtBillNo2.TextAlign = HorizontalAlignment.Right;
            this.txtBillNo2.KeyDown += new KeyEventHandler(this.txtBillNo2_KeyDown);
            this.txtBillNo2.KeyPress += new KeyPressEventHandler(this.txtBillNo2_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(6, 0x97);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x5f, 0x12);
            this.label4.TabIndex = 5;
            this.label4.Text = "Net Amount";
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(6, 0x80);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x41, 0x10);
            this.label5.TabIndex = 4;
            this.label5.Text = "Other Tax";
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(6, 0x6a);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x20, 0x10);
            this.label6.TabIndex = 3;
            this.label6.Text = "GST";
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(6, 0x37);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x38, 0x10);
            this.label7.TabIndex = 2;
            this.label7.Text = "Discount";
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(6, 30);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3f, 0x10);
            this.label8.TabIndex = 1;
            this.label8.Text = "Sub Total";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(6, 6);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x2f, 0x10);
            this.label9.TabIndex = 0;
            this.label9.Text = "Bill No.";
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint, this.toolStripDropDownButton1 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x504, 0x19);
            this.toolStrip1.TabIndex = 0x1e;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(0x17, 0x16);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(0x17, 0x16);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(0x17, 0x16);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(0x17, 0x16);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { this.englishToolStripMenuItem, this.hindiToolStripMenuItem });
            this.toolStripDropDownButton1.Image = Resources.ToolTipHelpIcon_Blue;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(0x1d, 0x16);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Help";
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new Size(0x70, 0x16);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Size = new Size(0x70, 0x16);
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Click += new EventHandler(this.hindiToolStripMenuItem_Click);
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.dataGridView4);
            this.panel3.Controls.Add(this.dataGridView2);
            this.panel3.Controls.Add(this.btnBackword);
            this.panel3.Controls.Add(this.txtNQty);
            this.panel3.Controls.Add(this.btnForward);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.dataGridView3);
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Location = new Point(0, 0x4f);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x503, 0x15d);
            this.panel3.TabIndex = 0x21;
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.AllowUserToDeleteRows = false;
            this.dataGridView4.AllowUserToResizeColumns = false;
            this.dataGridView4.AllowUserToResizeRows = false;
            style.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.dataGridView4.AlternatingRowsDefaultCellStyle = style;
            this.dataGridView4.BackgroundColor = SystemColors.ControlLightLight;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Highlight;
            style2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridView4.ColumnHeadersDefaultCellStyle = style2;
            this.dataGridView4.ColumnHeadersHeight = 30;
            this.dataGridView4.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6, this.dataGridViewTextBoxColumn7, this.Column23, this.Column24, this.Column25, this.Column27, this.Column29, this.Column31, this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn10, this.dataGridViewTextBoxColumn11, this.dataGridViewTextBoxColumn12, this.dataGridViewTextBoxColumn13, this.dataGridViewTextBoxColumn14 });
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = Color.FromArgb(0xff, 0xc0, 0xc0);
            style3.SelectionForeColor = Color.Black;
            style3.WrapMode = DataGridViewTriState.False;
            this.dataGridView4.DefaultCellStyle = style3;
            this.dataGridView4.EnableHeadersVisualStyles = false;
            this.dataGridView4.GridColor = Color.LightBlue;
            this.dataGridView4.Location = new Point(0x2bf, 3);
            this.dataGridView4.Name = "dataGridView4";
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.LightBlue;
            style4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.dataGridView4.RowHeadersDefaultCellStyle = style4;
            this.dataGridView4.ScrollBars = ScrollBars.Vertical;
            this.dataGridView4.Size = new Size(0x242, 0xc6);
            this.dataGridView4.TabIndex = 40;
            this.dataGridView4.TabStop = false;
            this.dataGridView4.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView4_RowHeaderMouseClick);
            this.dataGridViewTextBoxColumn1.HeaderText = "Item Code";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.HeaderText = "Particulars";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 0x91;
            this.dataGridViewTextBoxColumn2.HeaderText = "Qty";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 0x34;
            this.dataGridViewTextBoxColumn4.HeaderText = "Rate";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.Width = 80;
            this.dataGridViewTextBoxColumn5.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.Width = 0x5f;
            this.dataGridViewTextBoxColumn6.HeaderText = "GST%";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.Width = 60;
            this.dataGridViewTextBoxColumn7.HeaderText = "Discount%";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.Width = 80;
            this.Column23.HeaderText = "Discount";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            this.Column23.Resizable = DataGridViewTriState.False;
            this.Column24.HeaderText = "GST";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            this.Column24.Resizable = DataGridViewTriState.False;
            this.Column25.HeaderText = "Taxable Amount";
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            this.Column25.Resizable = DataGridViewTriState.False;
            this.Column25.Width = 130;
            this.Column27.HeaderText = "Net Amount";
            this.Column27.Name = "Column27";
            this.Column27.ReadOnly = true;
            this.Column27.Resizable = DataGridViewTriState.False;
            this.Column29.HeaderText = "Tax Code";
            this.Column29.Name = "Column29";
            this.Column29.ReadOnly = true;
            this.Column29.Resizable = DataGridViewTriState.False;
            this.Column31.HeaderText = "NonTax Amt";
            this.Column31.Name = "Column31";
            this.Column31.ReadOnly = true;
            this.Column31.Width = 120;
            this.dataGridViewTextBoxColumn8.HeaderText = "KOT Type";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn9.HeaderText = "Free Qty";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn10.HeaderText = "Menu Type";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.HeaderText = "Tax Type";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn12.HeaderText = "Combo";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn13.HeaderText = "Menu Name";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn13.Width = 110;
            this.dataGridViewTextBoxColumn14.HeaderText = "S.Tax";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Resizable = DataGridViewTriState.False;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            style5.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.dataGridView2.AlternatingRowsDefaultCellStyle = style5;
            this.dataGridView2.BackgroundColor = SystemColors.ControlLightLight;
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.BackColor = SystemColors.Highlight;
            style6.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style6.ForeColor = SystemColors.WindowText;
            style6.SelectionBackColor = SystemColors.Highlight;
            style6.SelectionForeColor = SystemColors.HighlightText;
            style6.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = style6;
            this.dataGridView2.ColumnHeadersHeight = 30;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn15, this.dataGridViewTextBoxColumn16, this.dataGridViewTextBoxColumn17, this.dataGridViewTextBoxColumn18, this.dataGridViewTextBoxColumn19 });
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = SystemColors.Window;
            style7.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style7.ForeColor = SystemColors.ControlText;
            style7.SelectionBackColor = Color.FromArgb(0xff, 0xc0, 0xc0);
            style7.SelectionForeColor = Color.Black;
            style7.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = style7;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = Color.LightBlue;
            this.dataGridView2.Location = new Point(0x2c0, 0xca);
            this.dataGridView2.Name = "dataGridView2";
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = Color.LightBlue;
            style8.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style8.ForeColor = SystemColors.WindowText;
            style8.SelectionBackColor = SystemColors.Highlight;
            style8.SelectionForeColor = SystemColors.HighlightText;
            style8.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = style8;
            this.dataGridView2.ScrollBars = ScrollBars.Vertical;
            this.dataGridView2.Size = new Size(580, 0x8f);
            this.dataGridView2.TabIndex = 0x27;
            this.dataGridView2.TabStop = false;
            this.dataGridViewTextBoxColumn15.HeaderText = "Tax Name";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn16.HeaderText = "Cal. Tax On";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn17.HeaderText = "Tax Amount";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn17.Width = 110;
            this.dataGridViewTextBoxColumn18.HeaderText = "Charge";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn18.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn18.Width = 80;
            this.dataGridViewTextBoxColumn19.HeaderText = "Reason";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.btnBackword.BackColor = SystemColors.ButtonHighlight;
            this.btnBackword.Location = new Point(590, 0x5c);
            this.btnBackword.Name = "btnBackword";
            this.btnBackword.Size = new Size(0x49, 40);
            this.btnBackword.TabIndex = 0x25;
            this.btnBackword.Text = "<";
            this.btnBackword.UseVisualStyleBackColor = false;
            this.btnBackword.Click += new EventHandler(this.btnBackword_Click);
            this.txtNQty.Location = new Point(0x256, 0x16);
            this.txtNQty.Name = "txtNQty";
            this.txtNQty.Size = new Size(0x38, 0x17);
            this.txtNQty.TabIndex = 0x23;
            this.txtNQty.KeyPress += new KeyPressEventHandler(this.txtNQty_KeyPress);
            this.btnForward.BackColor = SystemColors.ButtonHighlight;
            this.btnForward.Location = new Point(590, 0x33);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new Size(0x49, 40);
            this.btnForward.TabIndex = 0x24;
            this.btnForward.Text = ">";
            this.btnForward.UseVisualStyleBackColor = false;
            this.btnForward.Click += new EventHandler(this.btnForward_Click);
            this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(0x245, 3);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x5d, 0x10);
            this.label10.TabIndex = 0x26;
            this.label10.Text = "No. of Quantity";
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeColumns = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            style9.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.dataGridView3.AlternatingRowsDefaultCellStyle = style9;
            this.dataGridView3.BackgroundColor = SystemColors.ControlLightLight;
            style10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style10.BackColor = SystemColors.Highlight;
            style10.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style10.ForeColor = SystemColors.WindowText;
            style10.SelectionBackColor = SystemColors.Highlight;
            style10.SelectionForeColor = SystemColors.HighlightText;
            style10.WrapMode = DataGridViewTriState.True;
            this.dataGridView3.ColumnHeadersDefaultCellStyle = style10;
            this.dataGridView3.ColumnHeadersHeight = 30;
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[] { this.Column15, this.Column16, this.Column17, this.Column18, this.Column19 });
            style11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style11.BackColor = SystemColors.Window;
            style11.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style11.ForeColor = SystemColors.ControlText;
            style11.SelectionBackColor = Color.FromArgb(0xff, 0xc0, 0xc0);
            style11.SelectionForeColor = Color.Black;
            style11.WrapMode = DataGridViewTriState.False;
            this.dataGridView3.DefaultCellStyle = style11;
            this.dataGridView3.EnableHeadersVisualStyles = false;
            this.dataGridView3.GridColor = Color.LightBlue;
            this.dataGridView3.Location = new Point(2, 0xcc);
            this.dataGridView3.Name = "dataGridView3";
            style12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style12.BackColor = Color.LightBlue;
            style12.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style12.ForeColor = SystemColors.WindowText;
            style12.SelectionBackColor = SystemColors.Highlight;
            style12.SelectionForeColor = SystemColors.HighlightText;
            style12.WrapMode = DataGridViewTriState.True;
            this.dataGridView3.RowHeadersDefaultCellStyle = style12;
            this.dataGridView3.ScrollBars = ScrollBars.Vertical;
            this.dataGridView3.Size = new Size(0x22a, 0x8d);
            this.dataGridView3.TabIndex = 14;
            this.dataGridView3.TabStop = false;
            this.Column15.HeaderText = "Tax Name";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Resizable = DataGridViewTriState.False;
            this.Column16.HeaderText = "Cal. Tax On";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Resizable = DataGridViewTriState.False;
            this.Column17.HeaderText = "Tax Amount";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Resizable = DataGridViewTriState.False;
            this.Column17.Width = 110;
            this.Column18.HeaderText = "Charge";
            this.Column18.Name = "Column18";
            this.Column18.Resizable = DataGridViewTriState.False;
            this.Column18.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column18.Width = 80;
            this.Column19.HeaderText = "Reason";
            this.Column19.Name = "Column19";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            style13.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style13;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLightLight;
            style14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style14.BackColor = SystemColors.Highlight;
            style14.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style14.ForeColor = SystemColors.WindowText;
            style14.SelectionBackColor = SystemColors.Highlight;
            style14.SelectionForeColor = SystemColors.HighlightText;
            style14.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style14;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column3, this.Column2, this.Column4, this.Column6, this.Column5, this.Column8, this.Column20, this.Column21, this.Column22, this.Column26, this.Column28, this.Column30, this.Column7, this.Column9, this.Column10, this.Column11, this.Column12, this.Column13, this.Column14 });
            style15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style15.BackColor = Color.Azure;
            style15.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style15.ForeColor = SystemColors.ControlText;
            style15.SelectionBackColor = Color.FromArgb(0xff, 0xc0, 0xc0);
            style15.SelectionForeColor = Color.Black;
            style15.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style15;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(2, 3);
            this.dataGridView1.Name = "dataGridView1";
            style16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style16.BackColor = Color.LightBlue;
            style16.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style16.ForeColor = SystemColors.WindowText;
            style16.SelectionBackColor = SystemColors.Highlight;
            style16.SelectionForeColor = SystemColors.HighlightText;
            style16.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style16;
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.Size = new Size(0x22a, 0xc7);
            this.dataGridView1.TabIndex = 13;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.Column1.HeaderText = "Item Code";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column3.HeaderText = "Particulars";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.False;
            this.Column3.Width = 0x91;
            this.Column2.HeaderText = "Qty";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.Width = 50;
            this.Column4.HeaderText = "Rate";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.False;
            this.Column4.Width = 80;
            this.Column6.HeaderText = "Amount";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = DataGridViewTriState.False;
            this.Column6.Width = 0x53;
            this.Column5.HeaderText = "GST%";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = DataGridViewTriState.False;
            this.Column5.Width = 50;
            this.Column8.HeaderText = "Discount%";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = DataGridViewTriState.False;
            this.Column8.Width = 80;
            this.Column20.HeaderText = "Discount";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Resizable = DataGridViewTriState.False;
            this.Column21.HeaderText = "GST";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Resizable = DataGridViewTriState.False;
            this.Column22.HeaderText = "Taxable Amount";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            this.Column22.Resizable = DataGridViewTriState.False;
            this.Column22.Width = 130;
            this.Column26.HeaderText = "Net Amount";
            this.Column26.Name = "Column26";
            this.Column26.ReadOnly = true;
            this.Column26.Resizable = DataGridViewTriState.False;
            this.Column28.HeaderText = "Tax Code";
            this.Column28.Name = "Column28";
            this.Column28.ReadOnly = true;
            this.Column28.Resizable = DataGridViewTriState.False;
            this.Column30.HeaderText = "NonTax Amt";
            this.Column30.Name = "Column30";
            this.Column30.ReadOnly = true;
            this.Column30.Width = 120;
            this.Column7.HeaderText = "KOT Type";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = DataGridViewTriState.False;
            this.Column9.HeaderText = "Free Qty";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Resizable = DataGridViewTriState.False;
            this.Column10.HeaderText = "Menu Type";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = DataGridViewTriState.False;
            this.Column11.HeaderText = "Tax Type";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Resizable = DataGridViewTriState.False;
            this.Column12.HeaderText = "Combo";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Resizable = DataGridViewTriState.False;
            this.Column13.HeaderText = "Menu Name";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Resizable = DataGridViewTriState.False;
            this.Column13.Width = 110;
            this.Column14.HeaderText = "S.Tax";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Resizable = DataGridViewTriState.False;
            this.btnSaveBill.BackColor = SystemColors.ButtonHighlight;
            this.btnSaveBill.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSaveBill.Image = Resources.save1;
            this.btnSaveBill.ImageAlign = ContentAlignment.TopCenter;
            this.btnSaveBill.Location = new Point(590, 0x243);
            this.btnSaveBill.Name = "btnSaveBill";
            this.btnSaveBill.Size = new Size(0x5b, 0x31);
            this.btnSaveBill.TabIndex = 0x1d;
            this.btnSaveBill.Text = "Save Bill";
            this.btnSaveBill.TextAlign = ContentAlignment.BottomCenter;
            this.btnSaveBill.UseVisualStyleBackColor = false;
            this.btnSaveBill.Click += new EventHandler(this.btnSaveBill_Click);
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(680, 0x243);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x5b, 0x31);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnBillSplit.BackColor = SystemColors.ButtonHighlight;
            this.btnBillSplit.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnBillSplit.Image = Resources.images__31_111;
            this.btnBillSplit.ImageAlign = ContentAlignment.TopCenter;
            this.btnBillSplit.Location = new Point(500, 0x243);
            this.btnBillSplit.Name = "btnBillSplit";
            this.btnBillSplit.Size = new Size(0x5b, 0x31);
            this.btnBillSplit.TabIndex = 11;
            this.btnBillSplit.Text = "Bill Split";
            this.btnBillSplit.TextAlign = ContentAlignment.BottomCenter;
            this.btnBillSplit.UseVisualStyleBackColor = false;
            this.btnBillSplit.Click += new EventHandler(this.btnBillSplit_Click);
            this.btnPWise.BackColor = SystemColors.ButtonHighlight;
            this.btnPWise.Image = Resources.images__35_;
            this.btnPWise.ImageAlign = ContentAlignment.TopCenter;
            this.btnPWise.Location = new Point(0x271, 430);
            this.btnPWise.Name = "btnPWise";
            this.btnPWise.Size = new Size(0x75, 0x2a);
            this.btnPWise.TabIndex = 10;
            this.btnPWise.TabStop = false;
            this.btnPWise.Text = "Percentage Wise";
            this.btnPWise.TextAlign = ContentAlignment.BottomCenter;
            this.btnPWise.UseVisualStyleBackColor = false;
            this.btnPWise.Click += new EventHandler(this.button5_Click);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(0x504, 0x2a4);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.btnSaveBill);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnBillSplit);
            base.Controls.Add(this.btnPWise);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel6);
            base.Controls.Add(this.btnQtyWise);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.KeyPreview = true;
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "Bill_Split";
            base.ShowIcon = false;
            this.Text = "BILL SPLIT";
            base.WindowState = FormWindowState.Maximized;
            base.FormClosed += new FormClosedEventHandler(this.Bill_Split_FormClosed);
            base.Load += new EventHandler(this.Bill_Split_Load);
            base.KeyDown += new KeyEventHandler(this.Bill_Split_KeyDown);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)this.dataGridView4).EndInit();
            ((ISupportInitialize)this.dataGridView2).EndInit();
            ((ISupportInitialize)this.dataGridView3).EndInit();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
