namespace POS
{
    partial class ItemMaster
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.itemPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rateListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.costCentreWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPrintWithOnlySubItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtICode = new System.Windows.Forms.TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAName = new POS.Class.ComboList();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbIGroup = new POS.Class.ComboList();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbICategory = new POS.Class.ComboList();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbUOM = new POS.Class.ComboList();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbBrand = new POS.Class.ComboList();
            this.pbBrand = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbColor = new POS.Class.ComboList();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbSize = new POS.Class.ComboList();
            this.btnSCMaster = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEANCode = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBARCode = new System.Windows.Forms.TextBox();
            this.btnBColor = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNDays = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbType = new POS.Class.ComboList();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPCost = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbPurcTax = new POS.Class.ComboList();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSecondRate = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtThirdRate = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtOpnBal = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbDisc = new POS.Class.ComboList();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbDiscount = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbITYPE = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new POS.Class.DatePicker();
            this.chkExpire = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbSTCODE = new System.Windows.Forms.ComboBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.chkORate = new System.Windows.Forms.CheckBox();
            this.chkQSItem = new System.Windows.Forms.CheckBox();
            this.chkPOSBalance = new System.Windows.Forms.CheckBox();
            this.chkCItem = new System.Windows.Forms.CheckBox();
            this.chkPItem = new System.Windows.Forms.CheckBox();
            this.btnCItem = new System.Windows.Forms.Button();
            this.btnSubItem = new System.Windows.Forms.Button();
            this.btnImage = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtRQty = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtRLevel = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMinLevel = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMaxLevel = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.PRODUCTPIC = new System.Windows.Forms.PictureBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.txtPos1 = new System.Windows.Forms.TextBox();
            this.txtPos2 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label26 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrand)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripAlert,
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
            this.toolStripButton3.Text = "New";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Text = "Reorder Alert";
            this.toolStripAlert.Click += new System.EventHandler(this.toolStripAlert_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemPrintToolStripMenuItem,
            this.categoryWisePrintToolStripMenuItem,
            this.groupWisePrintToolStripMenuItem,
            this.rateListToolStripMenuItem,
            this.costCentreWisePrintToolStripMenuItem,
            this.itemPrintWithOnlySubItemToolStripMenuItem});
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Print";
            // 
            // itemPrintToolStripMenuItem
            // 
            this.itemPrintToolStripMenuItem.Name = "itemPrintToolStripMenuItem";
            this.itemPrintToolStripMenuItem.Text = "Item Print";
            this.itemPrintToolStripMenuItem.Click += new System.EventHandler(this.itemPrintToolStripMenuItem_Click);
            // 
            // categoryWisePrintToolStripMenuItem
            // 
            this.categoryWisePrintToolStripMenuItem.Name = "categoryWisePrintToolStripMenuItem";
            this.categoryWisePrintToolStripMenuItem.Text = "Category Wise Print";
            this.categoryWisePrintToolStripMenuItem.Click += new System.EventHandler(this.categoryWisePrintToolStripMenuItem_Click);
            // 
            // groupWisePrintToolStripMenuItem
            // 
            this.groupWisePrintToolStripMenuItem.Name = "groupWisePrintToolStripMenuItem";
            this.groupWisePrintToolStripMenuItem.Text = "Group Wise Print";
            // 
            // rateListToolStripMenuItem
            // 
            this.rateListToolStripMenuItem.Name = "rateListToolStripMenuItem";
            this.rateListToolStripMenuItem.Text = "Rate List";
            // 
            // costCentreWisePrintToolStripMenuItem
            // 
            this.costCentreWisePrintToolStripMenuItem.Name = "costCentreWisePrintToolStripMenuItem";
            this.costCentreWisePrintToolStripMenuItem.Text = "Cost Centre Wise Print";
            // 
            // itemPrintWithOnlySubItemToolStripMenuItem
            // 
            this.itemPrintWithOnlySubItemToolStripMenuItem.Name = "itemPrintWithOnlySubItemToolStripMenuItem";
            this.itemPrintWithOnlySubItemToolStripMenuItem.Text = "Item Print With Only Sub Item";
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
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtICode);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtAName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtSCode);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbIGroup);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbICategory);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbUOM);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbBrand);
            this.panel1.Controls.Add(this.pbBrand);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.cmbColor);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.cmbSize);
            this.panel1.Controls.Add(this.btnSCMaster);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtEANCode);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.txtBARCode);
            this.panel1.Controls.Add(this.btnBColor);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtHSN);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txtNDays);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.cmbType);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 405);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Item Code";
            // 
            // txtICode
            // 
            this.txtICode.Location = new System.Drawing.Point(120, 10);
            this.txtICode.Name = "txtICode";
            this.txtICode.Size = new System.Drawing.Size(140, 21);
            this.txtICode.TabIndex = 3;
            this.txtICode.TextChanged += new System.EventHandler(this.txtICode_TextChanged);
            this.txtICode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICode_KeyPress);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Location = new System.Drawing.Point(265, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(22, 21);
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(120, 37);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 21);
            this.txtDescription.TabIndex = 6;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Alias Name";
            // 
            // txtAName
            // 
            this.txtAName.FormattingEnabled = true;
            this.txtAName.Location = new System.Drawing.Point(120, 64);
            this.txtAName.Name = "txtAName";
            this.txtAName.Size = new System.Drawing.Size(200, 21);
            this.txtAName.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Short Code";
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(120, 91);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(140, 21);
            this.txtSCode.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "Item Group";
            // 
            // cmbIGroup
            // 
            this.cmbIGroup.FormattingEnabled = true;
            this.cmbIGroup.Location = new System.Drawing.Point(120, 118);
            this.cmbIGroup.Name = "cmbIGroup";
            this.cmbIGroup.Size = new System.Drawing.Size(140, 21);
            this.cmbIGroup.TabIndex = 12;
            this.cmbIGroup.TextChanged += new System.EventHandler(this.cmbIGroup_TextChanged);
            this.cmbIGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIGroup_KeyPress);
            this.cmbIGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbIGroup_MouseClick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(265, 118);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 21);
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 15);
            this.label8.TabIndex = 14;
            this.label8.Text = "Item Category";
            // 
            // cmbICategory
            // 
            this.cmbICategory.FormattingEnabled = true;
            this.cmbICategory.Location = new System.Drawing.Point(120, 145);
            this.cmbICategory.Name = "cmbICategory";
            this.cmbICategory.Size = new System.Drawing.Size(140, 21);
            this.cmbICategory.TabIndex = 15;
            this.cmbICategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbICategory_KeyPress);
            this.cmbICategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbICategory_MouseClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(265, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 21);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 175);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 15);
            this.label9.TabIndex = 17;
            this.label9.Text = "UOM";
            // 
            // cmbUOM
            // 
            this.cmbUOM.FormattingEnabled = true;
            this.cmbUOM.Location = new System.Drawing.Point(120, 172);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new System.Drawing.Size(140, 21);
            this.cmbUOM.TabIndex = 18;
            this.cmbUOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUOM_KeyPress);
            this.cmbUOM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbUOM_MouseClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 15);
            this.label10.TabIndex = 19;
            this.label10.Text = "Brand";
            // 
            // cmbBrand
            // 
            this.cmbBrand.FormattingEnabled = true;
            this.cmbBrand.Location = new System.Drawing.Point(120, 199);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(140, 21);
            this.cmbBrand.TabIndex = 20;
            this.cmbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBrand_KeyPress);
            // 
            // pbBrand
            // 
            this.pbBrand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBrand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrand.Location = new System.Drawing.Point(265, 199);
            this.pbBrand.Name = "pbBrand";
            this.pbBrand.Size = new System.Drawing.Size(22, 21);
            this.pbBrand.TabIndex = 21;
            this.pbBrand.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 229);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(110, 15);
            this.label31.TabIndex = 22;
            this.label31.Text = "Color";
            // 
            // cmbColor
            // 
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(120, 226);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(140, 21);
            this.cmbColor.TabIndex = 23;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 256);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 15);
            this.label32.TabIndex = 24;
            this.label32.Text = "Size";
            // 
            // cmbSize
            // 
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Location = new System.Drawing.Point(120, 253);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(140, 21);
            this.cmbSize.TabIndex = 25;
            // 
            // btnSCMaster
            // 
            this.btnSCMaster.UseVisualStyleBackColor = true;
            this.btnSCMaster.Location = new System.Drawing.Point(265, 226);
            this.btnSCMaster.Name = "btnSCMaster";
            this.btnSCMaster.Size = new System.Drawing.Size(58, 48);
            this.btnSCMaster.TabIndex = 26;
            this.btnSCMaster.Text = "Color / Size";
            this.btnSCMaster.Click += new System.EventHandler(this.btnSCMaster_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 283);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 15);
            this.label7.TabIndex = 27;
            this.label7.Text = "EAN Code";
            // 
            // txtEANCode
            // 
            this.txtEANCode.Location = new System.Drawing.Point(120, 280);
            this.txtEANCode.Name = "txtEANCode";
            this.txtEANCode.Size = new System.Drawing.Size(140, 21);
            this.txtEANCode.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 310);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 15);
            this.label13.TabIndex = 29;
            this.label13.Text = "Bar Code";
            // 
            // txtBARCode
            // 
            this.txtBARCode.Location = new System.Drawing.Point(120, 307);
            this.txtBARCode.Name = "txtBARCode";
            this.txtBARCode.Size = new System.Drawing.Size(140, 21);
            this.txtBARCode.TabIndex = 30;
            this.txtBARCode.TextChanged += new System.EventHandler(this.txtBARCode_TextChanged);
            // 
            // btnBColor
            // 
            this.btnBColor.UseVisualStyleBackColor = true;
            this.btnBColor.Location = new System.Drawing.Point(265, 307);
            this.btnBColor.Name = "btnBColor";
            this.btnBColor.Size = new System.Drawing.Size(58, 21);
            this.btnBColor.TabIndex = 31;
            this.btnBColor.Text = "Colour";
            this.btnBColor.Click += new System.EventHandler(this.btnBColor_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 337);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 15);
            this.label38.TabIndex = 32;
            this.label38.Text = "HSN Code";
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(120, 334);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(140, 21);
            this.txtHSN.TabIndex = 33;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 364);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 15);
            this.label11.TabIndex = 34;
            this.label11.Text = "No. of Days";
            // 
            // txtNDays
            // 
            this.txtNDays.Location = new System.Drawing.Point(120, 361);
            this.txtNDays.Name = "txtNDays";
            this.txtNDays.Size = new System.Drawing.Size(60, 21);
            this.txtNDays.TabIndex = 35;
            this.txtNDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNDays_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 391);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 15);
            this.label21.TabIndex = 36;
            this.label21.Text = "Combo Type";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Fixed",
            "Optional"});
            this.cmbType.Location = new System.Drawing.Point(120, 388);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(140, 21);
            this.cmbType.TabIndex = 37;
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.txtPCost);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtMRP);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.cmbPurcTax);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtSecondRate);
            this.panel2.Controls.Add(this.label35);
            this.panel2.Controls.Add(this.txtThirdRate);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.txtOpnBal);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.cmbDisc);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.txtDisc);
            this.panel2.Controls.Add(this.label36);
            this.panel2.Controls.Add(this.cmbDiscount);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Controls.Add(this.cmbITYPE);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.chkExpire);
            this.panel2.Controls.Add(this.label30);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(340, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(330, 405);
            this.panel2.TabIndex = 38;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 15);
            this.label12.TabIndex = 39;
            this.label12.Text = "Purchase Cost";
            // 
            // txtPCost
            // 
            this.txtPCost.Location = new System.Drawing.Point(120, 10);
            this.txtPCost.Name = "txtPCost";
            this.txtPCost.Size = new System.Drawing.Size(140, 21);
            this.txtPCost.TabIndex = 40;
            this.txtPCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPurCost_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 15);
            this.label14.TabIndex = 41;
            this.label14.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(120, 37);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(140, 21);
            this.txtMRP.TabIndex = 42;
            this.txtMRP.TextChanged += new System.EventHandler(this.txtMRP_TextChanged);
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 15);
            this.label16.TabIndex = 43;
            this.label16.Text = "Purchase Tax";
            // 
            // cmbPurcTax
            // 
            this.cmbPurcTax.FormattingEnabled = true;
            this.cmbPurcTax.Location = new System.Drawing.Point(120, 64);
            this.cmbPurcTax.Name = "cmbPurcTax";
            this.cmbPurcTax.Size = new System.Drawing.Size(140, 21);
            this.cmbPurcTax.TabIndex = 44;
            this.cmbPurcTax.TextChanged += new System.EventHandler(this.cmbPurcTax_TextChanged);
            this.cmbPurcTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPurcTax_KeyPress);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 94);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 15);
            this.label25.TabIndex = 45;
            this.label25.Text = "Second Rate";
            // 
            // txtSecondRate
            // 
            this.txtSecondRate.Location = new System.Drawing.Point(120, 91);
            this.txtSecondRate.Name = "txtSecondRate";
            this.txtSecondRate.Size = new System.Drawing.Size(140, 21);
            this.txtSecondRate.TabIndex = 46;
            this.txtSecondRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecondRate_KeyPress);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 121);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 15);
            this.label35.TabIndex = 47;
            this.label35.Text = "Third Rate";
            // 
            // txtThirdRate
            // 
            this.txtThirdRate.Location = new System.Drawing.Point(120, 118);
            this.txtThirdRate.Name = "txtThirdRate";
            this.txtThirdRate.Size = new System.Drawing.Size(140, 21);
            this.txtThirdRate.TabIndex = 48;
            this.txtThirdRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThirdRate_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 15);
            this.label22.TabIndex = 49;
            this.label22.Text = "Opening Balance";
            // 
            // txtOpnBal
            // 
            this.txtOpnBal.Location = new System.Drawing.Point(120, 145);
            this.txtOpnBal.Name = "txtOpnBal";
            this.txtOpnBal.Size = new System.Drawing.Size(140, 21);
            this.txtOpnBal.TabIndex = 50;
            this.txtOpnBal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 175);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 15);
            this.label33.TabIndex = 51;
            this.label33.Text = "Discount Code";
            // 
            // cmbDisc
            // 
            this.cmbDisc.FormattingEnabled = true;
            this.cmbDisc.Location = new System.Drawing.Point(120, 172);
            this.cmbDisc.Name = "cmbDisc";
            this.cmbDisc.Size = new System.Drawing.Size(140, 21);
            this.cmbDisc.TabIndex = 52;
            this.cmbDisc.SelectedIndexChanged += new System.EventHandler(this.cmbDisc_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 202);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(110, 15);
            this.label34.TabIndex = 53;
            this.label34.Text = "Discount";
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(120, 199);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(140, 21);
            this.txtDisc.TabIndex = 54;
            this.txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisc_KeyPress);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 229);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(110, 15);
            this.label36.TabIndex = 55;
            this.label36.Text = "Discount Type";
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.FormattingEnabled = true;
            this.cmbDiscount.Items.AddRange(new object[] {
            "P - Percentage",
            "A - Amount"});
            this.cmbDiscount.Location = new System.Drawing.Point(120, 226);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(140, 21);
            this.cmbDiscount.TabIndex = 56;
            this.cmbDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDiscount_KeyDown);
            this.cmbDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDiscount_KeyPress);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 256);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(110, 15);
            this.label37.TabIndex = 57;
            this.label37.Text = "Item Type";
            // 
            // cmbITYPE
            // 
            this.cmbITYPE.FormattingEnabled = true;
            this.cmbITYPE.Items.AddRange(new object[] {
            "I"});
            this.cmbITYPE.Location = new System.Drawing.Point(120, 253);
            this.cmbITYPE.Name = "cmbITYPE";
            this.cmbITYPE.Size = new System.Drawing.Size(140, 21);
            this.cmbITYPE.TabIndex = 58;
            this.cmbITYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbITYPE_KeyDown);
            this.cmbITYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbITYPE_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 283);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 15);
            this.label23.TabIndex = 59;
            this.label23.Text = "Effect From";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(120, 280);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker1.TabIndex = 60;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 310);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 15);
            this.label24.TabIndex = 61;
            this.label24.Text = "Expiry Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(120, 307);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker2.TabIndex = 62;
            // 
            // chkExpire
            // 
            this.chkExpire.UseVisualStyleBackColor = true;
            this.chkExpire.Location = new System.Drawing.Point(120, 334);
            this.chkExpire.Name = "chkExpire";
            this.chkExpire.Size = new System.Drawing.Size(100, 21);
            this.chkExpire.TabIndex = 63;
            this.chkExpire.Text = "Expire";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 364);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(315, 45);
            this.label30.TabIndex = 64;
            this.label30.Text = "F1 Item Help   F2 Group   F3 Category   F4 Save   F5 Reset   F6 New Code   Esc Close";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.cmbPOS);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.txtRate);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.cmbSTCODE);
            this.panel3.Controls.Add(this.chkActive);
            this.panel3.Controls.Add(this.chkORate);
            this.panel3.Controls.Add(this.chkQSItem);
            this.panel3.Controls.Add(this.chkPOSBalance);
            this.panel3.Controls.Add(this.chkCItem);
            this.panel3.Controls.Add(this.chkPItem);
            this.panel3.Controls.Add(this.btnCItem);
            this.panel3.Controls.Add(this.btnSubItem);
            this.panel3.Controls.Add(this.btnImage);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.PRODUCTPIC);
            this.panel3.Controls.Add(this.txtOrderNo);
            this.panel3.Controls.Add(this.txtPos1);
            this.panel3.Controls.Add(this.txtPos2);
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Controls.Add(this.btnReset);
            this.panel3.Controls.Add(this.btnDelete);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(675, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(320, 405);
            this.panel3.TabIndex = 65;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 13);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(110, 15);
            this.label39.TabIndex = 66;
            this.label39.Text = "POS";
            // 
            // cmbPOS
            // 
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new System.Drawing.Point(120, 10);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(140, 21);
            this.cmbPOS.TabIndex = 67;
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 40);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(110, 15);
            this.label40.TabIndex = 68;
            this.label40.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(120, 37);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(140, 21);
            this.txtRate.TabIndex = 69;
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 67);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(110, 15);
            this.label41.TabIndex = 70;
            this.label41.Text = "Tax Structure";
            // 
            // cmbSTCODE
            // 
            this.cmbSTCODE.FormattingEnabled = true;
            this.cmbSTCODE.Location = new System.Drawing.Point(120, 64);
            this.cmbSTCODE.Name = "cmbSTCODE";
            this.cmbSTCODE.Size = new System.Drawing.Size(140, 21);
            this.cmbSTCODE.TabIndex = 71;
            this.cmbSTCODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTCODE_KeyDown);
            this.cmbSTCODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTCODE_KeyPress);
            // 
            // chkActive
            // 
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.Location = new System.Drawing.Point(6, 91);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(140, 21);
            this.chkActive.TabIndex = 72;
            this.chkActive.Text = "Active";
            // 
            // chkORate
            // 
            this.chkORate.UseVisualStyleBackColor = true;
            this.chkORate.Location = new System.Drawing.Point(160, 91);
            this.chkORate.Name = "chkORate";
            this.chkORate.Size = new System.Drawing.Size(150, 21);
            this.chkORate.TabIndex = 73;
            this.chkORate.Text = "Open Rate";
            // 
            // chkQSItem
            // 
            this.chkQSItem.UseVisualStyleBackColor = true;
            this.chkQSItem.Location = new System.Drawing.Point(6, 118);
            this.chkQSItem.Name = "chkQSItem";
            this.chkQSItem.Size = new System.Drawing.Size(140, 21);
            this.chkQSItem.TabIndex = 74;
            this.chkQSItem.Text = "Qty in Sub Item";
            // 
            // chkPOSBalance
            // 
            this.chkPOSBalance.UseVisualStyleBackColor = true;
            this.chkPOSBalance.Location = new System.Drawing.Point(160, 118);
            this.chkPOSBalance.Name = "chkPOSBalance";
            this.chkPOSBalance.Size = new System.Drawing.Size(150, 21);
            this.chkPOSBalance.TabIndex = 75;
            this.chkPOSBalance.Text = "Update POS Balance";
            // 
            // chkCItem
            // 
            this.chkCItem.UseVisualStyleBackColor = true;
            this.chkCItem.Location = new System.Drawing.Point(6, 145);
            this.chkCItem.Name = "chkCItem";
            this.chkCItem.Size = new System.Drawing.Size(140, 21);
            this.chkCItem.TabIndex = 76;
            this.chkCItem.Text = "Combo Item";
            this.chkCItem.CheckedChanged += new System.EventHandler(this.chkCItem_CheckedChanged);
            // 
            // chkPItem
            // 
            this.chkPItem.UseVisualStyleBackColor = true;
            this.chkPItem.Location = new System.Drawing.Point(160, 145);
            this.chkPItem.Name = "chkPItem";
            this.chkPItem.Size = new System.Drawing.Size(150, 21);
            this.chkPItem.TabIndex = 77;
            this.chkPItem.Text = "Perishable Item";
            // 
            // btnCItem
            // 
            this.btnCItem.UseVisualStyleBackColor = true;
            this.btnCItem.Location = new System.Drawing.Point(6, 172);
            this.btnCItem.Name = "btnCItem";
            this.btnCItem.Size = new System.Drawing.Size(95, 23);
            this.btnCItem.TabIndex = 78;
            this.btnCItem.Text = "Combo Items";
            this.btnCItem.Click += new System.EventHandler(this.btnCItem_Click);
            // 
            // btnSubItem
            // 
            this.btnSubItem.UseVisualStyleBackColor = true;
            this.btnSubItem.Location = new System.Drawing.Point(107, 172);
            this.btnSubItem.Name = "btnSubItem";
            this.btnSubItem.Size = new System.Drawing.Size(95, 23);
            this.btnSubItem.TabIndex = 79;
            this.btnSubItem.Text = "Sub Item";
            this.btnSubItem.Click += new System.EventHandler(this.btnSubItem_Click);
            // 
            // btnImage
            // 
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Location = new System.Drawing.Point(208, 172);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(95, 23);
            this.btnImage.TabIndex = 80;
            this.btnImage.Text = "Image";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtRQty);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtRLevel);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txtMinLevel);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtMaxLevel);
            this.groupBox1.Location = new System.Drawing.Point(6, 203);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 135);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.Text = "Stock Levels";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 15);
            this.label17.TabIndex = 82;
            this.label17.Text = "Re-Order Qty";
            // 
            // txtRQty
            // 
            this.txtRQty.Location = new System.Drawing.Point(92, 22);
            this.txtRQty.Name = "txtRQty";
            this.txtRQty.Size = new System.Drawing.Size(50, 21);
            this.txtRQty.TabIndex = 83;
            this.txtRQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROQty_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 15);
            this.label18.TabIndex = 84;
            this.label18.Text = "Re-Order Level";
            // 
            // txtRLevel
            // 
            this.txtRLevel.Location = new System.Drawing.Point(92, 49);
            this.txtRLevel.Name = "txtRLevel";
            this.txtRLevel.Size = new System.Drawing.Size(50, 21);
            this.txtRLevel.TabIndex = 85;
            this.txtRLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROLevel_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 79);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(85, 15);
            this.label19.TabIndex = 86;
            this.label19.Text = "Minimum Level";
            // 
            // txtMinLevel
            // 
            this.txtMinLevel.Location = new System.Drawing.Point(92, 76);
            this.txtMinLevel.Name = "txtMinLevel";
            this.txtMinLevel.Size = new System.Drawing.Size(50, 21);
            this.txtMinLevel.TabIndex = 87;
            this.txtMinLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinLevel_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 106);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 15);
            this.label20.TabIndex = 88;
            this.label20.Text = "Maximum Level";
            // 
            // txtMaxLevel
            // 
            this.txtMaxLevel.Location = new System.Drawing.Point(92, 103);
            this.txtMaxLevel.Name = "txtMaxLevel";
            this.txtMaxLevel.Size = new System.Drawing.Size(50, 21);
            this.txtMaxLevel.TabIndex = 89;
            this.txtMaxLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxLevel_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(165, 203);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(140, 15);
            this.label27.TabIndex = 90;
            this.label27.Text = "Picture (click to choose)";
            // 
            // PRODUCTPIC
            // 
            this.PRODUCTPIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PRODUCTPIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PRODUCTPIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PRODUCTPIC.Location = new System.Drawing.Point(165, 221);
            this.PRODUCTPIC.Name = "PRODUCTPIC";
            this.PRODUCTPIC.Size = new System.Drawing.Size(140, 117);
            this.PRODUCTPIC.TabIndex = 91;
            this.PRODUCTPIC.Click += new System.EventHandler(this.PRODUCTPIC_Click);
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Visible = false;
            this.txtOrderNo.Location = new System.Drawing.Point(6, 375);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(40, 21);
            this.txtOrderNo.TabIndex = 92;
            // 
            // txtPos1
            // 
            this.txtPos1.Visible = false;
            this.txtPos1.Location = new System.Drawing.Point(50, 375);
            this.txtPos1.Name = "txtPos1";
            this.txtPos1.Size = new System.Drawing.Size(40, 21);
            this.txtPos1.TabIndex = 93;
            // 
            // txtPos2
            // 
            this.txtPos2.Visible = false;
            this.txtPos2.Location = new System.Drawing.Point(94, 375);
            this.txtPos2.Name = "txtPos2";
            this.txtPos2.Size = new System.Drawing.Size(40, 21);
            this.txtPos2.TabIndex = 94;
            // 
            // btnOk
            // 
            this.btnOk.Visible = false;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Location = new System.Drawing.Point(138, 375);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 23);
            this.btnOk.TabIndex = 95;
            this.btnOk.Text = "OK";
            // 
            // btnReset
            // 
            this.btnReset.Visible = false;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Location = new System.Drawing.Point(182, 375);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(40, 23);
            this.btnReset.TabIndex = 96;
            this.btnReset.Text = "Reset";
            // 
            // btnDelete
            // 
            this.btnDelete.Visible = false;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Location = new System.Drawing.Point(226, 375);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 23);
            this.btnDelete.TabIndex = 97;
            this.btnDelete.Text = "Delete";
            // 
            // btnClose
            // 
            this.btnClose.Visible = false;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(270, 375);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 23);
            this.btnClose.TabIndex = 98;
            this.btnClose.Text = "Close";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 440);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 15);
            this.label6.TabIndex = 99;
            this.label6.Text = "Item List";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Location = new System.Drawing.Point(5, 458);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(660, 150);
            this.dataGridView1.TabIndex = 100;
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.ReadOnly = true;
            this.Column1.HeaderText = "Item Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.ReadOnly = true;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.ReadOnly = true;
            this.Column3.HeaderText = "Item Group";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.ReadOnly = true;
            this.Column4.HeaderText = "Purchase Tax";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.ReadOnly = true;
            this.Column5.HeaderText = "Tax Type";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.ReadOnly = true;
            this.Column6.HeaderText = "Item Category";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.ReadOnly = true;
            this.Column7.HeaderText = "Purchase Cost";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.ReadOnly = true;
            this.Column8.HeaderText = "MRP";
            this.Column8.Name = "Column8";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(675, 440);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 15);
            this.label26.TabIndex = 101;
            this.label26.Text = "Rate per POS";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column11});
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(675, 458);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(320, 150);
            this.dataGridView2.TabIndex = 102;
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            // 
            // Column10
            // 
            this.Column10.ReadOnly = true;
            this.Column10.HeaderText = "POS Code";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Rate";
            this.Column11.Name = "Column11";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnSave);
            this.panel5.Controls.Add(this.btnClear);
            this.panel5.Controls.Add(this.btnDel);
            this.panel5.Controls.Add(this.btnExit);
            this.panel5.Controls.Add(this.label42);
            this.panel5.Location = new System.Drawing.Point(5, 612);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(990, 33);
            this.panel5.TabIndex = 103;
            // 
            // btnSave
            // 
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(300, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 104;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Location = new System.Drawing.Point(400, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 25);
            this.btnClear.TabIndex = 105;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDel
            // 
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Location = new System.Drawing.Point(500, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(90, 25);
            this.btnDel.TabIndex = 106;
            this.btnDel.Text = "Delete";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnExit
            // 
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Location = new System.Drawing.Point(600, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 25);
            this.btnExit.TabIndex = 107;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(5, 10);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(280, 15);
            this.label42.TabIndex = 108;
            this.label42.Text = "Enter moves to the next box";
            // 
            // colorDialog1
            // 
            // 
            // timer1
            // 
            // 
            // timer2
            // 
            // 
            // label15
            // 
            this.label15.Visible = false;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 10);
            this.label15.TabIndex = 109;
            // 
            // label28
            // 
            this.label28.Visible = false;
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(10, 10);
            this.label28.TabIndex = 110;
            // 
            // label29
            // 
            this.label29.Visible = false;
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(10, 10);
            this.label29.TabIndex = 111;
            // 
            // ItemMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ItemMaster";
            this.Text = "Item Master";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Item_Master_FormClosed);
            this.Load += new System.EventHandler(this.Item_Master_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Item_Master_KeyDown);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
