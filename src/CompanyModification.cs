/*
 * A Windows Forms dialog that shows and edits one company-information row in PCS_INFO, the row
 * picked by User_Level='T'. On load it fills the city, state and country combo boxes with distinct
 * values from AUTO_City and AUTO_State, then copies each column of that row into its control. The
 * Update button writes the trimmed text of eighteen controls back to the row through one
 * parameterized UPDATE with the same filter. All queries share one SqlConnection, which is opened
 * just before each query and closed right after. Closing by button, toolbar or Escape asks for OK
 * first.
 */
namespace POS
{
    using Microsoft;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class CompanyModification : Form
    {
        /// <summary>
        /// Reassigned for every query in the load handler, so ds only ever holds the latest Fill
        /// result, and each block reads it as Tables[0].
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        private SqlCommand cmd;
        private IContainer components;
        /// <summary>
        /// Shared by load and update; each step opens it right before its query and closes it
        /// straight after, so no event handler leaves it open for the next one.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        private Button btnSave;
        private ComboBox cmbCountry;
        private ComboBox cmbState;
        private Label label23;
        private Label label22;
        private TextBox txtCPerson;
        private Label label15;
        private CheckBox checkBox3;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button btnClose;
        private TextBox txtCmpName;
        private TextBox txtAddress;
        private TextBox txtAddress1;
        private TextBox txtOAddress1;
        private TextBox txtOAddress;
        private ComboBox cmbCity;
        private TextBox txtPin;
        private TextBox txtPhone;
        private TextBox txtRPhone;
        private TextBox txtFax;
        private TextBox txtEmail;
        private TextBox txtWebsite;
        private Label label12;
        private TextBox txtCSName;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private TextBox txtLicKey;
        private TextBox txtSKey;
        private Label label16;
        private Label label21;
        private TextBox txtCST;
        private Label label24;
        private TextBox txtTIN;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;

        public CompanyModification()
        {
            // Reads the connection string named POS from the application config; if that entry is
            // missing the indexer returns null and the constructor throws before any control
            // exists.
            this.con.ConnectionString = ConfigurationManager.ConnectionStrings["POS"].ConnectionString;
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes only on OK; Cancel keeps the form and any unsaved edits.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Builds a fresh SqlCommand on each click, binds every field as a string parameter and
        /// runs one UPDATE. The success message shows whatever row count ExecuteNonQuery returns,
        /// including zero when no row has User_Level 'T'.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string cmdText = "update PCS_INFO set Company_Name=@Company_Name,Contact_Person=@Contact_Person,Address=@Address,Address1=@Address1,City=@City,State=@State,Country=@Country,PinCode=@PinCode,Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Fax_No=@Fax_No,Email_Id=@Email_Id,WebSite=@WebSite,TIN_No=@TIN_No,CST_No=@CST_No,Com_SName=@Com_SName,License_Key=@License_Key,Software_Key=@Software_Key where User_Level='T'";
                this.cmd = new SqlCommand(cmdText, this.con);
                // AddWithValue types each value from the .NET string; an empty box sends an empty
                // string rather than NULL, and Trim turns "  Acme " into "Acme".
                this.cmd.Parameters.AddWithValue("@Company_Name", this.txtCmpName.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Contact_Person", this.txtCPerson.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Address", this.txtAddress.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Address1", this.txtAddress1.Text.Trim());
                // Combo boxes send their Text, so a city typed by hand that is not in the list is
                // saved exactly as typed.
                this.cmd.Parameters.AddWithValue("@City", this.cmbCity.Text.Trim());
                this.cmd.Parameters.AddWithValue("@State", this.cmbState.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Country", this.cmbCountry.Text.Trim());
                this.cmd.Parameters.AddWithValue("@PinCode", this.txtPin.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Office_PhoneNo", this.txtPhone.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Residence_PhoneNo", this.txtRPhone.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Fax_No", this.txtFax.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Email_Id", this.txtEmail.Text.Trim());
                this.cmd.Parameters.AddWithValue("@WebSite", this.txtWebsite.Text.Trim());
                this.cmd.Parameters.AddWithValue("@TIN_No", this.txtTIN.Text.Trim());
                this.cmd.Parameters.AddWithValue("@CST_No", this.txtCST.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Com_SName", this.txtCSName.Text.Trim());
                this.cmd.Parameters.AddWithValue("@License_Key", this.txtLicKey.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Software_Key", this.txtSKey.Text.Trim());
                this.con.Open();
                this.cmd.ExecuteNonQuery();
                // Close also runs in finally, so the connection is released when Open or
                // ExecuteNonQuery throws; closing an already closed SqlConnection does nothing.
                this.con.Close();
                MessageBox.Show("Company Information Updated Successfully");
            }
            catch (SqlException exception1)
            {
                // SqlException is caught first; any other exception reaches the general handler,
                // which shows the same kind of error dialog.
                SqlException exception = exception1;
                exception.ToString();
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception3)
            {
                Exception exception2 = exception3;
                exception2.ToString();
                MessageBox.Show(exception2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.con.Close();
            }
        }

        private void CompanyModification_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The cast throws if the form was shown with an owner that is not a Login; a null
            // owner casts without error.
            Login owner = (Login)this.Owner;
        }

        private void CompanyModification_KeyDown(object sender, KeyEventArgs e)
        {
            // Reaches the form only because InitializeComponent sets KeyPreview to true, so Escape
            // is seen before the focused control handles it.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs four queries in a fixed order on the shared connection: cities, states, countries,
        /// then the company row. The lists are bound first so that setting each combo's Text
        /// afterwards can select a matching item.
        /// </summary>
        private void CompanyModification_Load(object sender, EventArgs e)
        {
            try
            {
                // Inside the try, so an owner that is not a Login goes to the general catch and
                // disables Update.
                Login owner = (Login)this.Owner;
                string selectCommandText = "select distinct City from AUTO_City";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "AUTO_City");
                this.con.Close();
                // The list is bound only when rows exist; with an empty table the combo has no
                // items, but the user can still type a value.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbCity.DataSource = this.ds.Tables[0];
                    this.cmbCity.ValueMember = "City";
                    // Clears the automatic selection of the first item that binding causes, so no
                    // city is chosen until the stored row is applied.
                    this.cmbCity.SelectedIndex = -1;
                }
                string str2 = "select distinct State from AUTO_State";
                this.da = new SqlDataAdapter(str2, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "State");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbState.DataSource = this.ds.Tables[0];
                    this.cmbState.ValueMember = "State";
                    this.cmbState.SelectedIndex = -1;
                }
                // Countries come from the distinct Country values of the same AUTO_State table
                // that supplies states.
                string str3 = "select distinct Country from AUTO_State";
                this.da = new SqlDataAdapter(str3, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "Country");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbCountry.DataSource = this.ds.Tables[0];
                    this.cmbCountry.ValueMember = "Country";
                    this.cmbCountry.SelectedIndex = -1;
                }
                string str4 = "select Company_Name,Contact_Person,Address,Address1,City,State,Country,PinCode,Office_PhoneNo,Residence_PhoneNo,Fax_No,Email_Id,WebSite,TIN_No,CST_No,Com_SName,License_Key,Software_Key from PCS_INFO where User_Level='T'";
                this.da = new SqlDataAdapter(str4, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "PCS_INFO");
                this.con.Close();
                // Only the first matching row is shown; if none match, every control stays blank.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["PCS_INFO"].Rows[0];
                    // ToString on a DBNull column gives an empty string, so NULL columns show as
                    // empty boxes.
                    this.txtCmpName.Text = row["Company_Name"].ToString();
                    this.txtCPerson.Text = row["Contact_Person"].ToString();
                    this.txtAddress.Text = row["Address"].ToString();
                    this.txtAddress1.Text = row["Address1"].ToString();
                    // Setting Text selects the list item that matches; if none matches, the combo
                    // simply shows the stored text.
                    this.cmbCity.Text = row["City"].ToString();
                    this.cmbState.Text = row["State"].ToString();
                    this.cmbCountry.Text = row["Country"].ToString();
                    this.txtTIN.Text = row["TIN_No"].ToString();
                    this.txtCST.Text = row["CST_No"].ToString();
                    this.txtPhone.Text = row["Office_PhoneNo"].ToString();
                    this.txtRPhone.Text = row["Residence_PhoneNo"].ToString();
                    this.txtFax.Text = row["Fax_No"].ToString();
                    this.txtEmail.Text = row["Email_Id"].ToString();
                    this.txtWebsite.Text = row["WebSite"].ToString();
                    this.txtLicKey.Text = row["License_Key"].ToString();
                    this.txtSKey.Text = row["Software_Key"].ToString();
                    this.txtPin.Text = row["PinCode"].ToString();
                    this.txtCSName.Text = row["Com_SName"].ToString();
                }
            }
            catch (SqlException exception1)
            {
                SqlException exception = exception1;
                exception.ToString();
                // Any load failure disables Update, so the partly filled or blank controls cannot
                // then be written back over the stored row.
                this.btnSave.Enabled = false;
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception3)
            {
                Exception exception2 = exception3;
                exception2.ToString();
                this.btnSave.Enabled = false;
                MessageBox.Show(exception2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from the finalizer,
            // then lets Form dispose its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires Click on btnSave, btnClose and
        /// toolStripButton1, plus Load, FormClosed and KeyDown on the form; the other three toolbar
        /// buttons get no handler. MaxLength limits input, for example 6 characters for the pin
        /// box, 11 for each phone box and 0x19 (25) for the contact person.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.cmbCountry = new ComboBox();
            this.cmbState = new ComboBox();
            this.label23 = new Label();
            this.label22 = new Label();
            this.txtCPerson = new TextBox();
            this.label15 = new Label();
            this.checkBox3 = new CheckBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.btnClose = new Button();
            this.txtCmpName = new TextBox();
            this.txtAddress = new TextBox();
            this.txtAddress1 = new TextBox();
            this.txtOAddress1 = new TextBox();
            this.txtOAddress = new TextBox();
            this.cmbCity = new ComboBox();
            this.txtPin = new TextBox();
            this.txtPhone = new TextBox();
            this.txtRPhone = new TextBox();
            this.txtFax = new TextBox();
            this.txtEmail = new TextBox();
            this.txtWebsite = new TextBox();
            this.label12 = new Label();
            this.txtCSName = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.txtLicKey = new TextBox();
            this.txtSKey = new TextBox();
            this.label16 = new Label();
            this.label21 = new Label();
            this.txtCST = new TextBox();
            this.label24 = new Label();
            this.txtTIN = new TextBox();
            this.label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.btnSave.BackColor = SystemColors.ButtonHighlight;
            this.btnSave.ForeColor = Color.Black;
            this.btnSave.Image = POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(0x12d, 0x120);
            this.btnSave.Margin = new Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x49, 40);
            this.btnSave.TabIndex = 0x42;
            this.btnSave.Text = "&Update";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.cmbCountry.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCountry.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new Point(0x90, 180);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new Size(0xb2, 0x16);
            this.cmbCountry.TabIndex = 0x2d;
            this.cmbState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new Point(0x90, 0x9d);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new Size(0xb2, 0x16);
            this.cmbState.TabIndex = 0x2b;
            this.label23.AutoSize = true;
            this.label23.ForeColor = Color.Black;
            this.label23.Location = new Point(0x11, 0xb6);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x32, 14);
            this.label23.TabIndex = 0x49;
            this.label23.Text = "Country";
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(0x11, 160);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x25, 14);
            this.label22.TabIndex = 0x48;
            this.label22.Text = "State";
            this.txtCPerson.Location = new Point(0x90, 0x41);
            this.txtCPerson.MaxLength = 0x19;
            this.txtCPerson.Name = "txtCPerson";
            this.txtCPerson.Size = new Size(0xb2, 0x16);
            this.txtCPerson.TabIndex = 0x22;
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(0x11, 0x44);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x5b, 14);
            this.label15.TabIndex = 0x3d;
            this.label15.Text = "Contact Person";
            this.checkBox3.AutoSize = true;
            this.checkBox3.ForeColor = Color.Black;
            this.checkBox3.Location = new Point(0x148, 0xe4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x2e, 0x12);
            this.checkBox3.TabIndex = 0x34;
            this.checkBox3.Text = "S/A";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x11, 0x2c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x63, 14);
            this.label2.TabIndex = 0x1f;
            this.label2.Text = "Company Name*";
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(0x11, 0x5d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x32, 14);
            this.label3.TabIndex = 0x21;
            this.label3.Text = "Address";
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(0x11, 0x8b);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1b, 14);
            this.label4.TabIndex = 0x23;
            this.label4.Text = "City";
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(0x11, 0xce);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x4c, 14);
            this.label5.TabIndex = 0x25;
            this.label5.Text = "Pin/Zip Code";
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(0x11, 0xe5);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x73, 14);
            this.label6.TabIndex = 0x26;
            this.label6.Text = "Reg. Office Address";
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.Image = POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(0x175, 0x120);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x49, 40);
            this.btnClose.TabIndex = 0x45;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.txtCmpName.BackColor = Color.WhiteSmoke;
            this.txtCmpName.Location = new Point(0x90, 0x2a);
            this.txtCmpName.Margin = new Padding(3, 4, 3, 4);
            this.txtCmpName.MaxLength = 40;
            this.txtCmpName.Name = "txtCmpName";
            this.txtCmpName.Size = new Size(0xb2, 0x16);
            this.txtCmpName.TabIndex = 0x20;
            this.txtAddress.Location = new Point(0x90, 0x58);
            this.txtAddress.Margin = new Padding(3, 4, 3, 4);
            this.txtAddress.MaxLength = 110;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(0xb2, 0x16);
            this.txtAddress.TabIndex = 0x24;
            this.txtAddress1.Location = new Point(0x90, 0x6f);
            this.txtAddress1.Margin = new Padding(3, 4, 3, 4);
            this.txtAddress1.MaxLength = 110;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new Size(0xb2, 0x16);
            this.txtAddress1.TabIndex = 0x27;
            this.txtOAddress1.Location = new Point(0x90, 0xf9);
            this.txtOAddress1.Margin = new Padding(3, 4, 3, 4);
            this.txtOAddress1.MaxLength = 20;
            this.txtOAddress1.Name = "txtOAddress1";
            this.txtOAddress1.Size = new Size(0xb2, 0x16);
            this.txtOAddress1.TabIndex = 0x35;
            this.txtOAddress.Location = new Point(0x90, 0xe2);
            this.txtOAddress.Margin = new Padding(3, 4, 3, 4);
            this.txtOAddress.MaxLength = 20;
            this.txtOAddress.Name = "txtOAddress";
            this.txtOAddress.Size = new Size(0xb2, 0x16);
            this.txtOAddress.TabIndex = 49;
            this.cmbCity.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCity.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCity.DisplayMember = "City_Name";
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Location = new Point(0x90, 0x86);
            this.cmbCity.Margin = new Padding(3, 4, 3, 4);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new Size(0xb2, 0x16);
            this.cmbCity.TabIndex = 0x29;
            this.cmbCity.ValueMember = "City_Name";
            this.txtPin.Location = new Point(0x90, 0xcb);
            this.txtPin.Margin = new Padding(3, 4, 3, 4);
            this.txtPin.MaxLength = 6;
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new Size(0xb2, 0x16);
            this.txtPin.TabIndex = 0x30;
            this.txtPhone.Location = new Point(0x20d, 0x5a);
            this.txtPhone.Margin = new Padding(3, 4, 3, 4);
            this.txtPhone.MaxLength = 11;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(0xb2, 0x16);
            this.txtPhone.TabIndex = 0x39;
            this.txtRPhone.Location = new Point(0x20d, 0x71);
            this.txtRPhone.Margin = new Padding(3, 4, 3, 4);
            this.txtRPhone.MaxLength = 11;
            this.txtRPhone.Name = "txtRPhone";
            this.txtRPhone.Size = new Size(0xb2, 0x16);
            this.txtRPhone.TabIndex = 0x3a;
            this.txtFax.Location = new Point(0x20d, 0x88);
            this.txtFax.Margin = new Padding(3, 4, 3, 4);
            this.txtFax.MaxLength = 6;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(0xb2, 0x16);
            this.txtFax.TabIndex = 0x3b;
            this.txtEmail.BackColor = Color.WhiteSmoke;
            this.txtEmail.Location = new Point(0x20d, 0x9f);
            this.txtEmail.Margin = new Padding(3, 4, 3, 4);
            this.txtEmail.MaxLength = 80;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(0xb2, 0x16);
            this.txtEmail.TabIndex = 0x3c;
            this.txtWebsite.Location = new Point(0x20d, 182);
            this.txtWebsite.Margin = new Padding(3, 4, 3, 4);
            this.txtWebsite.MaxLength = 50;
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new Size(0xb2, 0x16);
            this.txtWebsite.TabIndex = 0x3e;
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(0x17f, 254);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x7e, 14);
            this.label12.TabIndex = 50;
            this.label12.Text = "Company Short Name";
            this.txtCSName.Location = new Point(0x20d, 0xfb);
            this.txtCSName.Margin = new Padding(3, 4, 3, 4);
            this.txtCSName.MaxLength = 15;
            this.txtCSName.Name = "txtCSName";
            this.txtCSName.Size = new Size(0xb2, 0x16);
            this.txtCSName.TabIndex = 0x41;
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(0x17f, 0xb9);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x3a, 14);
            this.label11.TabIndex = 0x2f;
            this.label11.Text = "Web Site";
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(0x17f, 0xa2);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x2c, 14);
            this.label10.TabIndex = 0x2e;
            this.label10.Text = "E-Mail*";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(0x17f, 0x8c);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x19, 14);
            this.label9.TabIndex = 0x2c;
            this.label9.Text = "Fax";
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(0x17f, 0x77);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x52, 14);
            this.label8.TabIndex = 0x2a;
            this.label8.Text = "Phone No.(R)";
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(0x17f, 93);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x54, 14);
            this.label7.TabIndex = 0x28;
            this.label7.Text = "Phone No.(O)";
            this.txtLicKey.Location = new Point(0x20d, 0xcd);
            this.txtLicKey.MaxLength = 40;
            this.txtLicKey.Name = "txtLicKey";
            this.txtLicKey.Size = new Size(0xb2, 0x16);
            this.txtLicKey.TabIndex = 0x3f;
            this.txtSKey.Location = new Point(0x20d, 0xe4);
            this.txtSKey.MaxLength = 40;
            this.txtSKey.Name = "txtSKey";
            this.txtSKey.Size = new Size(0xb2, 0x16);
            this.txtSKey.TabIndex = 0x40;
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(0x17f, 0xd0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x47, 14);
            this.label16.TabIndex = 0x44;
            this.label16.Text = "License Key";
            this.label21.AutoSize = true;
            this.label21.ForeColor = Color.Black;
            this.label21.Location = new Point(0x17f, 231);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x51, 14);
            this.label21.TabIndex = 70;
            this.label21.Text = "Software Key";
            this.txtCST.Location = new Point(0x20d, 0x43);
            this.txtCST.MaxLength = 15;
            this.txtCST.Name = "txtCST";
            this.txtCST.Size = new Size(0xb2, 0x16);
            this.txtCST.TabIndex = 0x4d;
            this.label24.AutoSize = true;
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(0x17f, 70);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x34, 14);
            this.label24.TabIndex = 0x4f;
            this.label24.Text = "CST No.";
            this.txtTIN.Location = new Point(0x20d, 0x2c);
            this.txtTIN.MaxLength = 15;
            this.txtTIN.Name = "txtTIN";
            this.txtTIN.Size = new Size(0xb2, 0x16);
            this.txtTIN.TabIndex = 0x4c;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x17f, 0x2f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 14);
            this.label1.TabIndex = 0x4e;
            this.label1.Text = "TIN No.";
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x2d4, 0x19);
            this.toolStrip1.TabIndex = 80;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = POS.Properties.Resources.close_icon;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(0x17, 0x16);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Close";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = POS.Properties.Resources._new;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(0x17, 0x16);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "New";
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(0x17, 0x16);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = POS.Properties.Resources.print;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(0x17, 0x16);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Print";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(0x2d4, 350);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.txtCST);
            base.Controls.Add(this.label24);
            base.Controls.Add(this.txtTIN);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.cmbCountry);
            base.Controls.Add(this.cmbState);
            base.Controls.Add(this.label23);
            base.Controls.Add(this.label22);
            base.Controls.Add(this.label21);
            base.Controls.Add(this.label16);
            base.Controls.Add(this.txtSKey);
            base.Controls.Add(this.txtLicKey);
            base.Controls.Add(this.txtCPerson);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.checkBox3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.txtCSName);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.txtWebsite);
            base.Controls.Add(this.txtEmail);
            base.Controls.Add(this.txtFax);
            base.Controls.Add(this.txtRPhone);
            base.Controls.Add(this.txtCmpName);
            base.Controls.Add(this.txtPhone);
            base.Controls.Add(this.txtAddress);
            base.Controls.Add(this.txtAddress1);
            base.Controls.Add(this.txtOAddress1);
            base.Controls.Add(this.txtOAddress);
            base.Controls.Add(this.cmbCity);
            base.Controls.Add(this.txtPin);
            base.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "CompanyModification";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "COMPANY MODIFICATION";
            base.FormClosed += new FormClosedEventHandler(this.CompanyModification_FormClosed);
            base.Load += new EventHandler(this.CompanyModification_Load);
            this.KeyDown += new KeyEventHandler(this.CompanyModification_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Same confirmation as the Close button, for the toolbar's close icon.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
