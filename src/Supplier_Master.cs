/*
 * Maintains supplier master records in SQL Server through a four-tab dialog. The General tab
 * (index 0) creates, updates or deletes the main row together with a matching
 * APOS_Supplier_Payment row. The Reg No. (1) and Others (3) tabs only update extra columns of a
 * row that already exists, and the Items tab (2) has no handler logic. Looking up a code, by
 * picking it in cmbSCode or through PassValue1, fills the General fields and copies the found code
 * and name into the header labels of the other tabs; those labels, not the combo, are the keys the
 * tab 1 and tab 3 loads and saves use. When the Supplier Code transaction type has Ref_Auto 1,
 * Load, New and a successful insert offer the prefix plus the stored Reference_No as the next
 * code, and the insert advances that stored number. All handlers share one connection and one set
 * of command, adapter and dataset fields, opening the connection only around a command and closing
 * it again in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// A fixed dialog with KeyPreview on, so its own KeyDown handler sees every key before the
    /// focused control does. The tab handlers branch on tabControl1.SelectedIndex, so the order in
    /// which the tab pages are added in InitializeComponent is part of the behaviour.
    /// </summary>
    public class Supplier_Master : Form
    {
        /// <summary>
        /// The single connection every handler uses. SqlDataAdapter.Fill opens a closed connection
        /// itself and closes it again, which is why the lookups in Load work without an explicit
        /// Open. ExecuteReader and ExecuteNonQuery need it opened by hand, and each handler's
        /// finally block closes it so the next handler can call Open without getting an
        /// already-open error.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// Only used by the constructor: CreateConnection must run first, and then the connection
        /// string of its SqlCon is copied into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Scratch objects shared by all handlers. Each query replaces them, so no handler can rely
        /// on a value that an earlier handler left in them.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// One tooltip shared by the validation in btnOk_Click. The KeyPress handlers of txtSName,
        /// txtEmailId and txtLSTNo hide it on the next keystroke.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// The code and name of the row found by the last lookup. They are copied into the header
        /// labels of tabs 1 to 3.
        /// </summary>
        public string sname;
        public string scode;
        /// <summary>
        /// The title handed to the lookup forms that the picture boxes and F5 open.
        /// </summary>
        public string str;
        /// <summary>
        /// refno holds the prefix read from APOS_Transaction_Type. supcode holds the last automatic
        /// code that was offered (prefix + Reference_No); it stays null until a code has been
        /// offered.
        /// </summary>
        public string refno, supcode;
        /// <summary>
        /// The Ref_Auto value of the Supplier Code transaction type. 1 switches on automatic codes,
        /// and cmbSCode_KeyPress then blocks typing into the code box.
        /// </summary>
        public int no;

        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel4;
        private Label label13;
        private TextBox txtWebSite;
        private TextBox txtEmailId;
        private TextBox txtFax;
        private TextBox txtMobileNo;
        private TextBox txtPhoneNo;
        private Label label70;
        private Label label69;
        private Label label68;
        private Label label67;
        private Label label12;
        private TextBox txtPinCode;
        private ComboBox cmbCountryName;
        private ComboBox cmbStateName;
        private ComboBox cmbCityName;
        private TextBox txtAddress2;
        private TextBox txtAddress1;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label4;
        private Label label3;
        private Button btnOk;
        private Panel panel3;
        private PictureBox pictureBox1;
        private Label label2;
        private Label label1;
        private TextBox txtSName;
        private TabPage tabPage4;
        private Panel panel13;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker4;
        private TextBox txtFormType;
        private TextBox txtRegNo;
        private DateTimePicker dateTimePicker3;
        private TextBox txtCSTNo;
        private DateTimePicker dateTimePicker2;
        private TextBox txtLSTNo;
        private TextBox txtRemark;
        private TextBox txtPONotes;
        private TextBox txtPaymentTerms;
        private TextBox txtDeliveryTerms;
        private Label label66;
        private Label label65;
        private Label label64;
        private Label label63;
        private Label label62;
        private Label label61;
        private Label label60;
        private Label label59;
        private Label label58;
        private Label label57;
        private Label label56;
        private Label label55;
        private Panel panel12;
        private Label lblSupplierName;
        private Label label53;
        private Label lblSupplierCode;
        private Label label51;
        private TabPage tabPage5;
        private Panel panel9;
        private DataGridView dataGridView2;
        private Panel panel8;
        private Label lblISName;
        private Label label29;
        private Label lblISCode;
        private Label label27;
        private TabPage tabPage6;
        private Panel panel11;
        private DateTimePicker dateTimePicker1;
        private ComboBox cmbSCategory;
        private TextBox txtCreditLimit;
        private TextBox txtQCertification;
        private TextBox txtOCTerms;
        private TextBox txtRFrom;
        private TextBox txtSPerson;
        private TextBox txtDPDays;
        private TextBox txtLTDays;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Panel panel10;
        private Label lblOSName;
        private Label label33;
        private Label lblOSCode;
        private Label label31;
        private Button btnReset;
        private PictureBox pbSCategory;
        private PictureBox pictureBox2;
        private TextBox txtTCollaboration;
        private ComboBox cmbSGroup;
        private Button button2;
        private Button btnDelete;
        private ToolStripButton toolStripButton4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewCheckBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        public TextBox txtItemCategory;
        public ComboBox cmbSCode;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hindiToolStripMenuItem;
        private ComboBox cmbDesignation;
        private ComboBox cmbST;
        private Label label5;
        private ComboBox cmbGRT;
        private Label label6;
        private Label label7;
        private TextBox txtSCODE;
        private ComboBox cmbSTTYPE;
        private Label label14;

        /// <summary>
        /// The connection string has to be taken from dlac before any handler runs.
        /// InitializeComponent comes after so the controls exist before Load fires.
        /// </summary>
        public Supplier_Master()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Fills the city, designation, state, country and supplier-code lists, then offers the
        /// next automatic code if that is switched on. Each list is bound only when its query
        /// returns rows, so an empty table leaves that combo with no DataSource and free text only.
        /// Any exception stops the remaining steps and is shown in a message box, and finally
        /// closes the connection that the reader step may have left open.
        /// </summary>
        private void Supplier_Master_Load(object sender, EventArgs e)
        {

            try
            {
                // A null owner casts fine. An owner of another form type throws
                // InvalidCastException, which the catch reports before any list is filled.
                Login master = (Login)this.Owner;

                // Starts the cursor in the supplier code box, the field every other step depends
                // on.
                this.ActiveControl = cmbSCode;

                //City
                string query = "select distinct City from AUTO_City";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                // The table name given to Fill is the name the next line looks up. A different
                // name would make Tables[...] return null and throw.
                da.Fill(ds, "AUTO_City");

                if (ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    // Tables[0] is the only table in this new DataSet, so it is the same table as
                    // AUTO_City.
                    cmbCityName.DataSource = ds.Tables[0];
                    cmbCityName.DisplayMember = "City";
                    // Index -1 leaves the field blank instead of showing the first row of the
                    // list.
                    cmbCityName.SelectedIndex = -1;
                }

                //Designation
                string query1 = "select Designation_Name from AUTO_Designation";
                da = new SqlDataAdapter(query1, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Designation");

                if (ds.Tables["AUTO_Designation"].Rows.Count > 0)
                {
                    cmbDesignation.DataSource = ds.Tables["AUTO_Designation"];
                    cmbDesignation.DisplayMember = "Designation_Name";
                    cmbDesignation.SelectedIndex = -1;
                }

                //State
                string query2 = "select distinct State from AUTO_State";
                da = new SqlDataAdapter(query2, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_State");

                if (ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    cmbStateName.DataSource = ds.Tables["AUTO_State"];
                    cmbStateName.DisplayMember = "State";
                    cmbStateName.SelectedIndex = -1;
                }

                //Country
                string query3 = "select distinct Country from AUTO_Country";
                da = new SqlDataAdapter(query3, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Country");

                if (ds.Tables["AUTO_Country"].Rows.Count > 0)
                {
                    cmbCountryName.DataSource = ds.Tables["AUTO_Country"];
                    cmbCountryName.DisplayMember = "Country";
                    cmbCountryName.SelectedIndex = -1;
                }

                //Supplier Master
                string query4 = ("select Supplier_Code from APOS_Supplier_Master");
                da = new SqlDataAdapter(query4, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Supplier_Master");

                if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                {
                    // Binding and then setting SelectedIndex to -1 raise
                    // cmbSCode_SelectedIndexChanged. That handler then runs a lookup for an empty
                    // code, finds nothing, and clears the General fields and the header labels.
                    cmbSCode.DataSource = ds.Tables["APOS_Supplier_Master"];
                    cmbSCode.DisplayMember = "Supplier_Code";
                    cmbSCode.SelectedIndex = -1;
                }

                //Show Transaction Type
                string query5 = ("select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Supplier Code'");
                // Reads the numbering switch (Ref_Auto) and the prefix of the one transaction type
                // named 'Supplier Code'. With no such row the whole auto-numbering block is
                // skipped and the user types codes freely.
                da = new SqlDataAdapter(query5, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Transaction_Type");
                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                {
                    // Going through ToString means a NULL Ref_Auto becomes an empty string, and
                    // Convert.ToInt32 then throws FormatException, which the general catch
                    // reports.
                    no = Convert.ToInt32(ds.Tables["APOS_Transaction_Type"].Rows[0]["Ref_Auto"].ToString());
                    refno = ds.Tables["APOS_Transaction_Type"].Rows[0]["Prefix"].ToString();

                    if (no == 1)
                    {
                        // MAX is an aggregate, so the reader always returns exactly one row. When
                        // no Reference_No is stored that value is NULL, ToString gives an empty
                        // string, and the user is asked to define one.
                        string query6 = ("select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Supplier Code'");
                        cmd = new SqlCommand(query6, con);
                        // An explicit Open is needed because ExecuteReader, unlike Fill, does not
                        // open the connection itself.
                        con.Open();
                        SqlDataReader rd1 = cmd.ExecuteReader();
                        if (rd1.Read())
                        {
                            string Salid = rd1[0].ToString();
                            if (Salid == "")
                            {
                                MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                // The offered code is the prefix joined to the stored number as
                                // text. For example, prefix "SUP" and Reference_No "0042" give
                                // "SUP0042". The value is kept in supcode so that a later insert
                                // knows which number to advance.
                                supcode = refno + Salid;
                                cmbSCode.Text = supcode;
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        cmbSCode.Text = cmbSCode.Text;
                    }
                }
            }

            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }


        }

        /// <summary>
        /// Swallows the system Close command, so the title-bar close box, the system menu and
        /// Alt+F4 do nothing. The close paths in this form (toolbar button, Close button, Escape)
        /// call this.Close(), which does not send WM_SYSCOMMAND, so their confirmation prompts
        /// still work.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Windows uses the low four bits of the WM_SYSCOMMAND wParam internally, so
                    // they are masked off before comparing with SC_CLOSE.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_CLOSE)
                    {
                        return; // intercept close command, do nothing.
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Sets the shown supplier category from a single string. It writes the Text only and does
        /// not touch the bound list.
        /// </summary>
        public void PassValue(string get)
        {
            cmbSCategory.Text = get;
        }

        /// <summary>
        /// pbSCategory_Click binds an instance of this delegate to the Brand form's TXTData and
        /// calls it at once. That hands over the title and the combo the other form should fill.
        /// </summary>
        public delegate void delPassData(string str, ComboBox category);

        /// <summary>
        /// Only the code is used. It lands in the disabled Item Category box, which is the only way
        /// that field gets a value apart from the tab 3 load, and desc is ignored.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtItemCategory.Text = code;
        }

        /// <summary>
        /// Shows a supplier chosen elsewhere: it writes the code and name, then reloads the General
        /// fields from the database by that trimmed code. Unlike cmbSCode_SelectedIndexChanged, it
        /// does not load StateCode, StateType, RegType or SuppType, so those boxes keep whatever
        /// they showed before.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            cmbSCode.Text = code;
            txtSName.Text = desc;

            try
            {
                //Supplier Master
                string query6 = ("select Supplier_Code,Supplier_Name,Address,Designation,CityName,StateName,CountryName,PinCode,PhoneNo,MobileNo,Fax,EmailId,WebSite from APOS_Supplier_Master where Supplier_Code=@Supplier_Code");
                da = new SqlDataAdapter(query6, con);
                da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Supplier_Master");
                if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                {
                    // Only the first row is read. Inserts go through the existence check in
                    // btnOk_Click, so a code is expected to have one row.
                    scode = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Code"].ToString();
                    sname = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                    txtSName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                    cmbDesignation.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Designation"].ToString();
                    // The stored Address is the two address boxes joined with a space on save, so
                    // the whole value comes back into txtAddress1 and txtAddress2 keeps its old
                    // text. MaxLength limits only typing, so a stored address longer than 30
                    // characters still shows in full.
                    txtAddress1.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Address"].ToString();
                    cmbCityName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["CityName"].ToString();
                    cmbStateName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["StateName"].ToString();
                    cmbCountryName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["CountryName"].ToString();
                    txtPinCode.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["PinCode"].ToString();
                    txtPhoneNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["PhoneNo"].ToString();
                    txtMobileNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["MobileNo"].ToString();
                    txtFax.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Fax"].ToString();
                    txtEmailId.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["EmailId"].ToString();
                    txtWebSite.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["WebSite"].ToString();
                    // These labels become the keys for tabs 1 and 3. Filling them only here and in
                    // the matching branch of cmbSCode_SelectedIndexChanged means those tabs always
                    // act on the last supplier that was looked up.
                    lblOSCode.Text = scode;
                    lblOSName.Text = sname;
                    lblSupplierName.Text = sname;
                    lblSupplierCode.Text = scode;
                    lblISName.Text = sname;
                    lblISCode.Text = scode;
                }
                else
                {
                    txtSName.Text = "";
                    cmbDesignation.Text = "";
                    txtAddress1.Text = "";
                    txtAddress2.Text = "";
                    cmbCityName.Text = "";
                    cmbStateName.Text = "";
                    cmbCountryName.Text = "";
                    txtPinCode.Text = "";
                    txtPhoneNo.Text = "";
                    txtMobileNo.Text = "";
                    txtFax.Text = "";
                    txtEmailId.Text = "";
                    txtWebSite.Text = "";
                    // With no row the labels get the typed code and an empty name. The "Supplier
                    // Name not found" check then stops saves on tabs 1 and 3 for a code that is
                    // not yet in the master table.
                    lblOSCode.Text = cmbSCode.Text.Trim();
                    lblOSName.Text = txtSName.Text.Trim();
                    lblSupplierName.Text = txtSName.Text.Trim();
                    lblSupplierCode.Text = cmbSCode.Text.Trim();
                    lblISName.Text = txtSName.Text.Trim();
                    lblISCode.Text = cmbSCode.Text.Trim();

                }
            }

            catch (SqlException sex)
            {
                // Each handler uses its own caption, so a reported error can be traced to the
                // handler that raised it.
                MessageBox.Show(sex.Message, "Error 221", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 225", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }


        }

        private void Supplier_Master_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// this.Close() does not pass through the SC_CLOSE check in WndProc, so closing after OK is
        /// not blocked.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Lets digits and control characters such as Backspace through and drops every other typed
        /// character. The same rule is used for due-period days, pin code and mobile number.
        /// </summary>
        private void txtLTDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void txtDPDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits only, with no decimal point or minus sign, so the credit limit is always a whole
        /// number of at most 15 digits.
        /// </summary>
        private void txtCreditLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each visit to a tab reloads its data, so edits made elsewhere show up. Tab 2 (Items) has
        /// no branch and loads nothing. Every query is a Fill, so the finally block only needs to
        /// close the connection.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    cmbSCode.Focus();

                    //Designation
                    string query1 = "select Designation_Name from AUTO_Designation";
                    da = new SqlDataAdapter(query1, con);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Designation");

                    if (ds.Tables["AUTO_Designation"].Rows.Count > 0)
                    {
                        cmbDesignation.DataSource = ds.Tables["AUTO_Designation"];
                        cmbDesignation.DisplayMember = "Designation_Name";
                        cmbDesignation.SelectedIndex = -1;
                    }


                }
                if (tabControl1.SelectedIndex == 1)
                {
                    txtLSTNo.Focus();
                    //RegNo
                    string query2 = "select LST_No,CST_No,LST_Date,CST_Date,From_RegDate,Registration,Delivery_Terms,Payment_Terms,Registration_No,Form_Type,PO_Notes,Remarks from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                    da = new SqlDataAdapter(query2, con);
                    // The key is lblSupplierCode, not the code box. Typing a new code without a
                    // lookup therefore leaves this tab showing the last looked-up supplier.
                    da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", lblSupplierCode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Supplier_Master");
                    // With no row the boxes keep whatever they showed before. Nothing is cleared
                    // here.
                    if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                    {
                        txtLSTNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["LST_No"].ToString();
                        txtCSTNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["CST_No"].ToString();
                        txtDeliveryTerms.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Delivery_Terms"].ToString();
                        txtPaymentTerms.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Payment_Terms"].ToString();
                        txtRegNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Registration_No"].ToString();
                        txtFormType.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Form_Type"].ToString();
                        txtPONotes.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["PO_Notes"].ToString();
                        txtRemark.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Remarks"].ToString();
                        // The stored date text is parsed by the picker and shown in its "dd MMMM
                        // yyyy" custom format.
                        dateTimePicker2.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["LST_Date"].ToString();
                        dateTimePicker3.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["CST_Date"].ToString();
                        dateTimePicker5.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["From_RegDate"].ToString();
                        dateTimePicker4.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Registration"].ToString();

                    }

                }
                if (tabControl1.SelectedIndex == 3)
                {
                    txtLTDays.Focus();
                    //Supplier Category
                    string query3 = "select Supplier_Category from APOS_Supplier";
                    da = new SqlDataAdapter(query3, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Supplier");

                    if (ds.Tables["APOS_Supplier"].Rows.Count > 0)
                    {
                        cmbSCategory.DataSource = ds.Tables["APOS_Supplier"];
                        cmbSCategory.DisplayMember = "Supplier_Category";
                        cmbSCategory.SelectedIndex = -1;
                    }

                    //Others
                    string query4 = "Select LT_Days,DP_Days,Sale_Person,Refrence_From,Associated_Since,Other_CommercialTerms,Quality_Certification,Credit_Limit,Item_Group,Supplier_Group,Technical_Collaboration,Supplier_Category from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                    da = new SqlDataAdapter(query4, con);
                    // The Others tab is keyed by its own header label, lblOSCode, which the
                    // lookups fill with the same code as the other two labels.
                    da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", lblOSCode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Supplier_Master");
                    if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                    {
                        txtLTDays.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["LT_Days"].ToString();
                        txtDPDays.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["DP_Days"].ToString();
                        txtSPerson.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Sale_Person"].ToString();
                        txtRFrom.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Refrence_From"].ToString();
                        txtOCTerms.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Other_CommercialTerms"].ToString();
                        txtQCertification.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Quality_Certification"].ToString();
                        txtCreditLimit.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Credit_Limit"].ToString();
                        txtItemCategory.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Item_Group"].ToString();
                        cmbSGroup.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Group"].ToString();
                        txtTCollaboration.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Technical_Collaboration"].ToString();
                        // This assignment comes after the list is bound with SelectedIndex -1, so
                        // the binding cannot overwrite the supplier's stored category.
                        cmbSCategory.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Category"].ToString();
                        dateTimePicker1.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Associated_Since"].ToString();
                    }

                }

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 358", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 362", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtPinCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits only, up to the box's MaxLength of 10. The fax and pin code boxes use the same
        /// rule with a limit of 6.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }


        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the Brand form without blocking (Show, not ShowDialog), after handing it the title
        /// "Supplier Category" and cmbSCategory as the combo to fill. Setting Owner lets that form
        /// reach this one.
        /// </summary>
        private void pbSCategory_Click(object sender, EventArgs e)
        {
            str = "Supplier Category";
            Brand brand = new Brand(this);
            delPassData blDelegate = new delPassData(brand.TXTData);
            blDelegate(str, cmbSCategory);
            brand.Owner = this;
            brand.Show();
        }

        /// <summary>
        /// Saves the current tab. Tab 0 inserts or updates the master row and its payment row. Tabs
        /// 1 and 3 only update columns of the row named in their header label, and tab 2 saves
        /// nothing. Each failed check shows one message and stops. Every exception, including those
        /// from the code-number steps that run after the rows are written, is shown in a message
        /// box, and finally closes the connection.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    Regex EmailRegex = new Regex(@"^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
                    // The checks form an else-if chain, so only the first missing or bad field is
                    // reported and focused. An empty email skips the pattern check entirely.
                    if (string.IsNullOrEmpty(cmbSCode.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Enter Supplier Code", cmbSCode);
                        cmbSCode.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtSName.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Enter Supplier Code", txtSName);
                        txtSName.Focus();
                    }
                    else if (((!(string.IsNullOrEmpty(txtEmailId.Text.Trim())))) && (!EmailRegex.IsMatch(txtEmailId.Text.Trim())))
                    {
                        tooltip.ToolTipTitle = "Wrong Input";
                        tooltip.Show("Please Enter Correct Email Id", txtEmailId);
                        txtEmailId.Focus();
                    }
                    else
                    {
                        // Decides between update and insert by whether any row has this trimmed
                        // code.
                        con.Open();
                        string query1 = ("select Supplier_Code from APOS_Supplier_Master where Supplier_Code=@Supplier_Code");
                        cmd = new SqlCommand(query1, con);
                        cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                        SqlDataReader rd1 = null;
                        rd1 = cmd.ExecuteReader();
                        bool rk1 = false;
                        if ((rd1 != null) && (rd1.HasRows))
                        {
                            rk1 = true;
                        }

                        // The reader still holds the connection. Closing it here ends the reader,
                        // so the next command can open the connection again.
                        con.Close();
                        if (rk1 == true)
                        {

                            // Cancel returns at once. Nothing has been written at that point, and
                            // finally still closes the connection.
                            DialogResult r = MessageBox.Show("Supplier Code Already Exist. Do you want to update ?", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            if (r == DialogResult.OK)
                            {
                                // Updates only the 16 General-tab columns. The Reg No. and Others
                                // columns of the row are left as they were.
                                string query2 = "update APOS_Supplier_Master set Supplier_Name=@Supplier_Name,Designation=@Designation,Address=@Address,CityName=@CityName,StateName=@StateName,CountryName=@CountryName,PinCode=@PinCode,PhoneNo=@PhoneNo,MobileNo=@MobileNo,Fax=@Fax,EmailId=@EmailId,WebSite=@WebSite,StateCode=@StateCode,StateType=@StateType,RegType=@RegType,SuppType=@SuppType where Supplier_Code=@Supplier_Code";
                                cmd = new SqlCommand(query2, con);
                                cmd.Parameters.AddWithValue("@Supplier_Name", txtSName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Designation", cmbDesignation.Text.Trim());
                                // The two address boxes are trimmed and joined with one space. For
                                // example, "12 Main" and "Road" become "12 Main Road", and an
                                // empty second box leaves a trailing space.
                                cmd.Parameters.AddWithValue("@Address", txtAddress1.Text.Trim() + " " + txtAddress2.Text.Trim());
                                cmd.Parameters.AddWithValue("@CityName", cmbCityName.Text.Trim());
                                cmd.Parameters.AddWithValue("@StateName", cmbStateName.Text.Trim());
                                cmd.Parameters.AddWithValue("@CountryName", cmbCountryName.Text.Trim());
                                cmd.Parameters.AddWithValue("@PinCode", txtPinCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@PhoneNo", txtPhoneNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@MobileNo", txtMobileNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Fax", txtFax.Text.Trim());
                                cmd.Parameters.AddWithValue("@EmailId", txtEmailId.Text.Trim());
                                cmd.Parameters.AddWithValue("@WebSite", txtWebSite.Text.Trim());
                                cmd.Parameters.AddWithValue("@StateCode", txtSCODE.Text.Trim());
                                cmd.Parameters.AddWithValue("@StateType", cmbSTTYPE.Text.Trim());
                                cmd.Parameters.AddWithValue("@RegType", cmbGRT.Text.Trim());
                                cmd.Parameters.AddWithValue("@SuppType", cmbST.Text.Trim());
                                cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                //Suppier Payment
                                string query23 = "update APOS_Supplier_Payment set Supp_Name=@Supp_Name where Supp_Code=@Supp_Code";
                                cmd = new SqlCommand(query23, con);
                                cmd.Parameters.AddWithValue("@Supp_Name", txtSName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Supp_Code", cmbSCode.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                MessageBox.Show("Supplier Record Updated Successfully");
                                // Clears the General fields after an update. The code box and the
                                // header labels still show the updated supplier, so tabs 1 and 3
                                // can be saved next without another lookup.
                                txtSName.Text = "";
                                cmbDesignation.Text = "";
                                txtAddress1.Text = "";
                                txtAddress2.Text = "";
                                cmbCityName.SelectedIndex = -1;
                                cmbStateName.SelectedIndex = -1;
                                cmbCountryName.SelectedIndex = -1;
                                txtPinCode.Text = "";
                                txtPhoneNo.Text = "";
                                txtMobileNo.Text = "";
                                txtFax.Text = "";
                                txtEmailId.Text = "";
                                txtSCODE.Text = "";
                                txtWebSite.Text = "";
                                cmbSCode.Focus();

                            }
                            else if (r == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        else
                        {
                            // Creates the row with the 17 General-tab columns only. The Reg No.
                            // and Others columns are filled later by the tab 1 and tab 3 saves,
                            // which are updates of this row.
                            string query3 = "insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,Designation,Address,CityName,StateName,CountryName,PinCode,PhoneNo,MobileNo,Fax,EmailId,WebSite,StateCode,StateType,RegType,SuppType)values(@Supplier_Code,@Supplier_Name,@Designation,@Address,@CityName,@StateName,@CountryName,@PinCode,@PhoneNo,@MobileNo,@Fax,@EmailId,@WebSite,@StateCode,@StateType,@RegType,@SuppType)";
                            cmd = new SqlCommand(query3, con);
                            cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Supplier_Name", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Designation", cmbDesignation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Address", txtAddress1.Text.Trim() + " " + txtAddress2.Text.Trim());
                            cmd.Parameters.AddWithValue("@CityName", cmbCityName.Text.Trim());
                            cmd.Parameters.AddWithValue("@StateName", cmbStateName.Text.Trim());
                            cmd.Parameters.AddWithValue("@CountryName", cmbCountryName.Text.Trim());
                            cmd.Parameters.AddWithValue("@PinCode", txtPinCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@PhoneNo", txtPhoneNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@MobileNo", txtMobileNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Fax", txtFax.Text.Trim());
                            cmd.Parameters.AddWithValue("@EmailId", txtEmailId.Text.Trim());
                            cmd.Parameters.AddWithValue("@WebSite", txtWebSite.Text.Trim());
                            cmd.Parameters.AddWithValue("@StateCode", txtSCODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@StateType", cmbSTTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@RegType", cmbGRT.Text.Trim());
                            cmd.Parameters.AddWithValue("@SuppType", cmbST.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            //Supplier Payment
                            string query32 = "insert into APOS_Supplier_Payment(Supp_Code,Supp_Name,Opn_Balance,Bal_Amount,Pay_Amount)values(@Supp_Code,@Supp_Name,@Opn_Balance,@Bal_Amount,@Pay_Amount)";
                            cmd = new SqlCommand(query32, con);
                            cmd.Parameters.AddWithValue("@Supp_Code", cmbSCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Supp_Name", txtSName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Opn_Balance", "0");
                            cmd.Parameters.AddWithValue("@Bal_Amount", "0");
                            cmd.Parameters.AddWithValue("@Pay_Amount", "0");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            MessageBox.Show("Supplier Created Successfully");
                            txtSName.Text = "";
                            cmbDesignation.Text = "";
                            txtAddress1.Text = "";
                            txtAddress2.Text = "";
                            cmbCityName.SelectedIndex = -1;
                            cmbStateName.SelectedIndex = -1;
                            cmbCountryName.SelectedIndex = -1;
                            txtPinCode.Text = "";
                            txtPhoneNo.Text = "";
                            txtMobileNo.Text = "";
                            txtFax.Text = "";
                            txtEmailId.Text = "";
                            txtWebSite.Text = "";
                            txtSCODE.Text = "";
                            //Supplier Code
                            string query4 = ("select Supplier_Code from APOS_Supplier_Master");
                            da = new SqlDataAdapter(query4, con);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Supplier_Master");

                            if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                            {
                                cmbSCode.DataSource = ds.Tables["APOS_Supplier_Master"];
                                cmbSCode.DisplayMember = "Supplier_Code";
                                cmbSCode.SelectedIndex = -1;
                            }

                            // The counter moves on only from a code that automatic numbering
                            // offered; a typed code leaves it as it is.
                            if (supcode != null)
                            {
                                //Value Manipulation
                                string value = System.Text.RegularExpressions.Regex.Match(supcode, @"\d+").Value;
                                // The counter is the first run of digits in supcode, and its
                                // length becomes the padding width. For example, "SUP0042" gives
                                // "0042" and a width of 4, so the format is "0000" and the next
                                // value is "0043". A run of "999" becomes "1000": the format pads
                                // but never cuts digits. If supcode has no digits, Convert.ToInt32
                                // throws, and the catch reports it after the supplier rows are
                                // already saved.
                                string lengths = value.Length.ToString();
                                Char ch = '0';
                                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                sb.Append(ch, Convert.ToInt32(lengths));
                                string OutPut = (Convert.ToInt32(value) + 1).ToString(sb.ToString());

                                //Auto Code Update
                                string query19 = ("update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Supplier Code'");
                                cmd = new SqlCommand(query19, con);
                                cmd.Parameters.AddWithValue("@Reference_No", OutPut);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }


                            // Reads the switch and prefix again, because they may have changed
                            // since Load. Rows[0] requires the 'Supplier Code' row; without it the
                            // exception reaches the catch after the supplier has been saved.
                            string query5 = ("select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Supplier Code'");
                            da = new SqlDataAdapter(query5, con);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                            no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                            refno = dr["Prefix"].ToString();

                            // Offers the next code in the same way as Load, so several suppliers
                            // can be created one after another without reopening the form.
                            if (no == 1)
                            {
                                string query6 = ("select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Supplier Code'");
                                cmd = new SqlCommand(query6, con);
                                con.Open();
                                rd1 = cmd.ExecuteReader();
                                if (rd1.Read())
                                {
                                    string Salid = rd1[0].ToString();
                                    if (Salid == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        supcode = refno + Salid;
                                        cmbSCode.Text = supcode;
                                    }
                                }
                                con.Close();
                            }
                            else
                            {
                                cmbSCode.Text = cmbSCode.Text;
                            }
                        }
                        cmbSCode.Focus();

                    }
                }

                if (tabControl1.SelectedIndex == 1)
                {
                    // Accepts a two-digit prefix from 01 to 37, followed by one or more
                    // 13-character groups. Each group is five letters, four digits, one letter,
                    // one character from 1 to 9 or a letter, a literal Z, and one letter or digit.
                    // A single group makes 15 characters, within the box's MaxLength of 17. The
                    // box is upper-cased, but the pattern also accepts lower case. An empty value
                    // skips the check.
                    Regex GstRegex = new Regex(@"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
                    // A lookup that found no row leaves lblSupplierName empty. These guards
                    // therefore let the update run only for a code that existed when it was last
                    // looked up.
                    if (string.IsNullOrEmpty(lblSupplierCode.Text.Trim()))
                    {
                        MessageBox.Show("Supplier Code not found. Please Select Supplier Code");
                    }
                    else if (string.IsNullOrEmpty(lblSupplierName.Text.Trim()))
                    {
                        MessageBox.Show("Supplier Name not found");
                    }
                    else if (((!(string.IsNullOrEmpty(txtLSTNo.Text.Trim())))) && (!GstRegex.IsMatch(txtLSTNo.Text.Trim())))
                    {
                        tooltip.ToolTipTitle = "Wrong Input";
                        tooltip.Show("Please Enter Correct GSTIN No.", txtLSTNo);
                        txtLSTNo.Focus();


                    }
                    else
                    {
                        string query2 = "update APOS_Supplier_Master set LST_No=@LST_No,LST_Date=@LST_Date,CST_No=@CST_No,CST_Date=@CST_Date,Delivery_Terms=@Delivery_Terms,Payment_Terms=@Payment_Terms,From_RegDate=@From_RegDate,Registration_No=@Registration_No,Registration=@Registration,Form_Type=@Form_Type,PO_Notes=@PO_Notes,Remarks=@Remarks where Supplier_Code=@Supplier_Code";
                        cmd = new SqlCommand(query2, con);
                        cmd.Parameters.AddWithValue("@LST_No", txtLSTNo.Text.Trim());
                        // The picker's display text, in "dd MMMM yyyy" form, is sent as a string
                        // parameter, not as a DateTime value.
                        cmd.Parameters.AddWithValue("@LST_Date", dateTimePicker2.Text);
                        cmd.Parameters.AddWithValue("@CST_No", txtCSTNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@CST_Date", dateTimePicker3.Text);
                        cmd.Parameters.AddWithValue("@Delivery_Terms", txtDeliveryTerms.Text.Trim());
                        cmd.Parameters.AddWithValue("@Payment_Terms", txtPaymentTerms.Text.Trim());
                        cmd.Parameters.AddWithValue("@From_RegDate", dateTimePicker5.Text);
                        cmd.Parameters.AddWithValue("@Registration_No", txtRegNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Registration", dateTimePicker4.Text);
                        cmd.Parameters.AddWithValue("@Form_Type", txtFormType.Text.Trim());
                        cmd.Parameters.AddWithValue("@PO_Notes", txtPONotes.Text.Trim());
                        cmd.Parameters.AddWithValue("@Remarks", txtRemark.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Code", lblSupplierCode.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Clears the text boxes but not the four dates or the header labels, so
                        // the same supplier stays selected.
                        MessageBox.Show("Supplier Record Updated Succesfully");
                        txtLSTNo.Text = "";
                        txtCSTNo.Text = "";
                        txtDeliveryTerms.Text = "";
                        txtPaymentTerms.Text = "";
                        txtRegNo.Text = "";
                        txtFormType.Text = "";
                        txtPONotes.Text = "";
                        txtRemark.Text = "";

                    }
                }
               
                // Applies the same label-based guards as tab 1, keyed on lblOSCode. This tab has
                // no format checks, because its number fields are already limited to digits while
                // typing.
                if (tabControl1.SelectedIndex == 3)
                {
                    if (string.IsNullOrEmpty(lblOSCode.Text.Trim()))
                    {
                        MessageBox.Show("Supplier Code not found. Please Select Supplier Code");
                    }
                    else if (string.IsNullOrEmpty(lblOSName.Text.Trim()))
                    {
                        MessageBox.Show("Supplier Name not found");
                    }
                    else
                    {
                        string query4 = "update APOS_Supplier_Master set LT_Days=@LT_Days,DP_Days=@DP_Days,Sale_Person=@Sale_Person,Refrence_From=@Refrence_From,Other_CommercialTerms=@Other_CommercialTerms,Quality_Certification=@Quality_Certification,Associated_Since=@Associated_Since,Credit_Limit=@Credit_Limit,Item_Group=@Item_Group,Supplier_Group=@Supplier_Group,Technical_Collaboration=@Technical_Collaboration,Supplier_Category=@Supplier_Category where Supplier_Code=@Supplier_Code";
                        cmd = new SqlCommand(query4, con);
                        cmd.Parameters.AddWithValue("@LT_Days", txtLTDays.Text.Trim());
                        cmd.Parameters.AddWithValue("@DP_Days", txtDPDays.Text.Trim());
                        cmd.Parameters.AddWithValue("@Sale_Person", txtSPerson.Text.Trim());
                        cmd.Parameters.AddWithValue("@Refrence_From", txtRFrom.Text.Trim());
                        cmd.Parameters.AddWithValue("@Other_CommercialTerms", txtOCTerms.Text.Trim());
                        cmd.Parameters.AddWithValue("@Quality_Certification", txtQCertification.Text.Trim());
                        cmd.Parameters.AddWithValue("@Associated_Since", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@Credit_Limit", txtCreditLimit.Text.Trim());
                        // The Item Category box is disabled, so this value comes only from the tab
                        // 3 load or from PassValue(code, desc).
                        cmd.Parameters.AddWithValue("@Item_Group", txtItemCategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Group", cmbSGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@Technical_Collaboration", txtTCollaboration.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Category", cmbSCategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Code", lblOSCode.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Supplier Record Updated Succesfully");
                        txtLTDays.Text = "";
                        txtDPDays.Text = "";
                        txtSPerson.Text = "";
                        txtRFrom.Text = "";
                        txtOCTerms.Text = "";
                        txtQCertification.Text = "";
                        txtCreditLimit.Text = "";
                        // Item Category and Associated Since are not cleared here, unlike in the
                        // Others branch of btnReset_Click.
                        cmbSGroup.Text = "";
                        txtTCollaboration.Text = "";
                        cmbSCategory.Text = "";
                    }
                }

            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 678", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 682", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Clears only the current tab's entry fields. The code box, the header labels and the
        /// General-tab State Type, GST Reg. Type and Supplier Type combos keep their values, so the
        /// selected supplier and the key used for saving do not change. Nothing is written to the
        /// database.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                cmbDesignation.Text = "";
                txtAddress1.Text = "";
                txtAddress2.Text = "";
                cmbCityName.SelectedIndex = -1;
                cmbStateName.SelectedIndex = -1;
                cmbCountryName.SelectedIndex = -1;
                txtPinCode.Text = "";
                txtPhoneNo.Text = "";
                txtMobileNo.Text = "";
                txtFax.Text = "";
                txtEmailId.Text = "";
                txtWebSite.Text = "";
                txtSCODE.Text = "";
                txtSName.Text = "";
            }
            if (tabControl1.SelectedIndex == 1)
            {
                txtLSTNo.Text = "";
                txtCSTNo.Text = "";
                txtDeliveryTerms.Text = "";
                txtPaymentTerms.Text = "";
                txtRegNo.Text = "";
                txtFormType.Text = "";
                txtPONotes.Text = "";
                txtRemark.Text = "";
                // Dates are reset by giving each picker today's date as short-date text, which it
                // parses back into its value.
                dateTimePicker2.Text = System.DateTime.Today.ToShortDateString();
                dateTimePicker3.Text = System.DateTime.Today.ToShortDateString();
                dateTimePicker4.Text = System.DateTime.Today.ToShortDateString();
                dateTimePicker5.Text = System.DateTime.Today.ToShortDateString();
            }
            if (tabControl1.SelectedIndex == 3)
            {
                txtLTDays.Text = "";
                txtDPDays.Text = "";
                txtSPerson.Text = "";
                txtRFrom.Text = "";
                txtOCTerms.Text = "";
                txtQCertification.Text = "";
                txtCreditLimit.Text = "";
                txtItemCategory.Text = "";
                cmbSGroup.Text = "";
                txtTCollaboration.Text = "";
                cmbSCategory.Text = "";
                dateTimePicker1.Text = System.DateTime.Today.ToShortDateString();

            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbCityName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmbStateName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmbCountryName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Drops every typed character, so the category can only be picked from the list or set
        /// through PassValue(string) or the tab 3 load.
        /// </summary>
        private void cmbSCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens the ListofUser lookup without blocking, with the title "Help on Supplier Code" and
        /// cmbSCode as the combo to fill. F5 on tab 0 does the same.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            str = "Help on Supplier Code";
            ListofUser listuser = new ListofUser(this);
            delPassData1 blDelegate = new delPassData1(listuser.TXTData);
            blDelegate(str, cmbSCode);
            listuser.Owner = this;
            listuser.Show();
        }

        /// <summary>
        /// Same signature as delPassData. Here it is bound to ListofUser.TXTData, not to the Brand
        /// form.
        /// </summary>
        public delegate void delPassData1(string str, ComboBox scode);

        /// <summary>
        /// Opens the same ListofUser lookup with the title "Help for Category Code" and, as in
        /// pictureBox1_Click, cmbSCode as the combo it receives. F5 on tab 3 does the same.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            str = "Help for Category Code";
            ListofUser listuser = new ListofUser(this);
            delPassData2 blDelegate = new delPassData2(listuser.TXTData);
            blDelegate(str, cmbSCode);
            listuser.Owner = this;
            listuser.Show();
        }


        public delegate void delPassData2(string str, ComboBox scode);

        /// <summary>
        /// New: blanks every field on all tabs, empties all six header labels (so tabs 1 and 3
        /// refuse to save until the next lookup), and resets the five dates to today. It then
        /// offers the next automatic code the same way as Load. The code box itself is not cleared
        /// when automatic numbering is off.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            txtSName.Text = "";
            cmbDesignation.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            cmbCityName.Text = "";
            cmbStateName.Text = "";
            cmbCountryName.Text = "";
            txtPinCode.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtFax.Text = "";
            txtEmailId.Text = "";
            txtWebSite.Text = "";
            txtSCODE.Text = "";
            txtLSTNo.Text = "";
            txtCSTNo.Text = "";
            txtDeliveryTerms.Text = "";
            txtPaymentTerms.Text = "";
            txtRegNo.Text = "";
            txtFormType.Text = "";
            txtPONotes.Text = "";
            txtRemark.Text = "";
            txtLTDays.Text = "";
            txtDPDays.Text = "";
            txtSPerson.Text = "";
            txtRFrom.Text = "";
            txtOCTerms.Text = "";
            txtQCertification.Text = "";
            txtCreditLimit.Text = "";
            txtItemCategory.Text = "";
            cmbSGroup.Text = "";
            txtTCollaboration.Text = "";
            lblOSCode.Text = "";
            lblOSName.Text = "";
            lblSupplierName.Text = "";
            lblSupplierCode.Text = "";
            lblISName.Text = "";
            lblISCode.Text = "";
            cmbSCategory.Text = "";
            dateTimePicker1.Text = System.DateTime.Today.ToShortDateString();
            dateTimePicker2.Text = System.DateTime.Today.ToShortDateString();
            dateTimePicker3.Text = System.DateTime.Today.ToShortDateString();
            dateTimePicker4.Text = System.DateTime.Today.ToShortDateString();
            dateTimePicker5.Text = System.DateTime.Today.ToShortDateString();
            

            try
            {
                string query5 = ("select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Supplier Code'");
                da = new SqlDataAdapter(query5, con);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Transaction_Type");
                con.Close();
                // Requires the 'Supplier Code' transaction type row. Without it the exception is
                // reported in a message box after the fields have already been cleared.
                DataRow dr = ds.Tables["APOS_Transaction_Type"].Rows[0];
                no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                refno = dr["Prefix"].ToString();

                if (no == 1)
                {
                    string query6 = ("select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Supplier Code'");
                    cmd = new SqlCommand(query6, con);
                    con.Open();
                    SqlDataReader rd1 = cmd.ExecuteReader();
                    if (rd1.Read())
                    {
                        string Salid = rd1[0].ToString();
                        if (Salid == "")
                        {
                            MessageBox.Show("Please Define Reference No.");
                        }
                        else
                        {
                            supcode = refno + Salid;
                            cmbSCode.Text = supcode;
                        }
                    }
                    con.Close();
                }
                else
                {
                    cmbSCode.Text = cmbSCode.Text;
                }
                cmbSCode.Focus();
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 901", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 905", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads the General fields for the code in the box whenever the selection changes,
        /// including when Load and the insert path rebind the list and reset its index. Unlike
        /// PassValue1, it also fills State Code, State Type, GST Reg. Type and Supplier Type.
        /// </summary>
        private void cmbSCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Supplier Master
                string query8 = ("select Supplier_Code,Supplier_Name,Address,Designation,CityName,StateName,CountryName,PinCode,PhoneNo,MobileNo,Fax,EmailId,WebSite,StateCode,StateType,RegType,SuppType from APOS_Supplier_Master where Supplier_Code=@Supplier_Code");
                da = new SqlDataAdapter(query8, con);
                da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Supplier_Master");
                if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                {
                    scode = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Code"].ToString();
                    sname = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                    txtSName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                    cmbDesignation.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Designation"].ToString();
                    txtAddress1.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Address"].ToString();
                    cmbCityName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["CityName"].ToString();
                    cmbStateName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["StateName"].ToString();
                    cmbCountryName.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["CountryName"].ToString();
                    txtPinCode.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["PinCode"].ToString();
                    txtPhoneNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["PhoneNo"].ToString();
                    txtMobileNo.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["MobileNo"].ToString();
                    txtFax.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Fax"].ToString();
                    txtEmailId.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["EmailId"].ToString();
                    txtWebSite.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["WebSite"].ToString();
                    txtSCODE.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["StateCode"].ToString();
                    cmbSTTYPE.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["StateType"].ToString();
                    cmbGRT.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["RegType"].ToString();
                    cmbST.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["SuppType"].ToString();
                    lblOSCode.Text = scode;
                    lblOSName.Text = sname;
                    lblSupplierName.Text = sname;
                    lblSupplierCode.Text = scode;
                    lblISName.Text = sname;
                    lblISCode.Text = scode;
                }
                else
                {
                    txtSName.Text = "";
                    cmbDesignation.Text = "";
                    txtAddress1.Text = "";
                    txtAddress2.Text = "";
                    cmbCityName.Text = "";
                    cmbStateName.Text = "";
                    cmbCountryName.Text = "";
                    txtPinCode.Text = "";
                    txtPhoneNo.Text = "";
                    txtMobileNo.Text = "";
                    txtFax.Text = "";
                    txtSCODE.Text = "";
                    txtEmailId.Text = "";
                    txtWebSite.Text = "";
                    lblOSCode.Text = cmbSCode.Text.Trim();
                    // Reads txtSName after it was just cleared, so the name labels end up empty
                    // and the save guards of tabs 1 and 3 hold.
                    lblOSName.Text = txtSName.Text.Trim();
                    lblSupplierName.Text = txtSName.Text.Trim();
                    lblSupplierCode.Text = cmbSCode.Text.Trim();
                    lblISName.Text = txtSName.Text.Trim();
                    lblISCode.Text = cmbSCode.Text.Trim();

                }
            }

            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 1005", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1009", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Delete works only on tab 0. It checks that the code exists, then removes the master row
        /// and the payment row with the same code as two separate commands. On other tabs the
        /// button does nothing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    con.Open();
                    string query1 = ("select Supplier_Code from APOS_Supplier_Master where Supplier_Code=@Supplier_Code");
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                    SqlDataReader rd1 = null;
                    rd1 = cmd.ExecuteReader();
                    bool rk1 = false;
                    if ((rd1 != null) && (rd1.HasRows))
                    {
                        rk1 = true;
                    }

                    // The reader is closed with the connection before the delete commands reuse
                    // it.
                    con.Close();
                    if (rk1 == true)
                    {
                        string query3 = "delete from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                        cmd = new SqlCommand(query3, con);
                        cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //Supplier Payment
                        string query6 = "delete from APOS_Supplier_Payment where Supp_Code=@Supp_Code";
                        cmd = new SqlCommand(query6, con);
                        cmd.Parameters.AddWithValue("@Supp_Code", cmbSCode.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        MessageBox.Show("Supplier Record Deleted Successfully");
                        // Clears every field, label and date across all tabs, because the supplier
                        // they showed no longer exists.
                        cmbSCode.Text = "";
                        txtSName.Text = "";
                        cmbDesignation.Text = "";
                        txtAddress1.Text = "";
                        txtAddress2.Text = "";
                        cmbCityName.SelectedIndex = -1;
                        cmbStateName.SelectedIndex = -1;
                        cmbCountryName.SelectedIndex = -1;
                        txtPinCode.Text = "";
                        txtPhoneNo.Text = "";
                        txtMobileNo.Text = "";
                        txtFax.Text = "";
                        txtEmailId.Text = "";
                        txtWebSite.Text = "";
                        txtLSTNo.Text = "";
                        txtCSTNo.Text = "";
                        txtSCODE.Text = "";
                        txtDeliveryTerms.Text = "";
                        txtPaymentTerms.Text = "";
                        txtRegNo.Text = "";
                        txtFormType.Text = "";
                        txtPONotes.Text = "";
                        txtRemark.Text = "";
                        txtLTDays.Text = "";
                        txtDPDays.Text = "";
                        txtSPerson.Text = "";
                        txtRFrom.Text = "";
                        txtOCTerms.Text = "";
                        txtQCertification.Text = "";
                        txtCreditLimit.Text = "";
                        txtItemCategory.Text = "";
                        cmbSGroup.Text = "";
                        txtTCollaboration.Text = "";
                        cmbSCategory.Text = "";
                        lblOSCode.Text = "";
                        lblOSName.Text = "";
                        lblSupplierName.Text = "";
                        lblSupplierCode.Text = "";
                        lblISName.Text = "";
                        lblISCode.Text = "";
                        dateTimePicker1.Text = System.DateTime.Today.ToShortDateString();
                        dateTimePicker2.Text = System.DateTime.Today.ToShortDateString();
                        dateTimePicker3.Text = System.DateTime.Today.ToShortDateString();
                        dateTimePicker4.Text = System.DateTime.Today.ToShortDateString();
                        dateTimePicker5.Text = System.DateTime.Today.ToShortDateString();
                        cmbSCode.Focus();
                    }
                    // A code with no master row only shows a message, and nothing is deleted.
                    if (rk1 == false)
                    {
                        MessageBox.Show("Supplier Code not Found");
                    }
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message, "Error 1103", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1107", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
              
        }

        private void txtEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtEmailId);
        }

        /// <summary>
        /// Opens the supplier report form without blocking. This form stays open behind it.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            POS.Report.SupplierRForm sp = new POS.Report.SupplierRForm();
            sp.Show();
        }

        /// <summary>
        /// KeyPreview lets these shortcuts work from any control. F1 to F4 pick tabs 0 to 3, F5
        /// opens the lookup that fits the current tab, and Escape closes after confirmation.
        /// </summary>
        private void Supplier_Master_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress also stops the KeyPress event, so Enter never reaches the
                // focused control and acts only as a move to the next field.
                e.SuppressKeyPress = true;
                // Moves forward through the controls, taking only tab stops, including nested
                // ones, and wrapping back to the first control after the last.
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.F1)
            {
                this.tabControl1.SelectedIndex = 0;
            }

            if (e.KeyCode == Keys.F2)
            {
                this.tabControl1.SelectedIndex = 1;
            }
            if (e.KeyCode == Keys.F3)
            {
                this.tabControl1.SelectedIndex = 2;
            }
            if (e.KeyCode == Keys.F4)
            {
                this.tabControl1.SelectedIndex = 3;
            }

            if (e.KeyCode == Keys.F5)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    str = "Help on Supplier Code";
                    ListofUser listuser = new ListofUser(this);
                    delPassData1 blDelegate = new delPassData1(listuser.TXTData);
                    blDelegate(str, cmbSCode);
                    listuser.Owner = this;
                    listuser.Show();
                }
                if (tabControl1.SelectedIndex == 3)
                {
                    str = "Help for Category Code";
                    ListofUser listuser = new ListofUser(this);
                    delPassData2 blDelegate = new delPassData2(listuser.TXTData);
                    blDelegate(str, cmbSCode);
                    listuser.Owner = this;
                    listuser.Show();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                // Returns right after the prompt, whichever answer was given, so no later check in
                // this handler runs for Escape.
                return;
            }
        }

        /// <summary>
        /// Allows letters, whitespace, '.', '&amp;' and control keys in the name. Digits and other
        /// symbols are dropped. The pending validation tooltip is hidden on any key.
        /// </summary>
        private void txtSName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtSName);
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))) && (!(e.KeyChar.Equals('.'))) && (!(e.KeyChar.Equals('&'))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// With automatic numbering every typed character is dropped, so the code comes only from
        /// the offered value or the list. Otherwise typing is allowed.
        /// </summary>
        private void cmbSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (no == 1)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Opens the English help document at a fixed install path through Help.ShowHelp. The Hindi
        /// item below does the same with its own file.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "C:\\Program Files\\TELRONO AUTO POS\\AUTO POS\\English Help\\Supplier Master English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "C:\\Program Files\\TELRONO AUTO POS\\AUTO POS\\Hindi Help\\Supplier Master.docx");
        }

        private void txtDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Letters, whitespace and control keys only, so digits and punctuation cannot be typed
        /// into the delivery terms. The payment terms, remark, sales person and reference boxes use
        /// the same rule.
        /// </summary>
        private void txtDeliveryTerms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void txtPaymentTerms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void txtSPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void txtRFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && (!(char.IsLetter(e.KeyChar))) && (!(char.IsWhiteSpace(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void cmbDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Delete is not a character key, so KeyPress never sees it. It is marked handled here
        /// instead.
        /// </summary>
        private void cmbSCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Upper-cases each typed character, so values typed into this combo match its upper-case
        /// items ("INTER", "INTRA"). The GST Reg. Type and Supplier Type combos use the same
        /// conversion.
        /// </summary>
        private void cmbSTTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar.ToString()[0]);
        }

        private void cmbGRT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar.ToString()[0]);
        }

        private void cmbCT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar.ToString()[0]);
        }

        private void txtLSTNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtLSTNo);
        }

        /// <summary>
        /// Frees the designer container if one was created, then lets the base form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler named above. The custom combo and
        /// date-picker classes are stored in plain ComboBox and DateTimePicker fields. The tab
        /// pages are added in the order General, Reg No., Items, Others, which fixes the
        /// SelectedIndex values 0 to 3 the handlers test. KeyPreview is set so
        /// Supplier_Master_KeyDown runs first, and the Items grid gets columns but no rows from any
        /// code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.button2 = new Button();
            this.btnDelete = new Button();
            this.btnReset = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel4 = new Panel();
            this.cmbSTTYPE = new ComboBox();
            this.label14 = new Label();
            this.label7 = new Label();
            this.txtSCODE = new TextBox();
            this.cmbST = new ComboBox();
            this.label5 = new Label();
            this.cmbGRT = new ComboBox();
            this.label6 = new Label();
            this.cmbDesignation = new POS.Class.ComboList();
            this.label13 = new Label();
            this.txtWebSite = new TextBox();
            this.txtEmailId = new TextBox();
            this.txtFax = new TextBox();
            this.txtMobileNo = new TextBox();
            this.txtPhoneNo = new TextBox();
            this.label70 = new Label();
            this.label69 = new Label();
            this.label68 = new Label();
            this.label67 = new Label();
            this.label12 = new Label();
            this.txtPinCode = new TextBox();
            this.cmbCountryName = new POS.Class.ComboList();
            this.cmbStateName = new POS.Class.ComboList();
            this.cmbCityName = new POS.Class.ComboList();
            this.txtAddress2 = new TextBox();
            this.txtAddress1 = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panel3 = new Panel();
            this.cmbSCode = new POS.Class.ComboList();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtSName = new TextBox();
            this.tabPage4 = new TabPage();
            this.panel13 = new Panel();
            this.dateTimePicker5 = new POS.Class.DatePicker();
            this.dateTimePicker4 = new POS.Class.DatePicker();
            this.txtFormType = new TextBox();
            this.txtRegNo = new TextBox();
            this.dateTimePicker3 = new POS.Class.DatePicker();
            this.txtCSTNo = new TextBox();
            this.dateTimePicker2 = new POS.Class.DatePicker();
            this.txtLSTNo = new TextBox();
            this.txtRemark = new TextBox();
            this.txtPONotes = new TextBox();
            this.txtPaymentTerms = new TextBox();
            this.txtDeliveryTerms = new TextBox();
            this.label66 = new Label();
            this.label65 = new Label();
            this.label64 = new Label();
            this.label63 = new Label();
            this.label62 = new Label();
            this.label61 = new Label();
            this.label60 = new Label();
            this.label59 = new Label();
            this.label58 = new Label();
            this.label57 = new Label();
            this.label56 = new Label();
            this.label55 = new Label();
            this.panel12 = new Panel();
            this.lblSupplierName = new Label();
            this.label53 = new Label();
            this.lblSupplierCode = new Label();
            this.label51 = new Label();
            this.tabPage5 = new TabPage();
            this.panel9 = new Panel();
            this.dataGridView2 = new DataGridView();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewCheckBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.panel8 = new Panel();
            this.lblISName = new Label();
            this.label29 = new Label();
            this.lblISCode = new Label();
            this.label27 = new Label();
            this.tabPage6 = new TabPage();
            this.panel11 = new Panel();
            this.txtTCollaboration = new TextBox();
            this.cmbSGroup = new POS.Class.ComboList();
            this.pbSCategory = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.cmbSCategory = new POS.Class.ComboList();
            this.txtItemCategory = new TextBox();
            this.txtCreditLimit = new TextBox();
            this.txtQCertification = new TextBox();
            this.txtOCTerms = new TextBox();
            this.txtRFrom = new TextBox();
            this.txtSPerson = new TextBox();
            this.txtDPDays = new TextBox();
            this.txtLTDays = new TextBox();
            this.label46 = new Label();
            this.label45 = new Label();
            this.label44 = new Label();
            this.label43 = new Label();
            this.label42 = new Label();
            this.label41 = new Label();
            this.label40 = new Label();
            this.label39 = new Label();
            this.label38 = new Label();
            this.label37 = new Label();
            this.label36 = new Label();
            this.label35 = new Label();
            this.panel10 = new Panel();
            this.lblOSName = new Label();
            this.label33 = new Label();
            this.lblOSCode = new Label();
            this.label31 = new Label();
            this.btnOk = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.englishToolStripMenuItem = new ToolStripMenuItem();
            this.hindiToolStripMenuItem = new ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel9.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel8.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel11.SuspendLayout();
            ((ISupportInitialize)(this.pbSCategory)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel10.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.ButtonHighlight;
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Location = new Point(1, 26);
            this.panel2.Margin = new Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(729, 390);
            this.panel2.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.BackColor = SystemColors.ButtonHighlight;
            this.button2.Image = POS.Properties.Resources.close_icon;
            this.button2.ImageAlign = ContentAlignment.TopCenter;
            this.button2.Location = new Point(642, 337);
            this.button2.Name = "button2";
            this.button2.Size = new Size(73, 47);
            this.button2.TabIndex = 24;
            this.button2.Text = "Clos&e";
            this.button2.TextAlign = ContentAlignment.BottomCenter;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.ButtonHighlight;
            this.btnDelete.Image = POS.Properties.Resources.delete;
            this.btnDelete.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelete.Location = new Point(570, 337);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(73, 47);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = SystemColors.ButtonHighlight;
            this.btnReset.Image = POS.Properties.Resources.refresh;
            this.btnReset.ImageAlign = ContentAlignment.TopCenter;
            this.btnReset.Location = new Point(498, 337);
            this.btnReset.Margin = new Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(73, 47);
            this.btnReset.TabIndex = 22;
            this.btnReset.Text = "Reset";
            this.btnReset.TextAlign = ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new Point(9, 4);
            this.tabControl1.Margin = new Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(707, 319);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.ButtonHighlight;
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Margin = new Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3, 4, 3, 4);
            this.tabPage1.Size = new Size(699, 290);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.FromArgb(255, 255, 192);
            this.panel4.BorderStyle = BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.cmbSTTYPE);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.txtSCODE);
            this.panel4.Controls.Add(this.cmbST);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.cmbGRT);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.cmbDesignation);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.txtWebSite);
            this.panel4.Controls.Add(this.txtEmailId);
            this.panel4.Controls.Add(this.txtFax);
            this.panel4.Controls.Add(this.txtMobileNo);
            this.panel4.Controls.Add(this.txtPhoneNo);
            this.panel4.Controls.Add(this.label70);
            this.panel4.Controls.Add(this.label69);
            this.panel4.Controls.Add(this.label68);
            this.panel4.Controls.Add(this.label67);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.txtPinCode);
            this.panel4.Controls.Add(this.cmbCountryName);
            this.panel4.Controls.Add(this.cmbStateName);
            this.panel4.Controls.Add(this.cmbCityName);
            this.panel4.Controls.Add(this.txtAddress2);
            this.panel4.Controls.Add(this.txtAddress1);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new Point(-1, 61);
            this.panel4.Margin = new Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(699, 228);
            this.panel4.TabIndex = 4;
            // 
            // cmbSTTYPE
            // 
            this.cmbSTTYPE.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSTTYPE.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSTTYPE.FormattingEnabled = true;
            this.cmbSTTYPE.Items.AddRange(new object[] {
            "INTER",
            "INTRA"});
            this.cmbSTTYPE.Location = new Point(110, 150);
            this.cmbSTTYPE.Margin = new Padding(3, 4, 3, 4);
            this.cmbSTTYPE.MaxLength = 11;
            this.cmbSTTYPE.Name = "cmbSTTYPE";
            this.cmbSTTYPE.Size = new Size(167, 24);
            this.cmbSTTYPE.TabIndex = 11;
            this.cmbSTTYPE.Tag = "";
            this.cmbSTTYPE.Text = "INTRA";
            this.cmbSTTYPE.KeyPress += new KeyPressEventHandler(this.cmbSTTYPE_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(12, 153);
            this.label14.Name = "label14";
            this.label14.Size = new Size(70, 16);
            this.label14.TabIndex = 84;
            this.label14.Text = "State Type";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(12, 129);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 16);
            this.label7.TabIndex = 83;
            this.label7.Text = "State Code";
            // 
            // txtSCODE
            // 
            this.txtSCODE.Location = new Point(110, 126);
            this.txtSCODE.Margin = new Padding(3, 4, 3, 4);
            this.txtSCODE.MaxLength = 10;
            this.txtSCODE.Name = "txtSCODE";
            this.txtSCODE.Size = new Size(167, 23);
            this.txtSCODE.TabIndex = 10;
            // 
            // cmbST
            // 
            this.cmbST.FormattingEnabled = true;
            this.cmbST.Items.AddRange(new object[] {
            "RETAIL INVOICE",
            "TAX INVOICE",
            "BILL OF SUPPLY"});
            this.cmbST.Location = new Point(473, 172);
            this.cmbST.MaxLength = 22;
            this.cmbST.Name = "cmbST";
            this.cmbST.Size = new Size(167, 24);
            this.cmbST.TabIndex = 20;
            this.cmbST.Text = "RETAIL INVOICE";
            this.cmbST.KeyPress += new KeyPressEventHandler(this.cmbCT_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(361, 174);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 16);
            this.label5.TabIndex = 81;
            this.label5.Text = "Supplier Type";
            // 
            // cmbGRT
            // 
            this.cmbGRT.FormattingEnabled = true;
            this.cmbGRT.Items.AddRange(new object[] {
            "REGULAR",
            "COMPOSITE",
            "UNREGISTERED"});
            this.cmbGRT.Location = new Point(473, 147);
            this.cmbGRT.MaxLength = 15;
            this.cmbGRT.Name = "cmbGRT";
            this.cmbGRT.Size = new Size(167, 24);
            this.cmbGRT.TabIndex = 19;
            this.cmbGRT.Text = "REGULAR";
            this.cmbGRT.KeyPress += new KeyPressEventHandler(this.cmbGRT_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(361, 149);
            this.label6.Name = "label6";
            this.label6.Size = new Size(94, 16);
            this.label6.TabIndex = 80;
            this.label6.Text = "GST Reg. Type";
            // 
            // cmbDesignation
            // 
            this.cmbDesignation.FormattingEnabled = true;
            this.cmbDesignation.Location = new Point(110, 3);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new Size(167, 24);
            this.cmbDesignation.TabIndex = 5;
            this.cmbDesignation.KeyPress += new KeyPressEventHandler(this.cmbDesignation_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(12, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(74, 16);
            this.label13.TabIndex = 31;
            this.label13.Text = "Designation";
            // 
            // txtWebSite
            // 
            this.txtWebSite.CharacterCasing = CharacterCasing.Lower;
            this.txtWebSite.Location = new Point(473, 123);
            this.txtWebSite.MaxLength = 60;
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new Size(167, 23);
            this.txtWebSite.TabIndex = 18;
            // 
            // txtEmailId
            // 
            this.txtEmailId.CharacterCasing = CharacterCasing.Lower;
            this.txtEmailId.Location = new Point(473, 99);
            this.txtEmailId.MaxLength = 60;
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new Size(167, 23);
            this.txtEmailId.TabIndex = 17;
            this.txtEmailId.KeyPress += new KeyPressEventHandler(this.txtEmailId_KeyPress);
            // 
            // txtFax
            // 
            this.txtFax.Location = new Point(473, 75);
            this.txtFax.MaxLength = 6;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(167, 23);
            this.txtFax.TabIndex = 16;
            this.txtFax.KeyPress += new KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new Point(473, 51);
            this.txtMobileNo.MaxLength = 10;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new Size(167, 23);
            this.txtMobileNo.TabIndex = 15;
            this.txtMobileNo.KeyPress += new KeyPressEventHandler(this.txtMobileNo_KeyPress);
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new Point(473, 27);
            this.txtPhoneNo.MaxLength = 10;
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new Size(167, 23);
            this.txtPhoneNo.TabIndex = 14;
            this.txtPhoneNo.KeyPress += new KeyPressEventHandler(this.txtPhoneNo_KeyPress);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = Color.Black;
            this.label70.Location = new Point(361, 126);
            this.label70.Name = "label70";
            this.label70.Size = new Size(54, 16);
            this.label70.TabIndex = 25;
            this.label70.Text = "Website";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = Color.Black;
            this.label69.Location = new Point(361, 102);
            this.label69.Name = "label69";
            this.label69.Size = new Size(54, 16);
            this.label69.TabIndex = 24;
            this.label69.Text = "Email Id";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = Color.Black;
            this.label68.Location = new Point(361, 78);
            this.label68.Name = "label68";
            this.label68.Size = new Size(28, 16);
            this.label68.TabIndex = 23;
            this.label68.Text = "Fax";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = Color.Black;
            this.label67.Location = new Point(361, 54);
            this.label67.Name = "label67";
            this.label67.Size = new Size(68, 16);
            this.label67.TabIndex = 22;
            this.label67.Text = "Mobile No.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(361, 31);
            this.label12.Name = "label12";
            this.label12.Size = new Size(66, 16);
            this.label12.TabIndex = 21;
            this.label12.Text = "Phone No.";
            // 
            // txtPinCode
            // 
            this.txtPinCode.Location = new Point(473, 3);
            this.txtPinCode.Margin = new Padding(3, 4, 3, 4);
            this.txtPinCode.MaxLength = 6;
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Size = new Size(167, 23);
            this.txtPinCode.TabIndex = 13;
            this.txtPinCode.KeyPress += new KeyPressEventHandler(this.txtPinCode_KeyPress);
            // 
            // cmbCountryName
            // 
            this.cmbCountryName.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbCountryName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCountryName.FormattingEnabled = true;
            this.cmbCountryName.Location = new Point(110, 175);
            this.cmbCountryName.Margin = new Padding(3, 4, 3, 4);
            this.cmbCountryName.Name = "cmbCountryName";
            this.cmbCountryName.Size = new Size(167, 24);
            this.cmbCountryName.TabIndex = 12;
            this.cmbCountryName.KeyPress += new KeyPressEventHandler(this.cmbCountryName_KeyPress);
            // 
            // cmbStateName
            // 
            this.cmbStateName.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbStateName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbStateName.FormattingEnabled = true;
            this.cmbStateName.Location = new Point(110, 101);
            this.cmbStateName.Margin = new Padding(3, 4, 3, 4);
            this.cmbStateName.Name = "cmbStateName";
            this.cmbStateName.Size = new Size(167, 24);
            this.cmbStateName.TabIndex = 9;
            this.cmbStateName.KeyPress += new KeyPressEventHandler(this.cmbStateName_KeyPress);
            // 
            // cmbCityName
            // 
            this.cmbCityName.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbCityName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCityName.FormattingEnabled = true;
            this.cmbCityName.Location = new Point(110, 76);
            this.cmbCityName.Margin = new Padding(3, 4, 3, 4);
            this.cmbCityName.Name = "cmbCityName";
            this.cmbCityName.Size = new Size(167, 24);
            this.cmbCityName.TabIndex = 8;
            this.cmbCityName.KeyPress += new KeyPressEventHandler(this.cmbCityName_KeyPress);
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new Point(110, 52);
            this.txtAddress2.Margin = new Padding(3, 4, 3, 4);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new Size(167, 23);
            this.txtAddress2.TabIndex = 7;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new Point(110, 28);
            this.txtAddress1.Margin = new Padding(3, 4, 3, 4);
            this.txtAddress1.MaxLength = 30;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new Size(167, 23);
            this.txtAddress1.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(362, 6);
            this.label11.Name = "label11";
            this.label11.Size = new Size(58, 16);
            this.label11.TabIndex = 8;
            this.label11.Text = "Pin Code";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(12, 178);
            this.label10.Name = "label10";
            this.label10.Size = new Size(89, 16);
            this.label10.TabIndex = 7;
            this.label10.Text = "Country Name";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(12, 104);
            this.label9.Name = "label9";
            this.label9.Size = new Size(75, 16);
            this.label9.TabIndex = 6;
            this.label9.Text = "State Name";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(12, 79);
            this.label8.Name = "label8";
            this.label8.Size = new Size(66, 16);
            this.label8.TabIndex = 5;
            this.label8.Text = "City Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(61, 55);
            this.label4.Name = "label4";
            this.label4.Size = new Size(19, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "2.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(12, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Address 1.";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(255, 224, 192);
            this.panel3.BorderStyle = BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.cmbSCode);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.txtSName);
            this.panel3.Location = new Point(-1, 9);
            this.panel3.Margin = new Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(699, 54);
            this.panel3.TabIndex = 1;
            // 
            // cmbSCode
            // 
            this.cmbSCode.FormattingEnabled = true;
            this.cmbSCode.Location = new Point(110, 10);
            this.cmbSCode.Name = "cmbSCode";
            this.cmbSCode.Size = new Size(143, 24);
            this.cmbSCode.TabIndex = 2;
            this.cmbSCode.SelectedIndexChanged += new EventHandler(this.cmbSCode_SelectedIndexChanged);
            this.cmbSCode.KeyDown += new KeyEventHandler(this.cmbSCode_KeyDown);
            this.cmbSCode.KeyPress += new KeyPressEventHandler(this.cmbSCode_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = POS.Properties.Resources.help;
            this.pictureBox1.Location = new Point(254, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(23, 24);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(380, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Supplier Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Supplier Code";
            // 
            // txtSName
            // 
            this.txtSName.Location = new Point(473, 10);
            this.txtSName.Margin = new Padding(3, 4, 3, 4);
            this.txtSName.MaxLength = 50;
            this.txtSName.Name = "txtSName";
            this.txtSName.Size = new Size(167, 23);
            this.txtSName.TabIndex = 3;
            this.txtSName.KeyPress += new KeyPressEventHandler(this.txtSName_KeyPress);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = SystemColors.ButtonHighlight;
            this.tabPage4.Controls.Add(this.panel13);
            this.tabPage4.Controls.Add(this.panel12);
            this.tabPage4.Location = new Point(4, 25);
            this.tabPage4.Margin = new Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(699, 290);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Reg No.";
            // 
            // panel13
            // 
            this.panel13.BackColor = Color.FromArgb(255, 255, 192);
            this.panel13.BorderStyle = BorderStyle.Fixed3D;
            this.panel13.Controls.Add(this.dateTimePicker5);
            this.panel13.Controls.Add(this.dateTimePicker4);
            this.panel13.Controls.Add(this.txtFormType);
            this.panel13.Controls.Add(this.txtRegNo);
            this.panel13.Controls.Add(this.dateTimePicker3);
            this.panel13.Controls.Add(this.txtCSTNo);
            this.panel13.Controls.Add(this.dateTimePicker2);
            this.panel13.Controls.Add(this.txtLSTNo);
            this.panel13.Controls.Add(this.txtRemark);
            this.panel13.Controls.Add(this.txtPONotes);
            this.panel13.Controls.Add(this.txtPaymentTerms);
            this.panel13.Controls.Add(this.txtDeliveryTerms);
            this.panel13.Controls.Add(this.label66);
            this.panel13.Controls.Add(this.label65);
            this.panel13.Controls.Add(this.label64);
            this.panel13.Controls.Add(this.label63);
            this.panel13.Controls.Add(this.label62);
            this.panel13.Controls.Add(this.label61);
            this.panel13.Controls.Add(this.label60);
            this.panel13.Controls.Add(this.label59);
            this.panel13.Controls.Add(this.label58);
            this.panel13.Controls.Add(this.label57);
            this.panel13.Controls.Add(this.label56);
            this.panel13.Controls.Add(this.label55);
            this.panel13.Location = new Point(-1, 67);
            this.panel13.Margin = new Padding(3, 4, 3, 4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(698, 223);
            this.panel13.TabIndex = 4;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker5.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker5.Location = new Point(437, 19);
            this.dateTimePicker5.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new Size(159, 23);
            this.dateTimePicker5.TabIndex = 7;
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker4.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker4.Location = new Point(437, 67);
            this.dateTimePicker4.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new Size(159, 23);
            this.dateTimePicker4.TabIndex = 9;
            // 
            // txtFormType
            // 
            this.txtFormType.Location = new Point(437, 91);
            this.txtFormType.Margin = new Padding(3, 4, 3, 4);
            this.txtFormType.MaxLength = 20;
            this.txtFormType.Name = "txtFormType";
            this.txtFormType.Size = new Size(221, 23);
            this.txtFormType.TabIndex = 10;
            // 
            // txtRegNo
            // 
            this.txtRegNo.Location = new Point(437, 43);
            this.txtRegNo.Margin = new Padding(3, 4, 3, 4);
            this.txtRegNo.MaxLength = 15;
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new Size(221, 23);
            this.txtRegNo.TabIndex = 8;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new Point(118, 91);
            this.dateTimePicker3.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new Size(161, 23);
            this.dateTimePicker3.TabIndex = 4;
            // 
            // txtCSTNo
            // 
            this.txtCSTNo.Location = new Point(118, 67);
            this.txtCSTNo.Margin = new Padding(3, 4, 3, 4);
            this.txtCSTNo.MaxLength = 15;
            this.txtCSTNo.Name = "txtCSTNo";
            this.txtCSTNo.Size = new Size(185, 23);
            this.txtCSTNo.TabIndex = 3;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(118, 43);
            this.dateTimePicker2.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(161, 23);
            this.dateTimePicker2.TabIndex = 2;
            // 
            // txtLSTNo
            // 
            this.txtLSTNo.CharacterCasing = CharacterCasing.Upper;
            this.txtLSTNo.Location = new Point(118, 19);
            this.txtLSTNo.Margin = new Padding(3, 4, 3, 4);
            this.txtLSTNo.MaxLength = 17;
            this.txtLSTNo.Name = "txtLSTNo";
            this.txtLSTNo.Size = new Size(185, 23);
            this.txtLSTNo.TabIndex = 1;
            this.txtLSTNo.KeyPress += new KeyPressEventHandler(this.txtLSTNo_KeyPress);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new Point(437, 139);
            this.txtRemark.Margin = new Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 30;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(221, 23);
            this.txtRemark.TabIndex = 12;
            this.txtRemark.KeyPress += new KeyPressEventHandler(this.txtRemark_KeyPress);
            // 
            // txtPONotes
            // 
            this.txtPONotes.Location = new Point(437, 115);
            this.txtPONotes.Margin = new Padding(3, 4, 3, 4);
            this.txtPONotes.MaxLength = 30;
            this.txtPONotes.Name = "txtPONotes";
            this.txtPONotes.Size = new Size(221, 23);
            this.txtPONotes.TabIndex = 11;
            // 
            // txtPaymentTerms
            // 
            this.txtPaymentTerms.Location = new Point(118, 139);
            this.txtPaymentTerms.Margin = new Padding(3, 4, 3, 4);
            this.txtPaymentTerms.MaxLength = 30;
            this.txtPaymentTerms.Name = "txtPaymentTerms";
            this.txtPaymentTerms.Size = new Size(222, 23);
            this.txtPaymentTerms.TabIndex = 6;
            this.txtPaymentTerms.KeyPress += new KeyPressEventHandler(this.txtPaymentTerms_KeyPress);
            // 
            // txtDeliveryTerms
            // 
            this.txtDeliveryTerms.Location = new Point(118, 115);
            this.txtDeliveryTerms.Margin = new Padding(3, 4, 3, 4);
            this.txtDeliveryTerms.MaxLength = 30;
            this.txtDeliveryTerms.Name = "txtDeliveryTerms";
            this.txtDeliveryTerms.Size = new Size(222, 23);
            this.txtDeliveryTerms.TabIndex = 5;
            this.txtDeliveryTerms.KeyPress += new KeyPressEventHandler(this.txtDeliveryTerms_KeyPress);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = Color.Black;
            this.label66.Location = new Point(360, 142);
            this.label66.Name = "label66";
            this.label66.Size = new Size(52, 16);
            this.label66.TabIndex = 11;
            this.label66.Text = "Remark";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = Color.Black;
            this.label65.Location = new Point(360, 118);
            this.label65.Name = "label65";
            this.label65.Size = new Size(68, 16);
            this.label65.TabIndex = 10;
            this.label65.Text = "P.O. Notes";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = Color.Black;
            this.label64.Location = new Point(16, 142);
            this.label64.Name = "label64";
            this.label64.Size = new Size(102, 16);
            this.label64.TabIndex = 9;
            this.label64.Text = "Payment  Terms";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.ForeColor = Color.Black;
            this.label63.Location = new Point(16, 118);
            this.label63.Name = "label63";
            this.label63.Size = new Size(94, 16);
            this.label63.TabIndex = 8;
            this.label63.Text = "Delivery Terms";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = Color.Black;
            this.label62.Location = new Point(360, 94);
            this.label62.Name = "label62";
            this.label62.Size = new Size(70, 16);
            this.label62.TabIndex = 7;
            this.label62.Text = "Form Type";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = Color.Black;
            this.label61.Location = new Point(360, 72);
            this.label61.Name = "label61";
            this.label61.Size = new Size(64, 16);
            this.label61.TabIndex = 6;
            this.label61.Text = "Reg. Date";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = Color.Black;
            this.label60.Location = new Point(360, 46);
            this.label60.Name = "label60";
            this.label60.Size = new Size(53, 16);
            this.label60.TabIndex = 5;
            this.label60.Text = "Reg No.";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = Color.Black;
            this.label59.Location = new Point(360, 22);
            this.label59.Name = "label59";
            this.label59.Size = new Size(71, 16);
            this.label59.TabIndex = 4;
            this.label59.Text = "From Regd";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = Color.Black;
            this.label58.Location = new Point(16, 96);
            this.label58.Name = "label58";
            this.label58.Size = new Size(62, 16);
            this.label58.TabIndex = 3;
            this.label58.Text = "CST Date";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = Color.Black;
            this.label57.Location = new Point(16, 70);
            this.label57.Name = "label57";
            this.label57.Size = new Size(55, 16);
            this.label57.TabIndex = 2;
            this.label57.Text = "CST No.";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = Color.Black;
            this.label56.Location = new Point(16, 48);
            this.label56.Name = "label56";
            this.label56.Size = new Size(99, 16);
            this.label56.TabIndex = 1;
            this.label56.Text = "GSTIN/TIN Date";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = Color.Black;
            this.label55.Location = new Point(16, 22);
            this.label55.Name = "label55";
            this.label55.Size = new Size(92, 16);
            this.label55.TabIndex = 0;
            this.label55.Text = "GSTIN/TIN No.";
            // 
            // panel12
            // 
            this.panel12.BackColor = Color.FromArgb(224, 224, 224);
            this.panel12.BorderStyle = BorderStyle.Fixed3D;
            this.panel12.Controls.Add(this.lblSupplierName);
            this.panel12.Controls.Add(this.label53);
            this.panel12.Controls.Add(this.lblSupplierCode);
            this.panel12.Controls.Add(this.label51);
            this.panel12.Location = new Point(-1, 9);
            this.panel12.Margin = new Padding(3, 4, 3, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(699, 60);
            this.panel12.TabIndex = 3;
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.AutoSize = true;
            this.lblSupplierName.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblSupplierName.Location = new Point(472, 21);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new Size(0, 16);
            this.lblSupplierName.TabIndex = 7;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = Color.Black;
            this.label53.Location = new Point(360, 21);
            this.label53.Name = "label53";
            this.label53.Size = new Size(92, 16);
            this.label53.TabIndex = 6;
            this.label53.Text = "Supplier Name";
            // 
            // lblSupplierCode
            // 
            this.lblSupplierCode.AutoSize = true;
            this.lblSupplierCode.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblSupplierCode.Location = new Point(130, 21);
            this.lblSupplierCode.Name = "lblSupplierCode";
            this.lblSupplierCode.Size = new Size(0, 16);
            this.lblSupplierCode.TabIndex = 5;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = Color.Black;
            this.label51.Location = new Point(16, 21);
            this.label51.Name = "label51";
            this.label51.Size = new Size(88, 16);
            this.label51.TabIndex = 4;
            this.label51.Text = "Supplier Code";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = SystemColors.ButtonHighlight;
            this.tabPage5.Controls.Add(this.panel9);
            this.tabPage5.Controls.Add(this.panel8);
            this.tabPage5.Location = new Point(4, 25);
            this.tabPage5.Margin = new Padding(3, 4, 3, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(699, 290);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Items";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.dataGridView2);
            this.panel9.Location = new Point(-1, 67);
            this.panel9.Margin = new Padding(3, 4, 3, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(698, 222);
            this.panel9.TabIndex = 4;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = SystemColors.ControlLightLight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Highlight;
            headerStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView2.ColumnHeadersHeight = 30;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.Beige;
            cellStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = Color.FromArgb(192, 64, 0);
            cellStyle.SelectionBackColor = Color.FromArgb(255, 192, 192);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = cellStyle;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new Point(-1, -2);
            this.dataGridView2.Margin = new Padding(3, 4, 3, 4);
            this.dataGridView2.Name = "dataGridView2";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.Azure;
            rowHeaderStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = rowHeaderStyle;
            rowsStyle.BackColor = Color.Azure;
            this.dataGridView2.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView2.Size = new Size(696, 220);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.TabStop = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Item Code";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = DataGridViewTriState.False;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Item Description";
            this.Column8.Name = "Column8";
            this.Column8.Resizable = DataGridViewTriState.False;
            this.Column8.Width = 150;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "UOM";
            this.Column9.Name = "Column9";
            this.Column9.Resizable = DataGridViewTriState.False;
            this.Column9.Width = 70;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Supplier Ref/Code";
            this.Column10.Name = "Column10";
            this.Column10.Resizable = DataGridViewTriState.False;
            this.Column10.Width = 170;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Price Type";
            this.Column11.Name = "Column11";
            this.Column11.Resizable = DataGridViewTriState.False;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Rate";
            this.Column12.Name = "Column12";
            this.Column12.Resizable = DataGridViewTriState.False;
            this.Column12.Width = 80;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Tax Status";
            this.Column13.Name = "Column13";
            this.Column13.Resizable = DataGridViewTriState.False;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "As OnDate";
            this.Column14.Name = "Column14";
            this.Column14.Resizable = DataGridViewTriState.False;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Delivery Period";
            this.Column15.Name = "Column15";
            this.Column15.Resizable = DataGridViewTriState.False;
            this.Column15.Width = 130;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Min Order Qty";
            this.Column16.Name = "Column16";
            this.Column16.Resizable = DataGridViewTriState.False;
            this.Column16.Width = 150;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Default Supplier";
            this.Column17.Name = "Column17";
            this.Column17.Resizable = DataGridViewTriState.False;
            this.Column17.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column17.Width = 150;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Remark";
            this.Column18.Name = "Column18";
            this.Column18.Resizable = DataGridViewTriState.False;
            this.Column18.Width = 80;
            // 
            // panel8
            // 
            this.panel8.BackColor = Color.FromArgb(224, 224, 224);
            this.panel8.BorderStyle = BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.lblISName);
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.lblISCode);
            this.panel8.Controls.Add(this.label27);
            this.panel8.Location = new Point(-1, 8);
            this.panel8.Margin = new Padding(3, 4, 3, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(699, 60);
            this.panel8.TabIndex = 3;
            // 
            // lblISName
            // 
            this.lblISName.AutoSize = true;
            this.lblISName.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblISName.Location = new Point(537, 26);
            this.lblISName.Name = "lblISName";
            this.lblISName.Size = new Size(0, 16);
            this.lblISName.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.Black;
            this.label29.Location = new Point(374, 26);
            this.label29.Name = "label29";
            this.label29.Size = new Size(92, 16);
            this.label29.TabIndex = 2;
            this.label29.Text = "Supplier Name";
            // 
            // lblISCode
            // 
            this.lblISCode.AutoSize = true;
            this.lblISCode.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblISCode.Location = new Point(183, 26);
            this.lblISCode.Name = "lblISCode";
            this.lblISCode.Size = new Size(0, 16);
            this.lblISCode.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = Color.Black;
            this.label27.Location = new Point(42, 26);
            this.label27.Name = "label27";
            this.label27.Size = new Size(88, 16);
            this.label27.TabIndex = 0;
            this.label27.Text = "Supplier Code";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = SystemColors.ButtonHighlight;
            this.tabPage6.Controls.Add(this.panel11);
            this.tabPage6.Controls.Add(this.panel10);
            this.tabPage6.Location = new Point(4, 25);
            this.tabPage6.Margin = new Padding(3, 4, 3, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new Size(699, 290);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Others";
            // 
            // panel11
            // 
            this.panel11.BackColor = Color.FromArgb(255, 255, 192);
            this.panel11.BorderStyle = BorderStyle.Fixed3D;
            this.panel11.Controls.Add(this.txtTCollaboration);
            this.panel11.Controls.Add(this.cmbSGroup);
            this.panel11.Controls.Add(this.pbSCategory);
            this.panel11.Controls.Add(this.pictureBox2);
            this.panel11.Controls.Add(this.dateTimePicker1);
            this.panel11.Controls.Add(this.cmbSCategory);
            this.panel11.Controls.Add(this.txtItemCategory);
            this.panel11.Controls.Add(this.txtCreditLimit);
            this.panel11.Controls.Add(this.txtQCertification);
            this.panel11.Controls.Add(this.txtOCTerms);
            this.panel11.Controls.Add(this.txtRFrom);
            this.panel11.Controls.Add(this.txtSPerson);
            this.panel11.Controls.Add(this.txtDPDays);
            this.panel11.Controls.Add(this.txtLTDays);
            this.panel11.Controls.Add(this.label46);
            this.panel11.Controls.Add(this.label45);
            this.panel11.Controls.Add(this.label44);
            this.panel11.Controls.Add(this.label43);
            this.panel11.Controls.Add(this.label42);
            this.panel11.Controls.Add(this.label41);
            this.panel11.Controls.Add(this.label40);
            this.panel11.Controls.Add(this.label39);
            this.panel11.Controls.Add(this.label38);
            this.panel11.Controls.Add(this.label37);
            this.panel11.Controls.Add(this.label36);
            this.panel11.Controls.Add(this.label35);
            this.panel11.Location = new Point(-1, 71);
            this.panel11.Margin = new Padding(3, 4, 3, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(699, 217);
            this.panel11.TabIndex = 4;
            // 
            // txtTCollaboration
            // 
            this.txtTCollaboration.Location = new Point(482, 115);
            this.txtTCollaboration.MaxLength = 30;
            this.txtTCollaboration.Name = "txtTCollaboration";
            this.txtTCollaboration.Size = new Size(143, 23);
            this.txtTCollaboration.TabIndex = 11;
            // 
            // cmbSGroup
            // 
            this.cmbSGroup.FormattingEnabled = true;
            this.cmbSGroup.Items.AddRange(new object[] {
            "Qualified",
            "Approved",
            "Preffered",
            "Others"});
            this.cmbSGroup.Location = new Point(482, 90);
            this.cmbSGroup.Name = "cmbSGroup";
            this.cmbSGroup.Size = new Size(143, 24);
            this.cmbSGroup.TabIndex = 10;
            // 
            // pbSCategory
            // 
            this.pbSCategory.Image = POS.Properties.Resources._new;
            this.pbSCategory.Location = new Point(625, 142);
            this.pbSCategory.Name = "pbSCategory";
            this.pbSCategory.Size = new Size(18, 18);
            this.pbSCategory.TabIndex = 29;
            this.pbSCategory.TabStop = false;
            this.pbSCategory.Click += new EventHandler(this.pbSCategory_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = POS.Properties.Resources.help;
            this.pictureBox2.Location = new Point(625, 67);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(23, 23);
            this.pictureBox2.TabIndex = 28;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(482, 18);
            this.dateTimePicker1.Margin = new Padding(3, 4, 3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(161, 23);
            this.dateTimePicker1.TabIndex = 7;
            // 
            // cmbSCategory
            // 
            this.cmbSCategory.FormattingEnabled = true;
            this.cmbSCategory.Location = new Point(482, 139);
            this.cmbSCategory.Margin = new Padding(3, 4, 3, 4);
            this.cmbSCategory.Name = "cmbSCategory";
            this.cmbSCategory.Size = new Size(143, 24);
            this.cmbSCategory.TabIndex = 12;
            this.cmbSCategory.KeyPress += new KeyPressEventHandler(this.cmbSCategory_KeyPress);
            // 
            // txtItemCategory
            // 
            this.txtItemCategory.Enabled = false;
            this.txtItemCategory.Location = new Point(482, 66);
            this.txtItemCategory.Margin = new Padding(3, 4, 3, 4);
            this.txtItemCategory.Name = "txtItemCategory";
            this.txtItemCategory.Size = new Size(143, 23);
            this.txtItemCategory.TabIndex = 9;
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Location = new Point(482, 42);
            this.txtCreditLimit.Margin = new Padding(3, 4, 3, 4);
            this.txtCreditLimit.MaxLength = 15;
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Size = new Size(143, 23);
            this.txtCreditLimit.TabIndex = 8;
            this.txtCreditLimit.KeyPress += new KeyPressEventHandler(this.txtCreditLimit_KeyPress);
            // 
            // txtQCertification
            // 
            this.txtQCertification.Location = new Point(160, 140);
            this.txtQCertification.Margin = new Padding(3, 4, 3, 4);
            this.txtQCertification.MaxLength = 40;
            this.txtQCertification.Name = "txtQCertification";
            this.txtQCertification.Size = new Size(159, 23);
            this.txtQCertification.TabIndex = 6;
            // 
            // txtOCTerms
            // 
            this.txtOCTerms.Location = new Point(160, 116);
            this.txtOCTerms.Margin = new Padding(3, 4, 3, 4);
            this.txtOCTerms.MaxLength = 40;
            this.txtOCTerms.Name = "txtOCTerms";
            this.txtOCTerms.Size = new Size(159, 23);
            this.txtOCTerms.TabIndex = 5;
            // 
            // txtRFrom
            // 
            this.txtRFrom.Location = new Point(160, 92);
            this.txtRFrom.Margin = new Padding(3, 4, 3, 4);
            this.txtRFrom.MaxLength = 40;
            this.txtRFrom.Name = "txtRFrom";
            this.txtRFrom.Size = new Size(159, 23);
            this.txtRFrom.TabIndex = 4;
            this.txtRFrom.KeyPress += new KeyPressEventHandler(this.txtRFrom_KeyPress);
            // 
            // txtSPerson
            // 
            this.txtSPerson.Location = new Point(160, 68);
            this.txtSPerson.Margin = new Padding(3, 4, 3, 4);
            this.txtSPerson.MaxLength = 40;
            this.txtSPerson.Name = "txtSPerson";
            this.txtSPerson.Size = new Size(159, 23);
            this.txtSPerson.TabIndex = 3;
            this.txtSPerson.KeyPress += new KeyPressEventHandler(this.txtSPerson_KeyPress);
            // 
            // txtDPDays
            // 
            this.txtDPDays.Location = new Point(160, 44);
            this.txtDPDays.Margin = new Padding(3, 4, 3, 4);
            this.txtDPDays.MaxLength = 10;
            this.txtDPDays.Name = "txtDPDays";
            this.txtDPDays.Size = new Size(85, 23);
            this.txtDPDays.TabIndex = 2;
            this.txtDPDays.KeyPress += new KeyPressEventHandler(this.txtDPDays_KeyPress);
            // 
            // txtLTDays
            // 
            this.txtLTDays.Location = new Point(160, 20);
            this.txtLTDays.Margin = new Padding(3, 4, 3, 4);
            this.txtLTDays.MaxLength = 10;
            this.txtLTDays.Name = "txtLTDays";
            this.txtLTDays.Size = new Size(85, 23);
            this.txtLTDays.TabIndex = 1;
            this.txtLTDays.KeyPress += new KeyPressEventHandler(this.txtLTDays_KeyPress);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = Color.Black;
            this.label46.Location = new Point(340, 142);
            this.label46.Name = "label46";
            this.label46.Size = new Size(110, 16);
            this.label46.TabIndex = 11;
            this.label46.Text = "Supplier Category";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = Color.Black;
            this.label45.Location = new Point(340, 118);
            this.label45.Name = "label45";
            this.label45.Size = new Size(141, 16);
            this.label45.TabIndex = 10;
            this.label45.Text = "Technical Collaboration";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = Color.Black;
            this.label44.Location = new Point(340, 93);
            this.label44.Name = "label44";
            this.label44.Size = new Size(93, 16);
            this.label44.TabIndex = 9;
            this.label44.Text = "Supplier Group";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = Color.Black;
            this.label43.Location = new Point(340, 69);
            this.label43.Name = "label43";
            this.label43.Size = new Size(89, 16);
            this.label43.TabIndex = 8;
            this.label43.Text = "Item Category";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = Color.Black;
            this.label42.Location = new Point(340, 45);
            this.label42.Name = "label42";
            this.label42.Size = new Size(73, 16);
            this.label42.TabIndex = 7;
            this.label42.Text = "Credit Limit";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = Color.Black;
            this.label41.Location = new Point(340, 23);
            this.label41.Name = "label41";
            this.label41.Size = new Size(104, 16);
            this.label41.TabIndex = 6;
            this.label41.Text = "Associated Since";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = Color.Black;
            this.label40.Location = new Point(8, 143);
            this.label40.Name = "label40";
            this.label40.Size = new Size(119, 16);
            this.label40.TabIndex = 5;
            this.label40.Text = "Quality Certification";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = Color.Black;
            this.label39.Location = new Point(8, 119);
            this.label39.Name = "label39";
            this.label39.Size = new Size(153, 16);
            this.label39.TabIndex = 4;
            this.label39.Text = "Other Commercial Terms";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = Color.Black;
            this.label38.Location = new Point(8, 95);
            this.label38.Name = "label38";
            this.label38.Size = new Size(100, 16);
            this.label38.TabIndex = 3;
            this.label38.Text = "Reference From";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = Color.Black;
            this.label37.Location = new Point(8, 71);
            this.label37.Name = "label37";
            this.label37.Size = new Size(82, 16);
            this.label37.TabIndex = 2;
            this.label37.Text = "Sales Person";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = Color.Black;
            this.label36.Location = new Point(8, 47);
            this.label36.Name = "label36";
            this.label36.Size = new Size(101, 16);
            this.label36.TabIndex = 1;
            this.label36.Text = "Due Period Days";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = Color.Black;
            this.label35.Location = new Point(8, 23);
            this.label35.Name = "label35";
            this.label35.Size = new Size(99, 16);
            this.label35.TabIndex = 0;
            this.label35.Text = "Lead Time Days";
            // 
            // panel10
            // 
            this.panel10.BackColor = Color.FromArgb(224, 224, 224);
            this.panel10.BorderStyle = BorderStyle.Fixed3D;
            this.panel10.Controls.Add(this.lblOSName);
            this.panel10.Controls.Add(this.label33);
            this.panel10.Controls.Add(this.lblOSCode);
            this.panel10.Controls.Add(this.label31);
            this.panel10.Location = new Point(-1, 9);
            this.panel10.Margin = new Padding(3, 4, 3, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(699, 63);
            this.panel10.TabIndex = 3;
            // 
            // lblOSName
            // 
            this.lblOSName.AutoSize = true;
            this.lblOSName.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblOSName.Location = new Point(508, 27);
            this.lblOSName.Name = "lblOSName";
            this.lblOSName.Size = new Size(0, 16);
            this.lblOSName.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.Black;
            this.label33.Location = new Point(369, 27);
            this.label33.Name = "label33";
            this.label33.Size = new Size(92, 16);
            this.label33.TabIndex = 2;
            this.label33.Text = "Supplier Name";
            // 
            // lblOSCode
            // 
            this.lblOSCode.AutoSize = true;
            this.lblOSCode.ForeColor = Color.FromArgb(192, 64, 0);
            this.lblOSCode.Location = new Point(163, 27);
            this.lblOSCode.Name = "lblOSCode";
            this.lblOSCode.Size = new Size(0, 16);
            this.lblOSCode.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = Color.Black;
            this.label31.Location = new Point(13, 27);
            this.label31.Name = "label31";
            this.label31.Size = new Size(88, 16);
            this.label31.TabIndex = 0;
            this.label31.Text = "Supplier Code";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Image = POS.Properties.Resources.save1;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(426, 337);
            this.btnOk.Margin = new Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(73, 47);
            this.btnOk.TabIndex = 21;
            this.btnOk.Text = "Save";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton4,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(732, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = POS.Properties.Resources.close_icon;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = POS.Properties.Resources._new;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "New";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = POS.Properties.Resources.alert;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Text = "Alert";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = POS.Properties.Resources.print;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "Print";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.hindiToolStripMenuItem});
            this.toolStripDropDownButton1.Image = POS.Properties.Resources.ToolTipHelpIcon_Blue;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Help";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new Size(112, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Size = new Size(112, 22);
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Click += new EventHandler(this.hindiToolStripMenuItem_Click);
            // 
            // Supplier_Master
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(732, 426);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Supplier_Master";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CREATE SUPPLIER";
            this.FormClosed += new FormClosedEventHandler(this.Supplier_Master_FormClosed);
            this.Load += new EventHandler(this.Supplier_Master_Load);
            this.KeyDown += new KeyEventHandler(this.Supplier_Master_KeyDown);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((ISupportInitialize)(this.pbSCategory)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
