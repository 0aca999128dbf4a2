namespace POS
{
    partial class AR_Settlement
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbPOS1 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbReceipt = new System.Windows.Forms.ComboBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCCode = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbINVOICE = new POS.Class.ComboList();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbSMode = new POS.Class.ComboList();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCRAmt = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtSRA = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbCRBANK = new POS.Class.ComboList();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCNarration = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbBName = new POS.Class.ComboList();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbTBName = new POS.Class.ComboList();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMSMODE = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCCard = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTAmount = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtCMemCredit = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtCLLCard = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbSRECEIPT = new System.Windows.Forms.ComboBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new POS.Class.DatePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSName = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cmbSINVOICE = new POS.Class.ComboList();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbSSMode = new POS.Class.ComboList();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPAmount = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbSPBANK = new POS.Class.ComboList();
            this.label38 = new System.Windows.Forms.Label();
            this.txtSNarration = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCCCheque = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbSCBName = new POS.Class.ComboList();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbSTBName = new POS.Class.ComboList();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkSMSMODE = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtSCash = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtSCCard = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtSCheque = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSTAmt = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtSMemCredit = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtSLLCard = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Text = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Text = "Print";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(980, 555);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.cmbPOS1);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.cmbReceipt);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtCCode);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtCName);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.cmbINVOICE);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cmbSMode);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtCRAmt);
            this.tabPage1.Controls.Add(this.label57);
            this.tabPage1.Controls.Add(this.txtSRA);
            this.tabPage1.Controls.Add(this.label61);
            this.tabPage1.Controls.Add(this.cmbCRBANK);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.txtCNarration);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(972, 529);
            this.tabPage1.Text = "AR Receipt";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.cmbPOS);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.cmbSRECEIPT);
            this.tabPage2.Controls.Add(this.pictureBox4);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.dateTimePicker2);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txtSCode);
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.txtSName);
            this.tabPage2.Controls.Add(this.label56);
            this.tabPage2.Controls.Add(this.cmbSINVOICE);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.cmbSSMode);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txtPAmount);
            this.tabPage2.Controls.Add(this.label60);
            this.tabPage2.Controls.Add(this.cmbSPBANK);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.txtSNarration);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(972, 529);
            this.tabPage2.Text = "AS Payment";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 15);
            this.label28.Name = "label28";
            this.label28.TabIndex = 0;
            this.label28.Text = "POS";
            this.label28.AutoSize = true;
            // 
            // cmbPOS1
            // 
            this.cmbPOS1.Location = new System.Drawing.Point(125, 12);
            this.cmbPOS1.Name = "cmbPOS1";
            this.cmbPOS1.Size = new System.Drawing.Size(170, 23);
            this.cmbPOS1.TabIndex = 1;
            this.cmbPOS1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS1_KeyPress);
            this.cmbPOS1.TextChanged += new System.EventHandler(this.cmbPOS1_TextChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(330, 15);
            this.label27.Name = "label27";
            this.label27.TabIndex = 2;
            this.label27.Text = "Receipt No.";
            this.label27.AutoSize = true;
            // 
            // cmbReceipt
            // 
            this.cmbReceipt.Location = new System.Drawing.Point(445, 12);
            this.cmbReceipt.Name = "cmbReceipt";
            this.cmbReceipt.Size = new System.Drawing.Size(170, 23);
            this.cmbReceipt.TabIndex = 3;
            this.cmbReceipt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbReceipt_KeyPress);
            this.cmbReceipt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbReceipt_KeyDown);
            this.cmbReceipt.TextChanged += new System.EventHandler(this.cmbReceipt_TextChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(619, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 23);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(650, 15);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "Date";
            this.label5.AutoSize = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(765, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(170, 23);
            this.dateTimePicker1.TabIndex = 6;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 47);
            this.label1.Name = "label1";
            this.label1.TabIndex = 7;
            this.label1.Text = "Customer Code";
            this.label1.AutoSize = true;
            // 
            // txtCCode
            // 
            this.txtCCode.Location = new System.Drawing.Point(125, 44);
            this.txtCCode.Name = "txtCCode";
            this.txtCCode.Size = new System.Drawing.Size(170, 23);
            this.txtCCode.TabIndex = 8;
            this.txtCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCode_KeyPress);
            this.txtCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCCode_KeyDown);
            this.txtCCode.TextChanged += new System.EventHandler(this.txtCCode_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(299, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(330, 47);
            this.label2.Name = "label2";
            this.label2.TabIndex = 10;
            this.label2.Text = "Customer Name";
            this.label2.AutoSize = true;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(445, 44);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(170, 23);
            this.txtCName.TabIndex = 11;
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            this.txtCName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCName_KeyDown);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(650, 47);
            this.label39.Name = "label39";
            this.label39.TabIndex = 12;
            this.label39.Text = "Invoice No.";
            this.label39.AutoSize = true;
            // 
            // cmbINVOICE
            // 
            this.cmbINVOICE.Location = new System.Drawing.Point(765, 44);
            this.cmbINVOICE.Name = "cmbINVOICE";
            this.cmbINVOICE.Size = new System.Drawing.Size(170, 23);
            this.cmbINVOICE.TabIndex = 13;
            this.cmbINVOICE.TextChanged += new System.EventHandler(this.cmbINVOICE_TextChanged);
            this.cmbINVOICE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbINVOICE_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 79);
            this.label3.Name = "label3";
            this.label3.TabIndex = 14;
            this.label3.Text = "Settlement Mode";
            this.label3.AutoSize = true;
            // 
            // cmbSMode
            // 
            this.cmbSMode.Location = new System.Drawing.Point(125, 76);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(170, 23);
            this.cmbSMode.TabIndex = 15;
            this.cmbSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSMode_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(330, 79);
            this.label4.Name = "label4";
            this.label4.TabIndex = 16;
            this.label4.Text = "Amount";
            this.label4.AutoSize = true;
            // 
            // txtCRAmt
            // 
            this.txtCRAmt.Location = new System.Drawing.Point(445, 76);
            this.txtCRAmt.Name = "txtCRAmt";
            this.txtCRAmt.Size = new System.Drawing.Size(170, 23);
            this.txtCRAmt.TabIndex = 17;
            this.txtCRAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCRAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCRAmt_KeyPress);
            this.txtCRAmt.Leave += new System.EventHandler(this.txtCRAmt_Leave);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(650, 79);
            this.label57.Name = "label57";
            this.label57.TabIndex = 18;
            this.label57.Text = "SP Return";
            this.label57.AutoSize = true;
            // 
            // txtSRA
            // 
            this.txtSRA.Location = new System.Drawing.Point(765, 76);
            this.txtSRA.Name = "txtSRA";
            this.txtSRA.Size = new System.Drawing.Size(170, 23);
            this.txtSRA.TabIndex = 19;
            this.txtSRA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSRA.Leave += new System.EventHandler(this.txtSRA_Leave);
            this.txtSRA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSRA_KeyPress);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(10, 111);
            this.label61.Name = "label61";
            this.label61.TabIndex = 20;
            this.label61.Text = "Bank";
            this.label61.AutoSize = true;
            // 
            // cmbCRBANK
            // 
            this.cmbCRBANK.Location = new System.Drawing.Point(125, 108);
            this.cmbCRBANK.Name = "cmbCRBANK";
            this.cmbCRBANK.Size = new System.Drawing.Size(170, 23);
            this.cmbCRBANK.TabIndex = 21;
            this.cmbCRBANK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCRBANK_KeyPress);
            this.cmbCRBANK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCRBANK_KeyDown);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(330, 111);
            this.label9.Name = "label9";
            this.label9.TabIndex = 22;
            this.label9.Text = "Narration";
            this.label9.AutoSize = true;
            // 
            // txtCNarration
            // 
            this.txtCNarration.Location = new System.Drawing.Point(445, 108);
            this.txtCNarration.Name = "txtCNarration";
            this.txtCNarration.Size = new System.Drawing.Size(490, 23);
            this.txtCNarration.TabIndex = 23;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtChequeNo);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.cmbBName);
            this.groupBox3.Location = new System.Drawing.Point(10, 145);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 90);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.Text = "Cheque";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 25);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Cheque No.";
            this.label8.AutoSize = true;
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(110, 22);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(180, 23);
            this.txtChequeNo.TabIndex = 1;
            this.txtChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeNo_KeyPress);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 57);
            this.label30.Name = "label30";
            this.label30.TabIndex = 2;
            this.label30.Text = "Bank";
            this.label30.AutoSize = true;
            // 
            // cmbBName
            // 
            this.cmbBName.Location = new System.Drawing.Point(110, 54);
            this.cmbBName.Name = "cmbBName";
            this.cmbBName.Size = new System.Drawing.Size(180, 23);
            this.cmbBName.TabIndex = 3;
            this.cmbBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBName_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.cmbTBName);
            this.groupBox5.Location = new System.Drawing.Point(330, 145);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(310, 90);
            this.groupBox5.TabIndex = 25;
            this.groupBox5.Text = "Transfer";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 25);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Bank";
            this.label13.AutoSize = true;
            // 
            // cmbTBName
            // 
            this.cmbTBName.Location = new System.Drawing.Point(110, 22);
            this.cmbTBName.Name = "cmbTBName";
            this.cmbTBName.Size = new System.Drawing.Size(180, 23);
            this.cmbTBName.TabIndex = 1;
            this.cmbTBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTBName_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkMSMODE);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtCash);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.txtCCard);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.txtCheque);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtTAmount);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.txtCMemCredit);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.txtCLLCard);
            this.groupBox4.Location = new System.Drawing.Point(10, 245);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(630, 125);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.Text = "Multiple Settlement Mode";
            // 
            // chkMSMODE
            // 
            this.chkMSMODE.Location = new System.Drawing.Point(10, 20);
            this.chkMSMODE.Name = "chkMSMODE";
            this.chkMSMODE.Size = new System.Drawing.Size(220, 20);
            this.chkMSMODE.TabIndex = 0;
            this.chkMSMODE.Text = "Multiple Settlement Mode";
            this.chkMSMODE.UseVisualStyleBackColor = true;
            this.chkMSMODE.CheckedChanged += new System.EventHandler(this.chkMSMODE_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 53);
            this.label11.Name = "label11";
            this.label11.TabIndex = 1;
            this.label11.Text = "Cash";
            this.label11.AutoSize = true;
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(100, 50);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(110, 23);
            this.txtCash.TabIndex = 2;
            this.txtCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(215, 53);
            this.label21.Name = "label21";
            this.label21.TabIndex = 3;
            this.label21.Text = "Card";
            this.label21.AutoSize = true;
            // 
            // txtCCard
            // 
            this.txtCCard.Location = new System.Drawing.Point(305, 50);
            this.txtCCard.Name = "txtCCard";
            this.txtCCard.Size = new System.Drawing.Size(110, 23);
            this.txtCCard.TabIndex = 4;
            this.txtCCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCard_KeyPress);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(420, 53);
            this.label22.Name = "label22";
            this.label22.TabIndex = 5;
            this.label22.Text = "Cheque";
            this.label22.AutoSize = true;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(510, 50);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(110, 23);
            this.txtCheque.TabIndex = 6;
            this.txtCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheque_KeyPress);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 88);
            this.label31.Name = "label31";
            this.label31.TabIndex = 7;
            this.label31.Text = "Transfer";
            this.label31.AutoSize = true;
            // 
            // txtTAmount
            // 
            this.txtTAmount.Location = new System.Drawing.Point(100, 85);
            this.txtTAmount.Name = "txtTAmount";
            this.txtTAmount.Size = new System.Drawing.Size(110, 23);
            this.txtTAmount.TabIndex = 8;
            this.txtTAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAmount_KeyPress);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(215, 88);
            this.label29.Name = "label29";
            this.label29.TabIndex = 9;
            this.label29.Text = "Member Credit";
            this.label29.AutoSize = true;
            // 
            // txtCMemCredit
            // 
            this.txtCMemCredit.Location = new System.Drawing.Point(305, 85);
            this.txtCMemCredit.Name = "txtCMemCredit";
            this.txtCMemCredit.Size = new System.Drawing.Size(110, 23);
            this.txtCMemCredit.TabIndex = 10;
            this.txtCMemCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCMemCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCMemCredit_KeyPress);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(420, 88);
            this.label32.Name = "label32";
            this.label32.TabIndex = 11;
            this.label32.Text = "Loyalty Card";
            this.label32.AutoSize = true;
            // 
            // txtCLLCard
            // 
            this.txtCLLCard.Location = new System.Drawing.Point(510, 85);
            this.txtCLLCard.Name = "txtCLLCard";
            this.txtCLLCard.Size = new System.Drawing.Size(110, 23);
            this.txtCLLCard.TabIndex = 12;
            this.txtCLLCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCLLCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCLLCard_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(660, 150);
            this.label6.Name = "label6";
            this.label6.TabIndex = 27;
            this.label6.Text = "Total CR";
            this.label6.AutoSize = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(780, 150);
            this.label23.Name = "label23";
            this.label23.TabIndex = 28;
            this.label23.Text = "0.00";
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(660, 180);
            this.label7.Name = "label7";
            this.label7.TabIndex = 29;
            this.label7.Text = "Total DR";
            this.label7.AutoSize = true;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(780, 180);
            this.label24.Name = "label24";
            this.label24.TabIndex = 30;
            this.label24.Text = "0.00";
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(660, 210);
            this.label44.Name = "label44";
            this.label44.TabIndex = 31;
            this.label44.Text = "Balance";
            this.label44.AutoSize = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(780, 210);
            this.label25.Name = "label25";
            this.label25.TabIndex = 32;
            this.label25.Text = "0.00";
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.label58);
            this.panel1.Location = new System.Drawing.Point(650, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 125);
            this.panel1.TabIndex = 33;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(10, 12);
            this.label48.Name = "label48";
            this.label48.TabIndex = 0;
            this.label48.Text = "Invoice DR";
            this.label48.AutoSize = true;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(130, 12);
            this.label49.Name = "label49";
            this.label49.TabIndex = 1;
            this.label49.Text = "0.00";
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(10, 44);
            this.label50.Name = "label50";
            this.label50.TabIndex = 2;
            this.label50.Text = "Invoice CR";
            this.label50.AutoSize = true;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(130, 44);
            this.label51.Name = "label51";
            this.label51.TabIndex = 3;
            this.label51.Text = "0.00";
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(10, 76);
            this.label59.Name = "label59";
            this.label59.TabIndex = 4;
            this.label59.Text = "Credit Note";
            this.label59.AutoSize = true;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(130, 76);
            this.label58.Name = "label58";
            this.label58.TabIndex = 5;
            this.label58.Text = "0.00";
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 15);
            this.label26.Name = "label26";
            this.label26.TabIndex = 0;
            this.label26.Text = "POS";
            this.label26.AutoSize = true;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(125, 12);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(170, 23);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(330, 15);
            this.label40.Name = "label40";
            this.label40.TabIndex = 2;
            this.label40.Text = "Payment No.";
            this.label40.AutoSize = true;
            // 
            // cmbSRECEIPT
            // 
            this.cmbSRECEIPT.Location = new System.Drawing.Point(445, 12);
            this.cmbSRECEIPT.Name = "cmbSRECEIPT";
            this.cmbSRECEIPT.Size = new System.Drawing.Size(170, 23);
            this.cmbSRECEIPT.TabIndex = 3;
            this.cmbSRECEIPT.TextChanged += new System.EventHandler(this.cmbSRECEIPT_TextChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(619, 12);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(23, 23);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(650, 15);
            this.label16.Name = "label16";
            this.label16.TabIndex = 5;
            this.label16.Text = "Date";
            this.label16.AutoSize = true;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(765, 12);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(170, 23);
            this.dateTimePicker2.TabIndex = 6;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.CustomFormat = "dd/MM/yyyy";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 47);
            this.label10.Name = "label10";
            this.label10.TabIndex = 7;
            this.label10.Text = "Supplier Code";
            this.label10.AutoSize = true;
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(125, 44);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(170, 23);
            this.txtSCode.TabIndex = 8;
            this.txtSCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCode_KeyPress);
            this.txtSCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSCode_KeyDown);
            this.txtSCode.TextChanged += new System.EventHandler(this.txtSCode_TextChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(299, 44);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(330, 47);
            this.label12.Name = "label12";
            this.label12.TabIndex = 10;
            this.label12.Text = "Supplier Name";
            this.label12.AutoSize = true;
            // 
            // txtSName
            // 
            this.txtSName.Location = new System.Drawing.Point(445, 44);
            this.txtSName.Name = "txtSName";
            this.txtSName.Size = new System.Drawing.Size(170, 23);
            this.txtSName.TabIndex = 11;
            this.txtSName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSName_KeyPress);
            this.txtSName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSName_KeyDown);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(650, 47);
            this.label56.Name = "label56";
            this.label56.TabIndex = 12;
            this.label56.Text = "Invoice No.";
            this.label56.AutoSize = true;
            // 
            // cmbSINVOICE
            // 
            this.cmbSINVOICE.Location = new System.Drawing.Point(765, 44);
            this.cmbSINVOICE.Name = "cmbSINVOICE";
            this.cmbSINVOICE.Size = new System.Drawing.Size(170, 23);
            this.cmbSINVOICE.TabIndex = 13;
            this.cmbSINVOICE.TextChanged += new System.EventHandler(this.cmbSINVOICE_TextChanged);
            this.cmbSINVOICE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSINVOICE_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 79);
            this.label14.Name = "label14";
            this.label14.TabIndex = 14;
            this.label14.Text = "Settlement Mode";
            this.label14.AutoSize = true;
            // 
            // cmbSSMode
            // 
            this.cmbSSMode.Location = new System.Drawing.Point(125, 76);
            this.cmbSSMode.Name = "cmbSSMode";
            this.cmbSSMode.Size = new System.Drawing.Size(170, 23);
            this.cmbSSMode.TabIndex = 15;
            this.cmbSSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSSMode_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(330, 79);
            this.label15.Name = "label15";
            this.label15.TabIndex = 16;
            this.label15.Text = "Amount";
            this.label15.AutoSize = true;
            // 
            // txtPAmount
            // 
            this.txtPAmount.Location = new System.Drawing.Point(445, 76);
            this.txtPAmount.Name = "txtPAmount";
            this.txtPAmount.Size = new System.Drawing.Size(170, 23);
            this.txtPAmount.TabIndex = 17;
            this.txtPAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPAmount_KeyPress);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(10, 111);
            this.label60.Name = "label60";
            this.label60.TabIndex = 18;
            this.label60.Text = "Bank";
            this.label60.AutoSize = true;
            // 
            // cmbSPBANK
            // 
            this.cmbSPBANK.Location = new System.Drawing.Point(125, 108);
            this.cmbSPBANK.Name = "cmbSPBANK";
            this.cmbSPBANK.Size = new System.Drawing.Size(170, 23);
            this.cmbSPBANK.TabIndex = 19;
            this.cmbSPBANK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSPBANK_KeyPress);
            this.cmbSPBANK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSPBANK_KeyDown);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(330, 111);
            this.label38.Name = "label38";
            this.label38.TabIndex = 20;
            this.label38.Text = "Narration";
            this.label38.AutoSize = true;
            // 
            // txtSNarration
            // 
            this.txtSNarration.Location = new System.Drawing.Point(445, 108);
            this.txtSNarration.Name = "txtSNarration";
            this.txtSNarration.Size = new System.Drawing.Size(490, 23);
            this.txtSNarration.TabIndex = 21;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txtCCCheque);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.cmbSCBName);
            this.groupBox2.Location = new System.Drawing.Point(10, 145);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 90);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.Text = "Cheque";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 25);
            this.label19.Name = "label19";
            this.label19.TabIndex = 0;
            this.label19.Text = "Cheque No.";
            this.label19.AutoSize = true;
            // 
            // txtCCCheque
            // 
            this.txtCCCheque.Location = new System.Drawing.Point(110, 22);
            this.txtCCCheque.Name = "txtCCCheque";
            this.txtCCCheque.Size = new System.Drawing.Size(180, 23);
            this.txtCCCheque.TabIndex = 1;
            this.txtCCCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCCheque_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 57);
            this.label20.Name = "label20";
            this.label20.TabIndex = 2;
            this.label20.Text = "Bank";
            this.label20.AutoSize = true;
            // 
            // cmbSCBName
            // 
            this.cmbSCBName.Location = new System.Drawing.Point(110, 54);
            this.cmbSCBName.Name = "cmbSCBName";
            this.cmbSCBName.Size = new System.Drawing.Size(180, 23);
            this.cmbSCBName.TabIndex = 3;
            this.cmbSCBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSCBName_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cmbSTBName);
            this.groupBox1.Location = new System.Drawing.Point(330, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 90);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.Text = "Transfer";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 25);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "Bank";
            this.label17.AutoSize = true;
            // 
            // cmbSTBName
            // 
            this.cmbSTBName.Location = new System.Drawing.Point(110, 22);
            this.cmbSTBName.Name = "cmbSTBName";
            this.cmbSTBName.Size = new System.Drawing.Size(180, 23);
            this.cmbSTBName.TabIndex = 1;
            this.cmbSTBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTBName_KeyPress);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkSMSMODE);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.txtSCash);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.txtSCCard);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.txtSCheque);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.txtSTAmt);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.txtSMemCredit);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.txtSLLCard);
            this.groupBox6.Location = new System.Drawing.Point(10, 245);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(630, 125);
            this.groupBox6.TabIndex = 24;
            this.groupBox6.Text = "Multiple Settlement Mode";
            // 
            // chkSMSMODE
            // 
            this.chkSMSMODE.Location = new System.Drawing.Point(10, 20);
            this.chkSMSMODE.Name = "chkSMSMODE";
            this.chkSMSMODE.Size = new System.Drawing.Size(220, 20);
            this.chkSMSMODE.TabIndex = 0;
            this.chkSMSMODE.Text = "Multiple Settlement Mode";
            this.chkSMSMODE.UseVisualStyleBackColor = true;
            this.chkSMSMODE.CheckedChanged += new System.EventHandler(this.chkSMSMODE_CheckedChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 53);
            this.label35.Name = "label35";
            this.label35.TabIndex = 1;
            this.label35.Text = "Cash";
            this.label35.AutoSize = true;
            // 
            // txtSCash
            // 
            this.txtSCash.Location = new System.Drawing.Point(100, 50);
            this.txtSCash.Name = "txtSCash";
            this.txtSCash.Size = new System.Drawing.Size(110, 23);
            this.txtSCash.TabIndex = 2;
            this.txtSCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCash_KeyPress);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(215, 53);
            this.label36.Name = "label36";
            this.label36.TabIndex = 3;
            this.label36.Text = "Card";
            this.label36.AutoSize = true;
            // 
            // txtSCCard
            // 
            this.txtSCCard.Location = new System.Drawing.Point(305, 50);
            this.txtSCCard.Name = "txtSCCard";
            this.txtSCCard.Size = new System.Drawing.Size(110, 23);
            this.txtSCCard.TabIndex = 4;
            this.txtSCCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSCCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCCard_KeyPress);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(420, 53);
            this.label37.Name = "label37";
            this.label37.TabIndex = 5;
            this.label37.Text = "Cheque";
            this.label37.AutoSize = true;
            // 
            // txtSCheque
            // 
            this.txtSCheque.Location = new System.Drawing.Point(510, 50);
            this.txtSCheque.Name = "txtSCheque";
            this.txtSCheque.Size = new System.Drawing.Size(110, 23);
            this.txtSCheque.TabIndex = 6;
            this.txtSCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCheque_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 88);
            this.label18.Name = "label18";
            this.label18.TabIndex = 7;
            this.label18.Text = "Transfer";
            this.label18.AutoSize = true;
            // 
            // txtSTAmt
            // 
            this.txtSTAmt.Location = new System.Drawing.Point(100, 85);
            this.txtSTAmt.Name = "txtSTAmt";
            this.txtSTAmt.Size = new System.Drawing.Size(110, 23);
            this.txtSTAmt.TabIndex = 8;
            this.txtSTAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTAmt_KeyPress);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(215, 88);
            this.label34.Name = "label34";
            this.label34.TabIndex = 9;
            this.label34.Text = "Member Credit";
            this.label34.AutoSize = true;
            // 
            // txtSMemCredit
            // 
            this.txtSMemCredit.Location = new System.Drawing.Point(305, 85);
            this.txtSMemCredit.Name = "txtSMemCredit";
            this.txtSMemCredit.Size = new System.Drawing.Size(110, 23);
            this.txtSMemCredit.TabIndex = 10;
            this.txtSMemCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSMemCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSMemCredit_KeyPress);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(420, 88);
            this.label33.Name = "label33";
            this.label33.TabIndex = 11;
            this.label33.Text = "Loyalty Card";
            this.label33.AutoSize = true;
            // 
            // txtSLLCard
            // 
            this.txtSLLCard.Location = new System.Drawing.Point(510, 85);
            this.txtSLLCard.Name = "txtSLLCard";
            this.txtSLLCard.Size = new System.Drawing.Size(110, 23);
            this.txtSLLCard.TabIndex = 12;
            this.txtSLLCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSLLCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSLLCard_KeyPress);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(660, 150);
            this.label45.Name = "label45";
            this.label45.TabIndex = 25;
            this.label45.Text = "Total CR";
            this.label45.AutoSize = true;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(780, 150);
            this.label43.Name = "label43";
            this.label43.TabIndex = 26;
            this.label43.Text = "0.00";
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(660, 180);
            this.label46.Name = "label46";
            this.label46.TabIndex = 27;
            this.label46.Text = "Total DR";
            this.label46.AutoSize = true;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(780, 180);
            this.label42.Name = "label42";
            this.label42.TabIndex = 28;
            this.label42.Text = "0.00";
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(660, 210);
            this.label47.Name = "label47";
            this.label47.TabIndex = 29;
            this.label47.Text = "Balance";
            this.label47.AutoSize = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(780, 210);
            this.label41.Name = "label41";
            this.label41.TabIndex = 30;
            this.label41.Text = "0.00";
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Location = new System.Drawing.Point(650, 245);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 125);
            this.panel2.TabIndex = 31;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(10, 12);
            this.label55.Name = "label55";
            this.label55.TabIndex = 0;
            this.label55.Text = "Invoice DR";
            this.label55.AutoSize = true;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(130, 12);
            this.label54.Name = "label54";
            this.label54.TabIndex = 1;
            this.label54.Text = "0.00";
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 44);
            this.label53.Name = "label53";
            this.label53.TabIndex = 2;
            this.label53.Text = "Invoice CR";
            this.label53.AutoSize = true;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(130, 44);
            this.label52.Name = "label52";
            this.label52.TabIndex = 3;
            this.label52.Text = "0.00";
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(560, 598);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(665, 598);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 32);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(770, 598);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(95, 32);
            this.btnDELETE.TabIndex = 4;
            this.btnDELETE.Text = "Delete";
            this.btnDELETE.UseVisualStyleBackColor = true;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(875, 598);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 32);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AR_Settlement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AR Settlement";
            this.Name = "AR_Settlement";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AR_Settlement_KeyDown);
            this.Load += new System.EventHandler(this.AR_Settlement_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AR_Settlement_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
