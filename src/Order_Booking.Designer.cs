namespace POS
{
    partial class Order_Booking
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOOperation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbOType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbOBooking = new POS.Class.ComboList();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.dateOrder = new POS.Class.DatePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCustPhoneNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTitle = new POS.Class.ComboList();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCustCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbCity = new POS.Class.ComboList();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCrLimit = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new POS.Class.DatePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new POS.Class.DatePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new POS.Class.DatePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDMsg = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBInst = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtQOH = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtSP = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSTotal = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtTaxAmt = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtVAT = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtOtherTax = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtNAmount = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtSChrgAmt = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtSChrgPer = new System.Windows.Forms.TextBox();
            this.PRODUCTPIC = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtAdvanceAmt = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtDiscount1 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cmbSettMode = new POS.Class.ComboList();
            this.chkMSMode = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtCreditCard = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtCustCredit = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.chkBTransfer = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTAmount = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbBankName = new POS.Class.ComboList();
            this.btnSaveOrder = new System.Windows.Forms.Button();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Operation";
            // 
            // cmbOOperation
            // 
            this.cmbOOperation.FormattingEnabled = true;
            this.cmbOOperation.Items.AddRange(new object[] {
            "N-New",
            "M-Modify",
            "C-Cancel"});
            this.cmbOOperation.Location = new System.Drawing.Point(70, 32);
            this.cmbOOperation.Name = "cmbOOperation";
            this.cmbOOperation.Size = new System.Drawing.Size(95, 21);
            this.cmbOOperation.TabIndex = 2;
            this.cmbOOperation.TextChanged += new System.EventHandler(this.cmbOOperation_TextChanged);
            this.cmbOOperation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOOperation_KeyDown);
            this.cmbOOperation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOOperation_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Order Type";
            // 
            // cmbOType
            // 
            this.cmbOType.FormattingEnabled = true;
            this.cmbOType.Items.AddRange(new object[] {
            "O-Order",
            "E-Estimate"});
            this.cmbOType.Location = new System.Drawing.Point(240, 32);
            this.cmbOType.Name = "cmbOType";
            this.cmbOType.Size = new System.Drawing.Size(95, 21);
            this.cmbOType.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(340, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Order No.";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(405, 32);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(90, 21);
            this.txtOrderNo.TabIndex = 6;
            this.txtOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderNo_KeyDown);
            this.txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNo_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(500, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Booking No.";
            // 
            // cmbOBooking
            // 
            this.cmbOBooking.FormattingEnabled = true;
            this.cmbOBooking.Location = new System.Drawing.Point(575, 32);
            this.cmbOBooking.Name = "cmbOBooking";
            this.cmbOBooking.Size = new System.Drawing.Size(90, 21);
            this.cmbOBooking.TabIndex = 8;
            this.cmbOBooking.SelectedIndexChanged += new System.EventHandler(this.cmbOBooking_SelectedIndexChanged);
            this.cmbOBooking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOBooking_KeyDown);
            this.cmbOBooking.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOBooking_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(670, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "POS";
            // 
            // cmbPOS
            // 
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new System.Drawing.Point(705, 32);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(80, 21);
            this.cmbPOS.TabIndex = 10;
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(787, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 21);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(815, 35);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 15);
            this.label42.TabIndex = 12;
            this.label42.Text = "Order Date";
            // 
            // dateOrder
            // 
            this.dateOrder.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateOrder.Location = new System.Drawing.Point(885, 32);
            this.dateOrder.Name = "dateOrder";
            this.dateOrder.Size = new System.Drawing.Size(105, 21);
            this.dateOrder.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCustPhoneNo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbTitle);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtCustName);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtCustCode);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtCard);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cmbCity);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtCrLimit);
            this.groupBox1.Location = new System.Drawing.Point(5, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 112);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.Text = "Customer";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "Mobile No.";
            // 
            // txtCustPhoneNo
            // 
            this.txtCustPhoneNo.Location = new System.Drawing.Point(81, 16);
            this.txtCustPhoneNo.Name = "txtCustPhoneNo";
            this.txtCustPhoneNo.Size = new System.Drawing.Size(120, 21);
            this.txtCustPhoneNo.TabIndex = 16;
            this.txtCustPhoneNo.TextChanged += new System.EventHandler(this.txtCustPhoneNo_TextChanged);
            this.txtCustPhoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustPhoneNo_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 15);
            this.label7.TabIndex = 17;
            this.label7.Text = "Title";
            // 
            // cmbTitle
            // 
            this.cmbTitle.FormattingEnabled = true;
            this.cmbTitle.Location = new System.Drawing.Point(81, 39);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(120, 21);
            this.cmbTitle.TabIndex = 18;
            this.cmbTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTitle_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 15);
            this.label8.TabIndex = 19;
            this.label8.Text = "Name";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(81, 62);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(150, 21);
            this.txtCustName.TabIndex = 20;
            this.txtCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustName_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 15);
            this.label9.TabIndex = 21;
            this.label9.Text = "Cust. Code";
            // 
            // txtCustCode
            // 
            this.txtCustCode.Location = new System.Drawing.Point(81, 85);
            this.txtCustCode.Name = "txtCustCode";
            this.txtCustCode.Size = new System.Drawing.Size(120, 21);
            this.txtCustCode.TabIndex = 22;
            this.txtCustCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustCode_KeyDown);
            this.txtCustCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustCode_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(250, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 15);
            this.label10.TabIndex = 23;
            this.label10.Text = "Card";
            // 
            // txtCard
            // 
            this.txtCard.Location = new System.Drawing.Point(325, 16);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(140, 21);
            this.txtCard.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(250, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 15);
            this.label11.TabIndex = 25;
            this.label11.Text = "Email";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(325, 39);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(160, 21);
            this.txtAddress.TabIndex = 26;
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(250, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 15);
            this.label12.TabIndex = 27;
            this.label12.Text = "City";
            // 
            // cmbCity
            // 
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Location = new System.Drawing.Point(325, 62);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(140, 21);
            this.cmbCity.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(250, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 15);
            this.label13.TabIndex = 29;
            this.label13.Text = "Credit Limit";
            // 
            // txtCrLimit
            // 
            this.txtCrLimit.Location = new System.Drawing.Point(325, 85);
            this.txtCrLimit.Name = "txtCrLimit";
            this.txtCrLimit.Size = new System.Drawing.Size(100, 21);
            this.txtCrLimit.TabIndex = 30;
            this.txtCrLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCrLimit_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.dateTimePicker2);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.dateTimePicker3);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.dateTimePicker4);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txtDMsg);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txtBInst);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txtRemark);
            this.groupBox2.Location = new System.Drawing.Point(500, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(495, 112);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.Text = "Booking / Delivery";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 15);
            this.label14.TabIndex = 32;
            this.label14.Text = "Booking Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(91, 16);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker2.TabIndex = 33;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 42);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 15);
            this.label15.TabIndex = 34;
            this.label15.Text = "Booking Time";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Location = new System.Drawing.Point(91, 39);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker1.TabIndex = 35;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 15);
            this.label16.TabIndex = 36;
            this.label16.Text = "Delivery Date";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Location = new System.Drawing.Point(91, 62);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker3.TabIndex = 37;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 15);
            this.label17.TabIndex = 38;
            this.label17.Text = "Delivery Time";
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.CustomFormat = "HH:mm";
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.Location = new System.Drawing.Point(91, 85);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker4.TabIndex = 39;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(210, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 15);
            this.label18.TabIndex = 40;
            this.label18.Text = "Delivery Msg.";
            // 
            // txtDMsg
            // 
            this.txtDMsg.Location = new System.Drawing.Point(290, 16);
            this.txtDMsg.Name = "txtDMsg";
            this.txtDMsg.Size = new System.Drawing.Size(195, 21);
            this.txtDMsg.TabIndex = 41;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(210, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 15);
            this.label19.TabIndex = 42;
            this.label19.Text = "Billing Instr.";
            // 
            // txtBInst
            // 
            this.txtBInst.Location = new System.Drawing.Point(290, 39);
            this.txtBInst.Name = "txtBInst";
            this.txtBInst.Size = new System.Drawing.Size(195, 21);
            this.txtBInst.TabIndex = 43;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(210, 65);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 15);
            this.label20.TabIndex = 44;
            this.label20.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(290, 62);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(195, 21);
            this.txtRemark.TabIndex = 45;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.txtSNo);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.txtCode);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.txtDescription);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.txtMRP);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.txtRate);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.numericUpDown3);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.txtDisc);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.txtQOH);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.txtSP);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.btnModify);
            this.groupBox3.Controls.Add(this.btnDelete);
            this.groupBox3.Location = new System.Drawing.Point(5, 172);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(990, 60);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.Text = "Item";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 14);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 15);
            this.label21.TabIndex = 47;
            this.label21.Text = "S.No.";
            // 
            // txtSNo
            // 
            this.txtSNo.Location = new System.Drawing.Point(6, 30);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(40, 21);
            this.txtSNo.TabIndex = 48;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(51, 14);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 15);
            this.label22.TabIndex = 49;
            this.label22.Text = "Item Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(51, 30);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(110, 21);
            this.txtCode.TabIndex = 50;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(166, 14);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 15);
            this.label24.TabIndex = 51;
            this.label24.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(166, 30);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(160, 21);
            this.txtDescription.TabIndex = 52;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(331, 14);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 15);
            this.label25.TabIndex = 53;
            this.label25.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(331, 30);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(70, 21);
            this.txtMRP.TabIndex = 54;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(406, 14);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 15);
            this.label26.TabIndex = 55;
            this.label26.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(406, 30);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(70, 21);
            this.txtRate.TabIndex = 56;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRate_KeyDown);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(481, 14);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 15);
            this.label27.TabIndex = 57;
            this.label27.Text = "Qty";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3.Location = new System.Drawing.Point(481, 30);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown3.TabIndex = 58;
            this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(551, 14);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 15);
            this.label28.TabIndex = 59;
            this.label28.Text = "Disc. %";
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(551, 30);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(50, 21);
            this.txtDisc.TabIndex = 60;
            this.txtDisc.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            this.txtDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisc_KeyDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(606, 14);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 15);
            this.label29.TabIndex = 61;
            this.label29.Text = "QOH";
            // 
            // txtQOH
            // 
            this.txtQOH.ReadOnly = true;
            this.txtQOH.Location = new System.Drawing.Point(606, 30);
            this.txtQOH.Name = "txtQOH";
            this.txtQOH.Size = new System.Drawing.Size(60, 21);
            this.txtQOH.TabIndex = 62;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(671, 14);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 15);
            this.label30.TabIndex = 63;
            this.label30.Text = "Sales Person";
            // 
            // txtSP
            // 
            this.txtSP.Location = new System.Drawing.Point(671, 30);
            this.txtSP.Name = "txtSP";
            this.txtSP.Size = new System.Drawing.Size(100, 21);
            this.txtSP.TabIndex = 64;
            // 
            // btnSave
            // 
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(776, 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 24);
            this.btnSave.TabIndex = 65;
            this.btnSave.Text = "Done";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnModify
            // 
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Location = new System.Drawing.Point(839, 28);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(60, 24);
            this.btnModify.TabIndex = 66;
            this.btnModify.Text = "Modify";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Location = new System.Drawing.Point(902, 28);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 24);
            this.btnDelete.TabIndex = 67;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27,
            this.Column28,
            this.Column29,
            this.Column30,
            this.Column31,
            this.Column32,
            this.Column33,
            this.Column34,
            this.Column35,
            this.Column36,
            this.Column37,
            this.Column38,
            this.Column39});
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Location = new System.Drawing.Point(5, 236);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(990, 222);
            this.dataGridView1.TabIndex = 68;
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "S_No";
            this.Column1.HeaderText = "S.No.";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Item_Code";
            this.Column2.HeaderText = "Item Code";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Item_Description";
            this.Column3.HeaderText = "Description";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Rate";
            this.Column4.HeaderText = "Rate";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Quantity";
            this.Column5.HeaderText = "Qty";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "SubTotal";
            this.Column6.HeaderText = "Sub Total";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "NetAmount";
            this.Column7.HeaderText = "Net Amount";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.Visible = false;
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.Visible = false;
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.Visible = false;
            this.Column10.HeaderText = "Column10";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.Visible = false;
            this.Column11.HeaderText = "Column11";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.Visible = false;
            this.Column12.HeaderText = "Column12";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.Visible = false;
            this.Column13.HeaderText = "Column13";
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.Visible = false;
            this.Column14.HeaderText = "Column14";
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "Discount_Percentage";
            this.Column15.HeaderText = "Disc. %";
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "VAT_Percentage";
            this.Column16.HeaderText = "Tax %";
            this.Column16.Name = "Column16";
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "Discount";
            this.Column17.HeaderText = "Discount";
            this.Column17.Name = "Column17";
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "VAT";
            this.Column18.HeaderText = "Tax";
            this.Column18.Name = "Column18";
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "Taxable_Amt";
            this.Column19.HeaderText = "Taxable Amt";
            this.Column19.Name = "Column19";
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "Tax_Code";
            this.Column20.HeaderText = "Tax Code";
            this.Column20.Name = "Column20";
            // 
            // Column21
            // 
            this.Column21.Visible = false;
            this.Column21.HeaderText = "Column21";
            this.Column21.Name = "Column21";
            // 
            // Column22
            // 
            this.Column22.Visible = false;
            this.Column22.HeaderText = "Column22";
            this.Column22.Name = "Column22";
            // 
            // Column23
            // 
            this.Column23.Visible = false;
            this.Column23.HeaderText = "Column23";
            this.Column23.Name = "Column23";
            // 
            // Column24
            // 
            this.Column24.Visible = false;
            this.Column24.HeaderText = "Column24";
            this.Column24.Name = "Column24";
            // 
            // Column25
            // 
            this.Column25.Visible = false;
            this.Column25.HeaderText = "Column25";
            this.Column25.Name = "Column25";
            // 
            // Column26
            // 
            this.Column26.Visible = false;
            this.Column26.HeaderText = "Column26";
            this.Column26.Name = "Column26";
            // 
            // Column27
            // 
            this.Column27.DataPropertyName = "Type";
            this.Column27.HeaderText = "Type";
            this.Column27.Name = "Column27";
            // 
            // Column28
            // 
            this.Column28.DataPropertyName = "FreeWith";
            this.Column28.HeaderText = "Free With";
            this.Column28.Name = "Column28";
            // 
            // Column29
            // 
            this.Column29.DataPropertyName = "NonTax_Amt";
            this.Column29.HeaderText = "Non Tax Amt";
            this.Column29.Name = "Column29";
            // 
            // Column30
            // 
            this.Column30.DataPropertyName = "Item_Rate";
            this.Column30.HeaderText = "Item Rate";
            this.Column30.Name = "Column30";
            // 
            // Column31
            // 
            this.Column31.DataPropertyName = "VT";
            this.Column31.HeaderText = "VT";
            this.Column31.Name = "Column31";
            // 
            // Column32
            // 
            this.Column32.DataPropertyName = "VT_Value";
            this.Column32.HeaderText = "VT Value";
            this.Column32.Name = "Column32";
            // 
            // Column33
            // 
            this.Column33.DataPropertyName = "ST";
            this.Column33.HeaderText = "ST";
            this.Column33.Name = "Column33";
            // 
            // Column34
            // 
            this.Column34.DataPropertyName = "ST_Value";
            this.Column34.HeaderText = "ST Value";
            this.Column34.Name = "Column34";
            // 
            // Column35
            // 
            this.Column35.DataPropertyName = "MRP";
            this.Column35.HeaderText = "MRP";
            this.Column35.Name = "Column35";
            // 
            // Column36
            // 
            this.Column36.Visible = false;
            this.Column36.HeaderText = "Item Type";
            this.Column36.Name = "Column36";
            // 
            // Column37
            // 
            this.Column37.DataPropertyName = "Sale_Person";
            this.Column37.HeaderText = "Sales Person";
            this.Column37.Name = "Column37";
            // 
            // Column38
            // 
            this.Column38.DataPropertyName = "SCommPer";
            this.Column38.HeaderText = "Comm. %";
            this.Column38.Name = "Column38";
            // 
            // Column39
            // 
            this.Column39.DataPropertyName = "SCommAmt";
            this.Column39.HeaderText = "Comm. Amt";
            this.Column39.Name = "Column39";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtSTotal);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.txtDiscount);
            this.groupBox4.Controls.Add(this.label38);
            this.groupBox4.Controls.Add(this.txtTaxAmt);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.txtVAT);
            this.groupBox4.Controls.Add(this.label43);
            this.groupBox4.Controls.Add(this.txtOtherTax);
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.txtNAmount);
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.txtSChrgAmt);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.txtSChrgPer);
            this.groupBox4.Controls.Add(this.PRODUCTPIC);
            this.groupBox4.Location = new System.Drawing.Point(5, 462);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(490, 150);
            this.groupBox4.TabIndex = 69;
            this.groupBox4.Text = "Totals";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 21);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 15);
            this.label31.TabIndex = 70;
            this.label31.Text = "Sub Total";
            // 
            // txtSTotal
            // 
            this.txtSTotal.Location = new System.Drawing.Point(86, 18);
            this.txtSTotal.Name = "txtSTotal";
            this.txtSTotal.Size = new System.Drawing.Size(90, 21);
            this.txtSTotal.TabIndex = 71;
            this.txtSTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSTotal_KeyDown);
            this.txtSTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTotal_KeyPress);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 46);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 15);
            this.label36.TabIndex = 72;
            this.label36.Text = "Discount";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(86, 43);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(90, 21);
            this.txtDiscount.TabIndex = 73;
            this.txtDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscount_KeyDown);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 71);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 15);
            this.label38.TabIndex = 74;
            this.label38.Text = "Taxable Amt";
            // 
            // txtTaxAmt
            // 
            this.txtTaxAmt.Location = new System.Drawing.Point(86, 68);
            this.txtTaxAmt.Name = "txtTaxAmt";
            this.txtTaxAmt.Size = new System.Drawing.Size(90, 21);
            this.txtTaxAmt.TabIndex = 75;
            this.txtTaxAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaxAmt_KeyPress);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 96);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 15);
            this.label39.TabIndex = 76;
            this.label39.Text = "Tax";
            // 
            // txtVAT
            // 
            this.txtVAT.Location = new System.Drawing.Point(86, 93);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Size = new System.Drawing.Size(90, 21);
            this.txtVAT.TabIndex = 77;
            this.txtVAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVAT_KeyPress);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(180, 21);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(75, 15);
            this.label43.TabIndex = 78;
            this.label43.Text = "Other Tax";
            // 
            // txtOtherTax
            // 
            this.txtOtherTax.Location = new System.Drawing.Point(255, 18);
            this.txtOtherTax.Name = "txtOtherTax";
            this.txtOtherTax.Size = new System.Drawing.Size(90, 21);
            this.txtOtherTax.TabIndex = 79;
            this.txtOtherTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherTax_KeyPress);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(180, 46);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(75, 15);
            this.label44.TabIndex = 80;
            this.label44.Text = "Net Amount";
            // 
            // txtNAmount
            // 
            this.txtNAmount.Location = new System.Drawing.Point(255, 43);
            this.txtNAmount.Name = "txtNAmount";
            this.txtNAmount.Size = new System.Drawing.Size(90, 21);
            this.txtNAmount.TabIndex = 81;
            this.txtNAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNAmount_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(180, 71);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(75, 15);
            this.label40.TabIndex = 82;
            this.label40.Text = "S.Chrg Amt";
            // 
            // txtSChrgAmt
            // 
            this.txtSChrgAmt.Location = new System.Drawing.Point(255, 68);
            this.txtSChrgAmt.Name = "txtSChrgAmt";
            this.txtSChrgAmt.Size = new System.Drawing.Size(90, 21);
            this.txtSChrgAmt.TabIndex = 83;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(180, 96);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(75, 15);
            this.label41.TabIndex = 84;
            this.label41.Text = "S.Chrg %";
            // 
            // txtSChrgPer
            // 
            this.txtSChrgPer.Location = new System.Drawing.Point(255, 93);
            this.txtSChrgPer.Name = "txtSChrgPer";
            this.txtSChrgPer.Size = new System.Drawing.Size(90, 21);
            this.txtSChrgPer.TabIndex = 85;
            // 
            // PRODUCTPIC
            // 
            this.PRODUCTPIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PRODUCTPIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PRODUCTPIC.Location = new System.Drawing.Point(360, 18);
            this.PRODUCTPIC.Name = "PRODUCTPIC";
            this.PRODUCTPIC.Size = new System.Drawing.Size(120, 120);
            this.PRODUCTPIC.TabIndex = 86;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label45);
            this.groupBox5.Controls.Add(this.txtAdvanceAmt);
            this.groupBox5.Controls.Add(this.label46);
            this.groupBox5.Controls.Add(this.txtDiscount1);
            this.groupBox5.Controls.Add(this.label47);
            this.groupBox5.Controls.Add(this.txtTotalAmount);
            this.groupBox5.Controls.Add(this.label48);
            this.groupBox5.Controls.Add(this.cmbSettMode);
            this.groupBox5.Controls.Add(this.chkMSMode);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.txtCash);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.txtCreditCard);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.txtCustCredit);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.txtCheque);
            this.groupBox5.Controls.Add(this.chkBTransfer);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.txtTAmount);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.cmbBankName);
            this.groupBox5.Location = new System.Drawing.Point(500, 462);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(495, 150);
            this.groupBox5.TabIndex = 87;
            this.groupBox5.Text = "Advance / Settlement";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 21);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(70, 15);
            this.label45.TabIndex = 88;
            this.label45.Text = "Advance";
            // 
            // txtAdvanceAmt
            // 
            this.txtAdvanceAmt.Location = new System.Drawing.Point(76, 18);
            this.txtAdvanceAmt.Name = "txtAdvanceAmt";
            this.txtAdvanceAmt.Size = new System.Drawing.Size(80, 21);
            this.txtAdvanceAmt.TabIndex = 89;
            this.txtAdvanceAmt.TextChanged += new System.EventHandler(this.txtAdvanceAmt_TextChanged);
            this.txtAdvanceAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdvanceAmt_KeyPress);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 46);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 15);
            this.label46.TabIndex = 90;
            this.label46.Text = "Disc. %";
            // 
            // txtDiscount1
            // 
            this.txtDiscount1.Location = new System.Drawing.Point(76, 43);
            this.txtDiscount1.Name = "txtDiscount1";
            this.txtDiscount1.Size = new System.Drawing.Size(80, 21);
            this.txtDiscount1.TabIndex = 91;
            this.txtDiscount1.TextChanged += new System.EventHandler(this.txtDiscount1_TextChanged);
            this.txtDiscount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount1_KeyPress);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 71);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(70, 15);
            this.label47.TabIndex = 92;
            this.label47.Text = "Total Amt";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(76, 68);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(80, 21);
            this.txtTotalAmount.TabIndex = 93;
            this.txtTotalAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalAmount_KeyPress);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 96);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(70, 15);
            this.label48.TabIndex = 94;
            this.label48.Text = "Sett. Mode";
            // 
            // cmbSettMode
            // 
            this.cmbSettMode.FormattingEnabled = true;
            this.cmbSettMode.Items.AddRange(new object[] {
            "Cash",
            "Credit Card",
            "Cheque",
            "Customer Credit"});
            this.cmbSettMode.Location = new System.Drawing.Point(76, 93);
            this.cmbSettMode.Name = "cmbSettMode";
            this.cmbSettMode.Size = new System.Drawing.Size(80, 21);
            this.cmbSettMode.TabIndex = 95;
            this.cmbSettMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSettMode_KeyPress);
            // 
            // chkMSMode
            // 
            this.chkMSMode.UseVisualStyleBackColor = true;
            this.chkMSMode.Location = new System.Drawing.Point(6, 120);
            this.chkMSMode.Name = "chkMSMode";
            this.chkMSMode.Size = new System.Drawing.Size(150, 21);
            this.chkMSMode.TabIndex = 96;
            this.chkMSMode.Text = "Multiple Settlement";
            this.chkMSMode.CheckedChanged += new System.EventHandler(this.chkMSMode_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(165, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 15);
            this.label32.TabIndex = 97;
            this.label32.Text = "Cash";
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(235, 18);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(80, 21);
            this.txtCash.TabIndex = 98;
            this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(165, 46);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 15);
            this.label33.TabIndex = 99;
            this.label33.Text = "Credit Card";
            // 
            // txtCreditCard
            // 
            this.txtCreditCard.Location = new System.Drawing.Point(235, 43);
            this.txtCreditCard.Name = "txtCreditCard";
            this.txtCreditCard.Size = new System.Drawing.Size(80, 21);
            this.txtCreditCard.TabIndex = 100;
            this.txtCreditCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCreditCard_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(165, 71);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(70, 15);
            this.label34.TabIndex = 101;
            this.label34.Text = "Cust. Credit";
            // 
            // txtCustCredit
            // 
            this.txtCustCredit.Location = new System.Drawing.Point(235, 68);
            this.txtCustCredit.Name = "txtCustCredit";
            this.txtCustCredit.Size = new System.Drawing.Size(80, 21);
            this.txtCustCredit.TabIndex = 102;
            this.txtCustCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustCredit_KeyPress);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(165, 96);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 15);
            this.label35.TabIndex = 103;
            this.label35.Text = "Cheque";
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(235, 93);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(80, 21);
            this.txtCheque.TabIndex = 104;
            this.txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheque_KeyPress);
            // 
            // chkBTransfer
            // 
            this.chkBTransfer.UseVisualStyleBackColor = true;
            this.chkBTransfer.Location = new System.Drawing.Point(330, 18);
            this.chkBTransfer.Name = "chkBTransfer";
            this.chkBTransfer.Size = new System.Drawing.Size(150, 21);
            this.chkBTransfer.TabIndex = 105;
            this.chkBTransfer.Text = "Bank Transfer";
            this.chkBTransfer.CheckedChanged += new System.EventHandler(this.chkBTransfer_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(330, 46);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(55, 15);
            this.label23.TabIndex = 106;
            this.label23.Text = "Amount";
            // 
            // txtTAmount
            // 
            this.txtTAmount.Location = new System.Drawing.Point(385, 43);
            this.txtTAmount.Name = "txtTAmount";
            this.txtTAmount.Size = new System.Drawing.Size(100, 21);
            this.txtTAmount.TabIndex = 107;
            this.txtTAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAmount_KeyPress);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(330, 71);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(55, 15);
            this.label37.TabIndex = 108;
            this.label37.Text = "Bank";
            // 
            // cmbBankName
            // 
            this.cmbBankName.FormattingEnabled = true;
            this.cmbBankName.Location = new System.Drawing.Point(385, 68);
            this.cmbBankName.Name = "cmbBankName";
            this.cmbBankName.Size = new System.Drawing.Size(100, 21);
            this.cmbBankName.TabIndex = 109;
            // 
            // btnSaveOrder
            // 
            this.btnSaveOrder.UseVisualStyleBackColor = true;
            this.btnSaveOrder.Location = new System.Drawing.Point(880, 617);
            this.btnSaveOrder.Name = "btnSaveOrder";
            this.btnSaveOrder.Size = new System.Drawing.Size(115, 28);
            this.btnSaveOrder.TabIndex = 110;
            this.btnSaveOrder.Text = "Save Order";
            this.btnSaveOrder.Click += new System.EventHandler(this.btnSaveOrder_Click);
            // 
            // tooltip
            // 
            // 
            // Order_Booking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.btnSaveOrder);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dateOrder);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbOBooking);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtOrderNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbOType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbOOperation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "Order_Booking";
            this.Text = "Order Booking";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Order_Booking_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Order_Booking_KeyDown);
            this.Load += new System.EventHandler(this.Order_Booking_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOOperation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbOType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOBooking;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.DateTimePicker dateOrder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCustPhoneNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCrLimit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtDMsg;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtBInst;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtSP;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column35;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column37;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column38;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column39;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSTotal;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtTaxAmt;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtVAT;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtOtherTax;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtNAmount;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtSChrgAmt;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtSChrgPer;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtAdvanceAmt;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtDiscount1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cmbSettMode;
        private System.Windows.Forms.CheckBox chkMSMode;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtCash;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtCreditCard;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtCustCredit;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.CheckBox chkBTransfer;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtTAmount;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbBankName;
        private System.Windows.Forms.Button btnSaveOrder;
    }
}
