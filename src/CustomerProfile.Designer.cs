namespace POS
{
    partial class CustomerProfile
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.summaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCustCode = new System.Windows.Forms.ComboBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label50 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new POS.Class.DatePicker();
            this.label54 = new System.Windows.Forms.Label();
            this.txtSMob = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtSCard = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtTIN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbLocality = new POS.Class.ComboList();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbCity = new POS.Class.ComboList();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbState = new POS.Class.ComboList();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCountry = new POS.Class.ComboList();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtIdentifier = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.cmbMS = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSpouseName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new POS.Class.DatePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new POS.Class.DatePicker();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbMemType = new POS.Class.ComboList();
            this.label53 = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbRCard = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbGRT = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbCT = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbCustSource = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbCCRating = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCCredit = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbCategory = new POS.Class.ComboList();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label25 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new POS.Class.DatePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new POS.Class.DatePicker();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.datagrid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label26 = new System.Windows.Forms.Label();
            this.rtxtCustLike = new System.Windows.Forms.RichTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.rtxtCustDislike = new System.Windows.Forms.RichTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new POS.Class.DatePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbVType = new System.Windows.Forms.ComboBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtVNo = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtProfession = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtEducation = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtLifeStyle = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtPersonality = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtPANNo = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.NDTFMembers = new System.Windows.Forms.NumericUpDown();
            this.label63 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listBill = new System.Windows.Forms.ListBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.rtxtComment = new System.Windows.Forms.RichTextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnGrp = new System.Windows.Forms.RadioButton();
            this.rbtnCat = new System.Windows.Forms.RadioButton();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTFMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Blank";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Alert";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.summaryToolStripMenuItem,
            this.detailToolStripMenuItem});
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Report";
            // 
            // summaryToolStripMenuItem
            // 
            this.summaryToolStripMenuItem.Name = "summaryToolStripMenuItem";
            this.summaryToolStripMenuItem.Text = "Summary";
            this.summaryToolStripMenuItem.Click += new System.EventHandler(this.summaryToolStripMenuItem_Click);
            // 
            // detailToolStripMenuItem
            // 
            this.detailToolStripMenuItem.Name = "detailToolStripMenuItem";
            this.detailToolStripMenuItem.Text = "Detail";
            this.detailToolStripMenuItem.Click += new System.EventHandler(this.detailToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.hindiToolStripMenuItem});
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Text = "Help";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.cmbPOS);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmbCustCode);
            this.panel2.Controls.Add(this.pictureBox5);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.dateTimePicker7);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.txtSMob);
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.txtSCard);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.txtTIN);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbTitle);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtCName);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtSCode);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtAddress);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cmbLocality);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cmbCity);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.cmbState);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.cmbCountry);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtPhoneNo);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtMobileNo);
            this.panel2.Controls.Add(this.label41);
            this.panel2.Controls.Add(this.txtEmailId);
            this.panel2.Controls.Add(this.label42);
            this.panel2.Controls.Add(this.txtIdentifier);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.cmbMS);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.txtSpouseName);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.dateTimePicker3);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.cmbMemType);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.txtPoint);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.txtValue);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.cmbRCard);
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.cmbGRT);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.cmbCT);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.pictureBox6);
            this.panel2.Controls.Add(this.btnBrowse);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Location = new System.Drawing.Point(5, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(990, 375);
            this.panel2.TabIndex = 1;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 9);
            this.label49.Name = "label49";
            this.label49.TabIndex = 0;
            this.label49.Text = "POS";
            this.label49.AutoSize = true;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(113, 6);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(150, 23);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(300, 9);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Customer Code";
            this.label1.AutoSize = true;
            // 
            // cmbCustCode
            // 
            this.cmbCustCode.Location = new System.Drawing.Point(405, 6);
            this.cmbCustCode.Name = "cmbCustCode";
            this.cmbCustCode.Size = new System.Drawing.Size(150, 23);
            this.cmbCustCode.TabIndex = 3;
            this.cmbCustCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCustCode_KeyPress);
            this.cmbCustCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCustCode_KeyDown);
            this.cmbCustCode.TextChanged += new System.EventHandler(this.cmbCustCode_TextChanged);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(559, 6);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(23, 23);
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(592, 9);
            this.label50.Name = "label50";
            this.label50.TabIndex = 5;
            this.label50.Text = "Date";
            this.label50.AutoSize = true;
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.Location = new System.Drawing.Point(697, 6);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker7.TabIndex = 6;
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 37);
            this.label54.Name = "label54";
            this.label54.TabIndex = 7;
            this.label54.Text = "Search Mobile";
            this.label54.AutoSize = true;
            // 
            // txtSMob
            // 
            this.txtSMob.Location = new System.Drawing.Point(113, 34);
            this.txtSMob.Name = "txtSMob";
            this.txtSMob.Size = new System.Drawing.Size(150, 23);
            this.txtSMob.TabIndex = 8;
            this.txtSMob.TextChanged += new System.EventHandler(this.txtSMob_TextChanged);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(300, 37);
            this.label55.Name = "label55";
            this.label55.TabIndex = 9;
            this.label55.Text = "Search Card";
            this.label55.AutoSize = true;
            // 
            // txtSCard
            // 
            this.txtSCard.Location = new System.Drawing.Point(405, 34);
            this.txtSCard.Name = "txtSCard";
            this.txtSCard.Size = new System.Drawing.Size(150, 23);
            this.txtSCard.TabIndex = 10;
            this.txtSCard.TextChanged += new System.EventHandler(this.txtSCard_TextChanged);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(592, 37);
            this.label57.Name = "label57";
            this.label57.TabIndex = 11;
            this.label57.Text = "TIN No.";
            this.label57.AutoSize = true;
            // 
            // txtTIN
            // 
            this.txtTIN.Location = new System.Drawing.Point(697, 34);
            this.txtTIN.Name = "txtTIN";
            this.txtTIN.Size = new System.Drawing.Size(150, 23);
            this.txtTIN.TabIndex = 12;
            this.txtTIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTIN_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 65);
            this.label3.Name = "label3";
            this.label3.TabIndex = 13;
            this.label3.Text = "Title";
            this.label3.AutoSize = true;
            // 
            // cmbTitle
            // 
            this.cmbTitle.Location = new System.Drawing.Point(113, 62);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(150, 23);
            this.cmbTitle.TabIndex = 14;
            this.cmbTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTitle_KeyPress);
            this.cmbTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTitle_KeyDown);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(300, 65);
            this.label4.Name = "label4";
            this.label4.TabIndex = 15;
            this.label4.Text = "Name";
            this.label4.AutoSize = true;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(405, 62);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(150, 23);
            this.txtCName.TabIndex = 16;
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(592, 65);
            this.label7.Name = "label7";
            this.label7.TabIndex = 17;
            this.label7.Text = "State Code";
            this.label7.AutoSize = true;
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(697, 62);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(150, 23);
            this.txtSCode.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 93);
            this.label9.Name = "label9";
            this.label9.TabIndex = 19;
            this.label9.Text = "Address";
            this.label9.AutoSize = true;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(113, 90);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 23);
            this.txtAddress.TabIndex = 20;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(300, 93);
            this.label12.Name = "label12";
            this.label12.TabIndex = 21;
            this.label12.Text = "Locality";
            this.label12.AutoSize = true;
            // 
            // cmbLocality
            // 
            this.cmbLocality.Location = new System.Drawing.Point(405, 90);
            this.cmbLocality.Name = "cmbLocality";
            this.cmbLocality.Size = new System.Drawing.Size(150, 23);
            this.cmbLocality.TabIndex = 22;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(559, 90);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(592, 93);
            this.label10.Name = "label10";
            this.label10.TabIndex = 24;
            this.label10.Text = "City";
            this.label10.AutoSize = true;
            // 
            // cmbCity
            // 
            this.cmbCity.Location = new System.Drawing.Point(697, 90);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(150, 23);
            this.cmbCity.TabIndex = 25;
            this.cmbCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCity_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 121);
            this.label11.Name = "label11";
            this.label11.TabIndex = 26;
            this.label11.Text = "State";
            this.label11.AutoSize = true;
            // 
            // cmbState
            // 
            this.cmbState.Location = new System.Drawing.Point(113, 118);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(150, 23);
            this.cmbState.TabIndex = 27;
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbState_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(267, 118);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(300, 121);
            this.label13.Name = "label13";
            this.label13.TabIndex = 29;
            this.label13.Text = "Country";
            this.label13.AutoSize = true;
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(405, 118);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(150, 23);
            this.cmbCountry.TabIndex = 30;
            this.cmbCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCountry_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(592, 121);
            this.label14.Name = "label14";
            this.label14.TabIndex = 31;
            this.label14.Text = "Phone No.";
            this.label14.AutoSize = true;
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(697, 118);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(150, 23);
            this.txtPhoneNo.TabIndex = 32;
            this.txtPhoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhoneNo_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 149);
            this.label15.Name = "label15";
            this.label15.TabIndex = 33;
            this.label15.Text = "Mobile No.";
            this.label15.AutoSize = true;
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(113, 146);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(150, 23);
            this.txtMobileNo.TabIndex = 34;
            this.txtMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNo_KeyPress);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(300, 149);
            this.label41.Name = "label41";
            this.label41.TabIndex = 35;
            this.label41.Text = "E-Mail Id";
            this.label41.AutoSize = true;
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(405, 146);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(150, 23);
            this.txtEmailId.TabIndex = 36;
            this.txtEmailId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmailId_KeyPress);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(592, 149);
            this.label42.Name = "label42";
            this.label42.TabIndex = 37;
            this.label42.Text = "Identifier";
            this.label42.AutoSize = true;
            // 
            // txtIdentifier
            // 
            this.txtIdentifier.Location = new System.Drawing.Point(697, 146);
            this.txtIdentifier.Name = "txtIdentifier";
            this.txtIdentifier.Size = new System.Drawing.Size(150, 23);
            this.txtIdentifier.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 177);
            this.label20.Name = "label20";
            this.label20.TabIndex = 39;
            this.label20.Text = "Gender";
            this.label20.AutoSize = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(113, 166);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 30);
            this.groupBox1.TabIndex = 40;
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(8, 9);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "Male";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(80, 9);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(70, 18);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Female";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(300, 177);
            this.label58.Name = "label58";
            this.label58.TabIndex = 41;
            this.label58.Text = "Marital Status";
            this.label58.AutoSize = true;
            // 
            // cmbMS
            // 
            this.cmbMS.FormattingEnabled = true;
            this.cmbMS.Items.AddRange(new object[] {
            "--Select Status--",
            "Married",
            "Single"});
            this.cmbMS.Location = new System.Drawing.Point(405, 174);
            this.cmbMS.Name = "cmbMS";
            this.cmbMS.Size = new System.Drawing.Size(150, 23);
            this.cmbMS.TabIndex = 42;
            this.cmbMS.Text = "--Select Status--";
            this.cmbMS.TextChanged += new System.EventHandler(this.cmbMS_TextChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(592, 177);
            this.label16.Name = "label16";
            this.label16.TabIndex = 43;
            this.label16.Text = "Spouse Name";
            this.label16.AutoSize = true;
            // 
            // txtSpouseName
            // 
            this.txtSpouseName.Location = new System.Drawing.Point(697, 174);
            this.txtSpouseName.Name = "txtSpouseName";
            this.txtSpouseName.Size = new System.Drawing.Size(150, 23);
            this.txtSpouseName.TabIndex = 44;
            this.txtSpouseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpouseName_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 205);
            this.label17.Name = "label17";
            this.label17.TabIndex = 45;
            this.label17.Text = "Date of Birth";
            this.label17.AutoSize = true;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(113, 202);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker3.TabIndex = 46;
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(300, 205);
            this.label18.Name = "label18";
            this.label18.TabIndex = 47;
            this.label18.Text = "Spouse DOB";
            this.label18.AutoSize = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(405, 202);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker1.TabIndex = 48;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(592, 205);
            this.label19.Name = "label19";
            this.label19.TabIndex = 49;
            this.label19.Text = "Marriage Date";
            this.label19.AutoSize = true;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(697, 202);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker2.TabIndex = 50;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 233);
            this.label51.Name = "label51";
            this.label51.TabIndex = 51;
            this.label51.Text = "Member Type";
            this.label51.AutoSize = true;
            // 
            // cmbMemType
            // 
            this.cmbMemType.Location = new System.Drawing.Point(113, 230);
            this.cmbMemType.Name = "cmbMemType";
            this.cmbMemType.Size = new System.Drawing.Size(150, 23);
            this.cmbMemType.TabIndex = 52;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(300, 233);
            this.label53.Name = "label53";
            this.label53.TabIndex = 53;
            this.label53.Text = "Point";
            this.label53.AutoSize = true;
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(405, 230);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(150, 23);
            this.txtPoint.TabIndex = 54;
            this.txtPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(592, 233);
            this.label52.Name = "label52";
            this.label52.TabIndex = 55;
            this.label52.Text = "Value";
            this.label52.AutoSize = true;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(697, 230);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(150, 23);
            this.txtValue.TabIndex = 56;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 261);
            this.label43.Name = "label43";
            this.label43.TabIndex = 57;
            this.label43.Text = "Rate Card";
            this.label43.AutoSize = true;
            // 
            // cmbRCard
            // 
            this.cmbRCard.Location = new System.Drawing.Point(113, 258);
            this.cmbRCard.Name = "cmbRCard";
            this.cmbRCard.Size = new System.Drawing.Size(150, 23);
            this.cmbRCard.TabIndex = 58;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(300, 261);
            this.label60.Name = "label60";
            this.label60.TabIndex = 59;
            this.label60.Text = "GST Reg. Type";
            this.label60.AutoSize = true;
            // 
            // cmbGRT
            // 
            this.cmbGRT.Location = new System.Drawing.Point(405, 258);
            this.cmbGRT.Name = "cmbGRT";
            this.cmbGRT.Size = new System.Drawing.Size(150, 23);
            this.cmbGRT.TabIndex = 60;
            this.cmbGRT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbGRT_KeyPress);
            this.cmbGRT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGRT_KeyDown);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(592, 261);
            this.label61.Name = "label61";
            this.label61.TabIndex = 61;
            this.label61.Text = "Customer Type";
            this.label61.AutoSize = true;
            // 
            // cmbCT
            // 
            this.cmbCT.Location = new System.Drawing.Point(697, 258);
            this.cmbCT.Name = "cmbCT";
            this.cmbCT.Size = new System.Drawing.Size(150, 23);
            this.cmbCT.TabIndex = 62;
            this.cmbCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCT_KeyPress);
            this.cmbCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCT_KeyDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.cmbCustSource);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.cmbCCRating);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.txtCCredit);
            this.groupBox2.Controls.Add(this.pictureBox3);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.cmbCategory);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.dateTimePicker4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dateTimePicker5);
            this.groupBox2.Location = new System.Drawing.Point(8, 288);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(860, 80);
            this.groupBox2.TabIndex = 63;
            this.groupBox2.Text = "Credit Details";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 21);
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            this.label21.Text = "Source";
            this.label21.AutoSize = true;
            // 
            // cmbCustSource
            // 
            this.cmbCustSource.Location = new System.Drawing.Point(108, 18);
            this.cmbCustSource.Name = "cmbCustSource";
            this.cmbCustSource.Size = new System.Drawing.Size(150, 23);
            this.cmbCustSource.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(290, 21);
            this.label22.Name = "label22";
            this.label22.TabIndex = 2;
            this.label22.Text = "Credit Rating";
            this.label22.AutoSize = true;
            // 
            // cmbCCRating
            // 
            this.cmbCCRating.Location = new System.Drawing.Point(390, 18);
            this.cmbCCRating.Name = "cmbCCRating";
            this.cmbCCRating.Size = new System.Drawing.Size(150, 23);
            this.cmbCCRating.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(575, 21);
            this.label23.Name = "label23";
            this.label23.TabIndex = 4;
            this.label23.Text = "Credit Limit";
            this.label23.AutoSize = true;
            // 
            // txtCCredit
            // 
            this.txtCCredit.Location = new System.Drawing.Point(675, 18);
            this.txtCCredit.Name = "txtCCredit";
            this.txtCCredit.Size = new System.Drawing.Size(150, 23);
            this.txtCCredit.TabIndex = 5;
            this.txtCCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCredit_KeyPress);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(829, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 23);
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 51);
            this.label24.Name = "label24";
            this.label24.TabIndex = 7;
            this.label24.Text = "Category";
            this.label24.AutoSize = true;
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(108, 48);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(150, 23);
            this.cmbCategory.TabIndex = 8;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(262, 48);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(23, 23);
            this.pictureBox4.TabIndex = 9;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(290, 51);
            this.label25.Name = "label25";
            this.label25.TabIndex = 10;
            this.label25.Text = "Info Date";
            this.label25.AutoSize = true;
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Location = new System.Drawing.Point(390, 48);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker4.TabIndex = 11;
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(575, 51);
            this.label2.Name = "label2";
            this.label2.TabIndex = 12;
            this.label2.Text = "Loyalty Eff. Date";
            this.label2.AutoSize = true;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Location = new System.Drawing.Point(675, 48);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(150, 23);
            this.dateTimePicker5.TabIndex = 13;
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(872, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(110, 130);
            this.pictureBox6.TabIndex = 64;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(872, 142);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(110, 26);
            this.btnBrowse.TabIndex = 65;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnImage_KeyPress);
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(872, 178);
            this.label56.Name = "label56";
            this.label56.TabIndex = 66;
            this.label56.Text = "F2/F3: Search";
            this.label56.AutoSize = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Location = new System.Drawing.Point(5, 408);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(990, 220);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.datagrid);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(982, 194);
            this.tabPage1.Text = "Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.rtxtCustLike);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.rtxtCustDislike);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(982, 194);
            this.tabPage2.Text = "Likes / Dislikes";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.dateTimePicker6);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.dataGridView2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(982, 194);
            this.tabPage3.Text = "Group Discount";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(982, 194);
            this.tabPage4.Text = "Others";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.cmbVType);
            this.tabPage5.Controls.Add(this.pictureBox7);
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.txtVNo);
            this.tabPage5.Controls.Add(this.label32);
            this.tabPage5.Controls.Add(this.txtCompany);
            this.tabPage5.Controls.Add(this.label33);
            this.tabPage5.Controls.Add(this.txtDesignation);
            this.tabPage5.Controls.Add(this.label34);
            this.tabPage5.Controls.Add(this.txtProfession);
            this.tabPage5.Controls.Add(this.label35);
            this.tabPage5.Controls.Add(this.txtEducation);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.txtLifeStyle);
            this.tabPage5.Controls.Add(this.label37);
            this.tabPage5.Controls.Add(this.txtPersonality);
            this.tabPage5.Controls.Add(this.label38);
            this.tabPage5.Controls.Add(this.txtPANNo);
            this.tabPage5.Controls.Add(this.label39);
            this.tabPage5.Controls.Add(this.NDTFMembers);
            this.tabPage5.Controls.Add(this.label63);
            this.tabPage5.Controls.Add(this.txtRemarks);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(982, 194);
            this.tabPage5.Text = "Professional";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dataGridView4);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(982, 194);
            this.tabPage6.Text = "Bills";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.listBill);
            this.tabPage7.Controls.Add(this.dataGridView1);
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.label6);
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.label44);
            this.tabPage7.Controls.Add(this.label46);
            this.tabPage7.Controls.Add(this.label45);
            this.tabPage7.Controls.Add(this.label47);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.label62);
            this.tabPage7.Controls.Add(this.label40);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(982, 194);
            this.tabPage7.Text = "Bill History";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.rtxtComment);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(982, 194);
            this.tabPage8.Text = "Comments";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.checkBox1);
            this.tabPage9.Controls.Add(this.checkedListBox1);
            this.tabPage9.Controls.Add(this.groupBox3);
            this.tabPage9.Controls.Add(this.dataGridView5);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(982, 194);
            this.tabPage9.Text = "Credit Limit";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // datagrid
            // 
            this.datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.datagrid.Location = new System.Drawing.Point(10, 10);
            this.datagrid.Name = "datagrid";
            this.datagrid.Size = new System.Drawing.Size(600, 175);
            this.datagrid.TabIndex = 0;
            this.datagrid.AllowUserToAddRows = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Details";
            this.Column1.Name = "Column1";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 10);
            this.label26.Name = "label26";
            this.label26.TabIndex = 0;
            this.label26.Text = "Likes";
            this.label26.AutoSize = true;
            // 
            // rtxtCustLike
            // 
            this.rtxtCustLike.Location = new System.Drawing.Point(10, 30);
            this.rtxtCustLike.Name = "rtxtCustLike";
            this.rtxtCustLike.Size = new System.Drawing.Size(460, 150);
            this.rtxtCustLike.TabIndex = 1;
            this.rtxtCustLike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxtCustLike_KeyPress);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(490, 10);
            this.label27.Name = "label27";
            this.label27.TabIndex = 2;
            this.label27.Text = "Dislikes";
            this.label27.AutoSize = true;
            // 
            // rtxtCustDislike
            // 
            this.rtxtCustDislike.Location = new System.Drawing.Point(490, 30);
            this.rtxtCustDislike.Name = "rtxtCustDislike";
            this.rtxtCustDislike.Size = new System.Drawing.Size(460, 150);
            this.rtxtCustDislike.TabIndex = 3;
            this.rtxtCustDislike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxtCustDislike_KeyPress);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 12);
            this.label28.Name = "label28";
            this.label28.TabIndex = 0;
            this.label28.Text = "Date";
            this.label28.AutoSize = true;
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.Location = new System.Drawing.Point(60, 8);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker6.TabIndex = 1;
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(250, 12);
            this.label29.Name = "label29";
            this.label29.TabIndex = 2;
            this.label29.Text = "Discount on each Group";
            this.label29.AutoSize = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3});
            this.dataGridView2.Location = new System.Drawing.Point(10, 40);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(600, 145);
            this.dataGridView2.TabIndex = 3;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Group Code";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Discount";
            this.Column3.Name = "Column3";
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView3.Location = new System.Drawing.Point(10, 10);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(600, 175);
            this.dataGridView3.TabIndex = 0;
            this.dataGridView3.AllowUserToAddRows = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Name";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Detail";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Date";
            this.Column6.Name = "Column6";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 13);
            this.label30.Name = "label30";
            this.label30.TabIndex = 0;
            this.label30.Text = "Vehicle Type";
            this.label30.AutoSize = true;
            // 
            // cmbVType
            // 
            this.cmbVType.Location = new System.Drawing.Point(113, 10);
            this.cmbVType.Name = "cmbVType";
            this.cmbVType.Size = new System.Drawing.Size(170, 23);
            this.cmbVType.TabIndex = 1;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(287, 10);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(23, 23);
            this.pictureBox7.TabIndex = 2;
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(320, 13);
            this.label31.Name = "label31";
            this.label31.TabIndex = 3;
            this.label31.Text = "Vehicle No.";
            this.label31.AutoSize = true;
            // 
            // txtVNo
            // 
            this.txtVNo.Location = new System.Drawing.Point(425, 10);
            this.txtVNo.Name = "txtVNo";
            this.txtVNo.Size = new System.Drawing.Size(170, 23);
            this.txtVNo.TabIndex = 4;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(632, 13);
            this.label32.Name = "label32";
            this.label32.TabIndex = 5;
            this.label32.Text = "Company";
            this.label32.AutoSize = true;
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(737, 10);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(170, 23);
            this.txtCompany.TabIndex = 6;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 43);
            this.label33.Name = "label33";
            this.label33.TabIndex = 7;
            this.label33.Text = "Designation";
            this.label33.AutoSize = true;
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(113, 40);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(170, 23);
            this.txtDesignation.TabIndex = 8;
            this.txtDesignation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDesignation_KeyPress);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(320, 43);
            this.label34.Name = "label34";
            this.label34.TabIndex = 9;
            this.label34.Text = "Profession";
            this.label34.AutoSize = true;
            // 
            // txtProfession
            // 
            this.txtProfession.Location = new System.Drawing.Point(425, 40);
            this.txtProfession.Name = "txtProfession";
            this.txtProfession.Size = new System.Drawing.Size(170, 23);
            this.txtProfession.TabIndex = 10;
            this.txtProfession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProfession_KeyPress);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(632, 43);
            this.label35.Name = "label35";
            this.label35.TabIndex = 11;
            this.label35.Text = "Education";
            this.label35.AutoSize = true;
            // 
            // txtEducation
            // 
            this.txtEducation.Location = new System.Drawing.Point(737, 40);
            this.txtEducation.Name = "txtEducation";
            this.txtEducation.Size = new System.Drawing.Size(170, 23);
            this.txtEducation.TabIndex = 12;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 73);
            this.label36.Name = "label36";
            this.label36.TabIndex = 13;
            this.label36.Text = "Life Style";
            this.label36.AutoSize = true;
            // 
            // txtLifeStyle
            // 
            this.txtLifeStyle.Location = new System.Drawing.Point(113, 70);
            this.txtLifeStyle.Name = "txtLifeStyle";
            this.txtLifeStyle.Size = new System.Drawing.Size(170, 23);
            this.txtLifeStyle.TabIndex = 14;
            this.txtLifeStyle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLifeStyle_KeyPress);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(320, 73);
            this.label37.Name = "label37";
            this.label37.TabIndex = 15;
            this.label37.Text = "Personality";
            this.label37.AutoSize = true;
            // 
            // txtPersonality
            // 
            this.txtPersonality.Location = new System.Drawing.Point(425, 70);
            this.txtPersonality.Name = "txtPersonality";
            this.txtPersonality.Size = new System.Drawing.Size(170, 23);
            this.txtPersonality.TabIndex = 16;
            this.txtPersonality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPersonality_KeyPress);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(632, 73);
            this.label38.Name = "label38";
            this.label38.TabIndex = 17;
            this.label38.Text = "PAN No.";
            this.label38.AutoSize = true;
            // 
            // txtPANNo
            // 
            this.txtPANNo.Location = new System.Drawing.Point(737, 70);
            this.txtPANNo.Name = "txtPANNo";
            this.txtPANNo.Size = new System.Drawing.Size(170, 23);
            this.txtPANNo.TabIndex = 18;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 103);
            this.label39.Name = "label39";
            this.label39.TabIndex = 19;
            this.label39.Text = "Family Members";
            this.label39.AutoSize = true;
            // 
            // NDTFMembers
            // 
            this.NDTFMembers.Location = new System.Drawing.Point(113, 100);
            this.NDTFMembers.Name = "NDTFMembers";
            this.NDTFMembers.Size = new System.Drawing.Size(170, 23);
            this.NDTFMembers.TabIndex = 20;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(320, 103);
            this.label63.Name = "label63";
            this.label63.TabIndex = 21;
            this.label63.Text = "Remarks";
            this.label63.AutoSize = true;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(425, 100);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(490, 23);
            this.txtRemarks.TabIndex = 22;
            // 
            // dataGridView4
            // 
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column9,
            this.Column10,
            this.Column11});
            this.dataGridView4.Location = new System.Drawing.Point(10, 10);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(700, 175);
            this.dataGridView4.TabIndex = 0;
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Date";
            this.Column7.Name = "Column7";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Bill No.";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Amount";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Remark";
            this.Column11.Name = "Column11";
            // 
            // listBill
            // 
            this.listBill.Location = new System.Drawing.Point(10, 10);
            this.listBill.Name = "listBill";
            this.listBill.Size = new System.Drawing.Size(150, 175);
            this.listBill.TabIndex = 0;
            this.listBill.FormattingEnabled = true;
            this.listBill.SelectedIndexChanged += new System.EventHandler(this.listBill_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15});
            this.dataGridView1.Location = new System.Drawing.Point(170, 10);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(520, 175);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Item Code";
            this.Column8.Name = "Column8";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Description";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Rate";
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Quantity";
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Net Amount";
            this.Column15.Name = "Column15";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(705, 12);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "Total Paid";
            this.label5.AutoSize = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(830, 12);
            this.label6.Name = "label6";
            this.label6.TabIndex = 3;
            this.label6.Text = "0.00";
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(705, 46);
            this.label8.Name = "label8";
            this.label8.TabIndex = 4;
            this.label8.Text = "Customer Credit";
            this.label8.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(830, 46);
            this.label44.Name = "label44";
            this.label44.TabIndex = 5;
            this.label44.Text = "0.00";
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(705, 80);
            this.label46.Name = "label46";
            this.label46.TabIndex = 6;
            this.label46.Text = "Bill Paid";
            this.label46.AutoSize = true;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(830, 80);
            this.label45.Name = "label45";
            this.label45.TabIndex = 7;
            this.label45.Text = "0.00";
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(705, 114);
            this.label47.Name = "label47";
            this.label47.TabIndex = 8;
            this.label47.Text = "Bill Credit";
            this.label47.AutoSize = true;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(830, 114);
            this.label48.Name = "label48";
            this.label48.TabIndex = 9;
            this.label48.Text = "0.00";
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(705, 148);
            this.label62.Name = "label62";
            this.label62.TabIndex = 10;
            this.label62.Text = "Credit Limit";
            this.label62.AutoSize = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(830, 148);
            this.label40.Name = "label40";
            this.label40.TabIndex = 11;
            this.label40.Text = "0.00";
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // rtxtComment
            // 
            this.rtxtComment.Location = new System.Drawing.Point(10, 10);
            this.rtxtComment.Name = "rtxtComment";
            this.rtxtComment.Size = new System.Drawing.Size(940, 175);
            this.rtxtComment.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(10, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "All Outlets";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Location = new System.Drawing.Point(10, 35);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(200, 154);
            this.checkedListBox1.TabIndex = 1;
            this.checkedListBox1.FormattingEnabled = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnGrp);
            this.groupBox3.Controls.Add(this.rbtnCat);
            this.groupBox3.Location = new System.Drawing.Point(230, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(260, 45);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "Credit Limit By";
            // 
            // rbtnGrp
            // 
            this.rbtnGrp.Location = new System.Drawing.Point(10, 18);
            this.rbtnGrp.Name = "rbtnGrp";
            this.rbtnGrp.Size = new System.Drawing.Size(80, 20);
            this.rbtnGrp.TabIndex = 0;
            this.rbtnGrp.Text = "Group";
            this.rbtnGrp.UseVisualStyleBackColor = true;
            this.rbtnGrp.Checked = true;
            this.rbtnGrp.TabStop = true;
            this.rbtnGrp.CheckedChanged += new System.EventHandler(this.rbtnGrp_CheckedChanged);
            // 
            // rbtnCat
            // 
            this.rbtnCat.Location = new System.Drawing.Point(120, 18);
            this.rbtnCat.Name = "rbtnCat";
            this.rbtnCat.Size = new System.Drawing.Size(90, 20);
            this.rbtnCat.TabIndex = 1;
            this.rbtnCat.Text = "Category";
            this.rbtnCat.UseVisualStyleBackColor = true;
            this.rbtnCat.CheckedChanged += new System.EventHandler(this.rbtnCat_CheckedChanged);
            // 
            // dataGridView5
            // 
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column16,
            this.Column17});
            this.dataGridView5.Location = new System.Drawing.Point(230, 55);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Size = new System.Drawing.Size(500, 130);
            this.dataGridView5.TabIndex = 3;
            this.dataGridView5.AllowUserToAddRows = false;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Group";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Credit Limit";
            this.Column17.Name = "Column17";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(575, 634);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 32);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(680, 634);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(785, 634);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 32);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(890, 634);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 32);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CustomerProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 672);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Text = "Customer Profile";
            this.Name = "CustomerProfile";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Customer_Profile_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Customer_Profile_FormClosed);
            this.Load += new System.EventHandler(this.Customer_Profile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTFMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
    }
}
