/*
 * Windows Forms screen for maintaining item master data. It keeps one SqlConnection built from the
 * DataLAccess connection string. It fills the brand and alias combo boxes from the database and
 * exposes public setters that write given text into the brand, category, code and description
 * controls. It can add grid columns from a space-separated string, and it blocks the window from
 * being moved. The query methods share the da and ds fields, so each query replaces the adapter
 * and dataset left by the previous one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// This placeholder connection is replaced in the constructor by one built from the
        /// DataLAccess connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataRow dr;
        DataLAccess dlac = new DataLAccess();
        MemoryStream ms;
        byte[] photo_aray;
        ToolTip tooltip = new ToolTip();

        TextBox tb;

        public int index, no;
        public string chk1, chk2, chk3, chk4, chk5;
        public string cmb1;
        public string str1;
        public string str, desc;
        public string TaxType, poscode, cposcode;
        public string tax, rate, active, qoh1, resultqoh, qsitem;
        public string orate, gcolor1, gsize1, expire, expdate, freeqty, secondrate, chkexp, defloc, searchcustid, mall, sISBN;
        public string assignloc, frpm, refno, mrp, mname, session;

        public string cell1, cell2, cell3, cell4, cell5, cell6, cell7, cell8;
        public string opcost, opnbal, grate, gtax, gopnbal, topnbal;

        public string barcode, scode, pcost, scz, gsize, gcolor;
        public string FQOH, date, purcost, minval, reorder, sexpire, node, size, color, spd;
        public string getPOSCode;

        public string billstr, firm;

        public string itemcode, rate1, rate2, savemrp;
        public double qoh, fqoh;

        public double fqty;

        public string dpos, ddesc, dtype, ddisctype, ddisc, drangefrm, dtofrm, dfrmdate, dtodate, dfrmtime, dtotime, ddiscount,
                    ddiscflag, dstatus, ddays, dappon;

        public string cg = "";

        private IContainer components;
        private Label label6;
        private Label label10;
        private Label label18;
        private CheckBox chkQSItem;
        private CheckBox chkORate;
        private CheckBox chkPOSBalance;
        private CheckBox chkCItem;
        private Button btnClose;
        private GroupBox groupBox1;
        private Panel panel1;
        private TextBox txtMaxLevel;
        private TextBox txtRLevel;
        private TextBox txtMinLevel;
        private TextBox txtRQty;
        private Label label20;
        private Label label19;
        private Label label17;
        private Label label16;
        private Panel panel2;
        private TextBox txtBARCode;
        private Label label7;
        private Label label4;
        private TextBox txtEANCode;
        private TextBox txtSCode;
        private TextBox txtDescription;
        private TextBox txtPCost;
        private TextBox txtMRP;
        private ComboBox cmbUOM;
        private ComboBox cmbIGroup;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label9;
        private Label label8;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panel3;
        private TextBox txtPos2;
        private TextBox txtPos1;
        private TextBox txtOrderNo;
        private Button btnImage;
        private Button btnBColor;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pbBrand;
        private CheckBox chkPItem;
        private Panel panel5;
        private TextBox txtNDays;
        private Label label11;
        private ComboBox cmbType;
        private Label label21;
        private PictureBox pictureBox5;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem itemPrintToolStripMenuItem;
        private ToolStripMenuItem categoryWisePrintToolStripMenuItem;
        private ToolStripMenuItem groupWisePrintToolStripMenuItem;
        private ToolStripMenuItem rateListToolStripMenuItem;
        private ToolStripMenuItem costCentreWisePrintToolStripMenuItem;
        private ToolStripMenuItem itemPrintWithOnlySubItemToolStripMenuItem;
        private ToolStripButton toolStripAlert;
        private Label label23;
        private DateTimePicker dateTimePicker1;
        private Label label24;
        private ComboBox cmbPurcTax;
        private TextBox txtOpnBal;
        private Label label22;
        private ColorDialog colorDialog1;
        private Button btnDelete;
        private ToolStripButton toolStripButton3;
        private ComboBox cmbBrand;
        private DataGridView dataGridView2;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private DateTimePicker dateTimePicker2;
        private Label label30;
        private DataGridView dataGridView1;
        private Button btnOk;
        private Button btnCItem;
        private Button btnSCMaster;
        private Button btnReset;
        private Button btnSave;
        private Button btnClear;
        private Button btnDel;
        private Button btnExit;
        public TextBox txtICode;
        public ComboBox cmbICategory;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private CheckBox chkExpire;
        private Label label25;
        private TextBox txtSecondRate;
        private Button btnSubItem;
        private ComboBox cmbColor;
        private ComboBox cmbSize;
        private Label label32;
        private Label label31;
        private ComboBox cmbDisc;
        private Label label33;
        private TextBox txtDisc;
        private Label label34;
        private Label label35;
        private TextBox txtThirdRate;
        private ComboBox txtAName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ComboBox cmbDiscount;
        private Label label36;
        private ComboBox cmbITYPE;
        private Label label37;
        private Label label38;
        private TextBox txtHSN;
        private ComboBox cmbSTCODE;
        private Label label41;
        private CheckBox chkActive;
        private Label label40;
        private TextBox txtRate;
        private ComboBox cmbPOS;
        private Label label39;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private PictureBox PRODUCTPIC;
        private Label label42;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;

        /// <summary>
        /// CreateConnection runs before dlac.SqlCon is read, so the connection string exists when
        /// con is built. Only the string is copied, so this form gets its own SqlConnection object.
        /// </summary>
        public ItemMaster()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Set after InitializeComponent so the screen's working area overrides any designer
            // size.
            Size = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
        }
        /// <summary>
        /// Compares exact runtime types, so an open form of a derived type does not match. Returns
        /// the first matching form in Application.OpenForms, or null when none is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }

        /// <summary>
        /// Opens the connection explicitly around Fill and closes it again in finally, so it is
        /// closed even when the query throws. Exceptions are caught and their text discarded. After
        /// a failure, or when the table has no rows, the combo keeps whatever data source it had
        /// before.
        /// </summary>
        public void Brand(string str)
        {
            try
            {

                String sql = "select Brand_Description from APOS_Brand";


                da = new SqlDataAdapter(sql, con);

                ds = new DataSet();
                con.Open();

                da.Fill(ds, "APOS_Brand");
                con.Close();


                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Tables[0] is the "APOS_Brand" table just filled, because the dataset is new
                    // and holds only that table.
                    cmbBrand.DataSource = ds.Tables[0]; ;
                    cmbBrand.DisplayMember = "Brand_Description";
                    // Clears the automatic selection of the first row, so no brand appears chosen
                    // until the user or PassValue sets one.
                    cmbBrand.SelectedIndex = -1;
                }
            }

            catch (SqlException ex)
            {
                ex.ToString();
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
        /// Sets the combo text directly. With a bound DropDown-style combo this can show text that
        /// matches no row.
        /// </summary>
        public void PassValue(string get)
        {

            cmbBrand.Text = get;
        }

        /// <summary>
        /// Trims the input first, so an all-space string counts as empty and changes nothing.
        /// Otherwise it hides the grid's second column and appends one 80-pixel text column per
        /// space-separated token. Earlier calls' columns are not removed, so repeated calls add
        /// duplicates.
        /// </summary>
        public void PassNode(string tnode)
        {

            node = tnode.Trim();

            if (node != "")
            {

                dataGridView2.Columns[1].Visible = false;

                DataTable dtable = new DataTable();

                // Split on single spaces keeps empty tokens. For example, "S  M" yields "S", "",
                // "M", which adds three columns, the middle one with an empty name and header.
                foreach (object strrow in node.Split(' '))
                {

                    DataGridViewColumn cols = new DataGridViewColumn();

                    DataGridViewTextBoxCell cellstype = new DataGridViewTextBoxCell();

                    cols.CellTemplate = cellstype;

                    cols.HeaderText = strrow.ToString();

                    cols.Name = strrow.ToString();

                    cols.Width = 80;

                    dataGridView2.Columns.Add(cols);
                }

            }
        }
        /// <summary>
        /// Only the first argument reaches the form. Calling ToString on a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void PassValue1(string get, string get1)
        {
            cmbICategory.Text = get.ToString();
        }
        /// <summary>
        /// Writes the code and description together. A null in either argument throws before or
        /// after the code box is set, so the pair can end up half updated.
        /// </summary>
        public void PassValue2(string get, string get1)
        {
            txtICode.Text = get.ToString();
            txtDescription.Text = get1.ToString();
        }
        /// <summary>
        /// Intercepts window messages to stop the user from moving the form.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            int WM_SYSCOMMAND = message.Msg;
            // 0x112 is WM_SYSCOMMAND, the message sent for title-bar and system-menu commands.
            if (WM_SYSCOMMAND == 0x112)
            {
                // Windows uses the low four bits of wParam internally, so they are masked off
                // before comparing. 0xF010 is SC_MOVE, and returning without calling base drops
                // the move request.
                if ((message.WParam.ToInt32() & 0xfff0) == 0xf010)
                {
                    // user is moving
                    return;
                }
            }
            // Every other message, including other system commands such as minimize or close, gets
            // default handling.
            base.WndProc(ref message);
        }
        /// <summary>
        /// Fills the alias combo with each distinct Alias_Name from the item table. It does not
        /// open the connection: SqlDataAdapter.Fill opens a closed connection itself and closes it
        /// again afterwards. The Close in finally then just makes sure the connection ends up
        /// closed.
        /// </summary>
        private void ALIASBIND()
        {
            try
            {
                String sql = "select distinct Alias_Name from APOS_Item_Master";


                da = new SqlDataAdapter(sql, con);

                ds = new DataSet();

                da.Fill(ds);

                // With no rows, the combo keeps its existing data source, as in Brand.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtAName.DataSource = ds.Tables[0]; ;
                    txtAName.DisplayMember = "Alias_Name";
                    // Leaves no alias selected after binding, so the combo starts blank.
                    txtAName.SelectedIndex = -1;
                }
            }

            catch (SqlException ex)
            {
                ex.ToString();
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
    }
}
