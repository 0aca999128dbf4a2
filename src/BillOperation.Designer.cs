namespace POS
{
    partial class BillOperation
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new POS.Class.DatePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBillNo = new POS.Class.ComboList();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCCode = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtVoucher = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtGrossPay = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBalAmt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSAmt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTSBAmt = new System.Windows.Forms.TextBox();
            this.chkMSMode = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCBank = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTAmt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbTBName = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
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
            this.btnClose1 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbUBPOS = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbUBBillNo = new POS.Class.ComboList();
            this.label19 = new System.Windows.Forms.Label();
            this.txtUBCustId = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtUBCustName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbUBComments = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtUBNAmt = new System.Windows.Forms.TextBox();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUBOk = new System.Windows.Forms.Button();
            this.btnUBClose = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbBPOS = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbBBillNo = new POS.Class.ComboList();
            this.label25 = new System.Windows.Forms.Label();
            this.txtBCId = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtBCustName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtNAmt = new System.Windows.Forms.TextBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btrnBOk = new System.Windows.Forms.Button();
            this.btnBClose = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbUPOS = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbUBillNo = new POS.Class.ComboList();
            this.label31 = new System.Windows.Forms.Label();
            this.txtCCode = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtUCName = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbComment = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtNTotal = new System.Windows.Forms.TextBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.gridColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripNew});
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
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(10, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(980, 600);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cmbPOS);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cmbBillNo);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cmbCCode);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtCName);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtVoucher);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtGrossPay);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtBalAmt);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.txtSAmt);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.cmbSMode);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.txtTSBAmt);
            this.tabPage1.Controls.Add(this.chkMSMode);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtChequeNo);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.cmbCBank);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txtTAmt);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.cmbTBName);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtRemark);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.btnClose1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(972, 574);
            this.tabPage1.Text = "Bill Operation";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.cmbUBPOS);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.cmbUBBillNo);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.txtUBCustId);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.txtUBCustName);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.cmbUBComments);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.txtUBNAmt);
            this.tabPage2.Controls.Add(this.dataGridView4);
            this.tabPage2.Controls.Add(this.btnUBOk);
            this.tabPage2.Controls.Add(this.btnUBClose);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(972, 574);
            this.tabPage2.Text = "Undo Bill Cancellation";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.cmbBPOS);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.cmbBBillNo);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.txtBCId);
            this.tabPage3.Controls.Add(this.pictureBox2);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.txtBCustName);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.txtComment);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.txtNAmt);
            this.tabPage3.Controls.Add(this.dataGridView3);
            this.tabPage3.Controls.Add(this.btrnBOk);
            this.tabPage3.Controls.Add(this.btnBClose);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(972, 574);
            this.tabPage3.Text = "Bill Cancellation";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.cmbUPOS);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.cmbUBillNo);
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.txtCCode);
            this.tabPage5.Controls.Add(this.pictureBox3);
            this.tabPage5.Controls.Add(this.label32);
            this.tabPage5.Controls.Add(this.txtUCName);
            this.tabPage5.Controls.Add(this.label33);
            this.tabPage5.Controls.Add(this.cmbComment);
            this.tabPage5.Controls.Add(this.label34);
            this.tabPage5.Controls.Add(this.txtNTotal);
            this.tabPage5.Controls.Add(this.dataGridView2);
            this.tabPage5.Controls.Add(this.btnOk);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(972, 574);
            this.tabPage5.Text = "Unsettle Bill";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "POS";
            this.label1.AutoSize = true;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(125, 12);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(170, 23);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.SelectedIndexChanged += new System.EventHandler(this.cmbPOS_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(330, 15);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Date";
            this.label2.AutoSize = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(445, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(170, 23);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(650, 15);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Bill No.";
            this.label3.AutoSize = true;
            // 
            // cmbBillNo
            // 
            this.cmbBillNo.Location = new System.Drawing.Point(765, 12);
            this.cmbBillNo.Name = "cmbBillNo";
            this.cmbBillNo.Size = new System.Drawing.Size(170, 23);
            this.cmbBillNo.TabIndex = 5;
            this.cmbBillNo.TextChanged += new System.EventHandler(this.cmbBillNo_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 47);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Customer Code";
            this.label4.AutoSize = true;
            // 
            // cmbCCode
            // 
            this.cmbCCode.Location = new System.Drawing.Point(125, 44);
            this.cmbCCode.Name = "cmbCCode";
            this.cmbCCode.Size = new System.Drawing.Size(170, 23);
            this.cmbCCode.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(299, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(330, 47);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "Customer Name";
            this.label5.AutoSize = true;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(445, 44);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(170, 23);
            this.txtCName.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(650, 47);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "Voucher No.";
            this.label6.AutoSize = true;
            // 
            // txtVoucher
            // 
            this.txtVoucher.Location = new System.Drawing.Point(765, 44);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(170, 23);
            this.txtVoucher.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 79);
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "Gross Pay";
            this.label7.AutoSize = true;
            // 
            // txtGrossPay
            // 
            this.txtGrossPay.Location = new System.Drawing.Point(125, 76);
            this.txtGrossPay.Name = "txtGrossPay";
            this.txtGrossPay.Size = new System.Drawing.Size(170, 23);
            this.txtGrossPay.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(330, 79);
            this.label8.Name = "label8";
            this.label8.TabIndex = 15;
            this.label8.Text = "Balance Amount";
            this.label8.AutoSize = true;
            // 
            // txtBalAmt
            // 
            this.txtBalAmt.Location = new System.Drawing.Point(445, 76);
            this.txtBalAmt.Name = "txtBalAmt";
            this.txtBalAmt.Size = new System.Drawing.Size(170, 23);
            this.txtBalAmt.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(650, 79);
            this.label9.Name = "label9";
            this.label9.TabIndex = 17;
            this.label9.Text = "Settled Amount";
            this.label9.AutoSize = true;
            // 
            // txtSAmt
            // 
            this.txtSAmt.Location = new System.Drawing.Point(765, 76);
            this.txtSAmt.Name = "txtSAmt";
            this.txtSAmt.Size = new System.Drawing.Size(170, 23);
            this.txtSAmt.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 111);
            this.label10.Name = "label10";
            this.label10.TabIndex = 19;
            this.label10.Text = "Settlement Mode";
            this.label10.AutoSize = true;
            // 
            // cmbSMode
            // 
            this.cmbSMode.Location = new System.Drawing.Point(125, 108);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(170, 23);
            this.cmbSMode.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(330, 111);
            this.label11.Name = "label11";
            this.label11.TabIndex = 21;
            this.label11.Text = "Bill Amount";
            this.label11.AutoSize = true;
            // 
            // txtTSBAmt
            // 
            this.txtTSBAmt.Location = new System.Drawing.Point(445, 108);
            this.txtTSBAmt.Name = "txtTSBAmt";
            this.txtTSBAmt.Size = new System.Drawing.Size(170, 23);
            this.txtTSBAmt.TabIndex = 22;
            // 
            // chkMSMode
            // 
            this.chkMSMode.Location = new System.Drawing.Point(765, 108);
            this.chkMSMode.Name = "chkMSMode";
            this.chkMSMode.Size = new System.Drawing.Size(200, 23);
            this.chkMSMode.TabIndex = 23;
            this.chkMSMode.Text = "Multiple Settlement Mode";
            this.chkMSMode.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 143);
            this.label12.Name = "label12";
            this.label12.TabIndex = 24;
            this.label12.Text = "Cheque No.";
            this.label12.AutoSize = true;
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(125, 140);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(170, 23);
            this.txtChequeNo.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(330, 143);
            this.label13.Name = "label13";
            this.label13.TabIndex = 26;
            this.label13.Text = "Cheque Bank";
            this.label13.AutoSize = true;
            // 
            // cmbCBank
            // 
            this.cmbCBank.Location = new System.Drawing.Point(445, 140);
            this.cmbCBank.Name = "cmbCBank";
            this.cmbCBank.Size = new System.Drawing.Size(170, 23);
            this.cmbCBank.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(650, 143);
            this.label14.Name = "label14";
            this.label14.TabIndex = 28;
            this.label14.Text = "Tendered Amount";
            this.label14.AutoSize = true;
            // 
            // txtTAmt
            // 
            this.txtTAmt.Location = new System.Drawing.Point(765, 140);
            this.txtTAmt.Name = "txtTAmt";
            this.txtTAmt.Size = new System.Drawing.Size(170, 23);
            this.txtTAmt.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 175);
            this.label15.Name = "label15";
            this.label15.TabIndex = 30;
            this.label15.Text = "Transfer Bank";
            this.label15.AutoSize = true;
            // 
            // cmbTBName
            // 
            this.cmbTBName.Location = new System.Drawing.Point(125, 172);
            this.cmbTBName.Name = "cmbTBName";
            this.cmbTBName.Size = new System.Drawing.Size(170, 23);
            this.cmbTBName.TabIndex = 31;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(330, 175);
            this.label16.Name = "label16";
            this.label16.TabIndex = 32;
            this.label16.Text = "Remark";
            this.label16.AutoSize = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(445, 172);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(490, 23);
            this.txtRemark.TabIndex = 33;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dataGridView1.Location = new System.Drawing.Point(10, 210);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(950, 310);
            this.dataGridView1.TabIndex = 34;
            this.dataGridView1.AllowUserToAddRows = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Item Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Quantity";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "MRP";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Rate";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Discount";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Tax";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Net Amount";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Status";
            this.Column9.Name = "Column9";
            // 
            // btnClose1
            // 
            this.btnClose1.Location = new System.Drawing.Point(865, 530);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(95, 32);
            this.btnClose1.TabIndex = 35;
            this.btnClose1.Text = "Close";
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 15);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "POS";
            this.label17.AutoSize = true;
            // 
            // cmbUBPOS
            // 
            this.cmbUBPOS.Location = new System.Drawing.Point(125, 12);
            this.cmbUBPOS.Name = "cmbUBPOS";
            this.cmbUBPOS.Size = new System.Drawing.Size(170, 23);
            this.cmbUBPOS.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(330, 15);
            this.label18.Name = "label18";
            this.label18.TabIndex = 2;
            this.label18.Text = "Bill No.";
            this.label18.AutoSize = true;
            // 
            // cmbUBBillNo
            // 
            this.cmbUBBillNo.Location = new System.Drawing.Point(445, 12);
            this.cmbUBBillNo.Name = "cmbUBBillNo";
            this.cmbUBBillNo.Size = new System.Drawing.Size(170, 23);
            this.cmbUBBillNo.TabIndex = 3;
            this.cmbUBBillNo.MouseHover += new System.EventHandler(this.cmbUBBillNo_MouseHover);
            this.cmbUBBillNo.TextChanged += new System.EventHandler(this.cmbUBBillNo_TextChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 47);
            this.label19.Name = "label19";
            this.label19.TabIndex = 4;
            this.label19.Text = "Customer Code";
            this.label19.AutoSize = true;
            // 
            // txtUBCustId
            // 
            this.txtUBCustId.Location = new System.Drawing.Point(125, 44);
            this.txtUBCustId.Name = "txtUBCustId";
            this.txtUBCustId.Size = new System.Drawing.Size(170, 23);
            this.txtUBCustId.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(330, 47);
            this.label20.Name = "label20";
            this.label20.TabIndex = 6;
            this.label20.Text = "Customer Name";
            this.label20.AutoSize = true;
            // 
            // txtUBCustName
            // 
            this.txtUBCustName.Location = new System.Drawing.Point(445, 44);
            this.txtUBCustName.Name = "txtUBCustName";
            this.txtUBCustName.Size = new System.Drawing.Size(170, 23);
            this.txtUBCustName.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 79);
            this.label21.Name = "label21";
            this.label21.TabIndex = 8;
            this.label21.Text = "Comments";
            this.label21.AutoSize = true;
            // 
            // cmbUBComments
            // 
            this.cmbUBComments.Location = new System.Drawing.Point(125, 76);
            this.cmbUBComments.Name = "cmbUBComments";
            this.cmbUBComments.Size = new System.Drawing.Size(490, 23);
            this.cmbUBComments.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 111);
            this.label22.Name = "label22";
            this.label22.TabIndex = 10;
            this.label22.Text = "Net Amount";
            this.label22.AutoSize = true;
            // 
            // txtUBNAmt
            // 
            this.txtUBNAmt.Location = new System.Drawing.Point(125, 108);
            this.txtUBNAmt.Name = "txtUBNAmt";
            this.txtUBNAmt.Size = new System.Drawing.Size(170, 23);
            this.txtUBNAmt.TabIndex = 11;
            // 
            // dataGridView4
            // 
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.dataGridView4.Location = new System.Drawing.Point(10, 145);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(950, 375);
            this.dataGridView4.TabIndex = 12;
            this.dataGridView4.AllowUserToAddRows = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Item Code";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Description";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Quantity";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "MRP";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Rate";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Discount";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Tax";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Net Amount";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Status";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // btnUBOk
            // 
            this.btnUBOk.Location = new System.Drawing.Point(760, 530);
            this.btnUBOk.Name = "btnUBOk";
            this.btnUBOk.Size = new System.Drawing.Size(95, 32);
            this.btnUBOk.TabIndex = 13;
            this.btnUBOk.Text = "OK";
            this.btnUBOk.UseVisualStyleBackColor = true;
            this.btnUBOk.Click += new System.EventHandler(this.btnUBOk_Click);
            // 
            // btnUBClose
            // 
            this.btnUBClose.Location = new System.Drawing.Point(865, 530);
            this.btnUBClose.Name = "btnUBClose";
            this.btnUBClose.Size = new System.Drawing.Size(95, 32);
            this.btnUBClose.TabIndex = 14;
            this.btnUBClose.Text = "Close";
            this.btnUBClose.UseVisualStyleBackColor = true;
            this.btnUBClose.Click += new System.EventHandler(this.btnUBClose_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 15);
            this.label23.Name = "label23";
            this.label23.TabIndex = 0;
            this.label23.Text = "POS";
            this.label23.AutoSize = true;
            // 
            // cmbBPOS
            // 
            this.cmbBPOS.Location = new System.Drawing.Point(125, 12);
            this.cmbBPOS.Name = "cmbBPOS";
            this.cmbBPOS.Size = new System.Drawing.Size(170, 23);
            this.cmbBPOS.TabIndex = 1;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(330, 15);
            this.label24.Name = "label24";
            this.label24.TabIndex = 2;
            this.label24.Text = "Bill No.";
            this.label24.AutoSize = true;
            // 
            // cmbBBillNo
            // 
            this.cmbBBillNo.Location = new System.Drawing.Point(445, 12);
            this.cmbBBillNo.Name = "cmbBBillNo";
            this.cmbBBillNo.Size = new System.Drawing.Size(170, 23);
            this.cmbBBillNo.TabIndex = 3;
            this.cmbBBillNo.MouseHover += new System.EventHandler(this.cmbBBillNo_MouseHover);
            this.cmbBBillNo.TextChanged += new System.EventHandler(this.cmbBBillNo_TextChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 47);
            this.label25.Name = "label25";
            this.label25.TabIndex = 4;
            this.label25.Text = "Customer Code";
            this.label25.AutoSize = true;
            // 
            // txtBCId
            // 
            this.txtBCId.Location = new System.Drawing.Point(125, 44);
            this.txtBCId.Name = "txtBCId";
            this.txtBCId.Size = new System.Drawing.Size(170, 23);
            this.txtBCId.TabIndex = 5;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(299, 44);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(330, 47);
            this.label26.Name = "label26";
            this.label26.TabIndex = 7;
            this.label26.Text = "Customer Name";
            this.label26.AutoSize = true;
            // 
            // txtBCustName
            // 
            this.txtBCustName.Location = new System.Drawing.Point(445, 44);
            this.txtBCustName.Name = "txtBCustName";
            this.txtBCustName.Size = new System.Drawing.Size(170, 23);
            this.txtBCustName.TabIndex = 8;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 79);
            this.label27.Name = "label27";
            this.label27.TabIndex = 9;
            this.label27.Text = "Comment";
            this.label27.AutoSize = true;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(125, 76);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(490, 23);
            this.txtComment.TabIndex = 10;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 111);
            this.label28.Name = "label28";
            this.label28.TabIndex = 11;
            this.label28.Text = "Net Amount";
            this.label28.AutoSize = true;
            // 
            // txtNAmt
            // 
            this.txtNAmt.Location = new System.Drawing.Point(125, 108);
            this.txtNAmt.Name = "txtNAmt";
            this.txtNAmt.Size = new System.Drawing.Size(170, 23);
            this.txtNAmt.TabIndex = 12;
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewColumn1,
            this.dataGridViewColumn2,
            this.dataGridViewColumn3,
            this.dataGridViewColumn4,
            this.dataGridViewColumn5,
            this.dataGridViewColumn6,
            this.dataGridViewColumn7,
            this.dataGridViewColumn8,
            this.dataGridViewColumn9});
            this.dataGridView3.Location = new System.Drawing.Point(10, 145);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(950, 375);
            this.dataGridView3.TabIndex = 13;
            this.dataGridView3.AllowUserToAddRows = false;
            // 
            // dataGridViewColumn1
            // 
            this.dataGridViewColumn1.HeaderText = "Item Code";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // dataGridViewColumn2
            // 
            this.dataGridViewColumn2.HeaderText = "Description";
            this.dataGridViewColumn2.Name = "dataGridViewColumn2";
            // 
            // dataGridViewColumn3
            // 
            this.dataGridViewColumn3.HeaderText = "Quantity";
            this.dataGridViewColumn3.Name = "dataGridViewColumn3";
            // 
            // dataGridViewColumn4
            // 
            this.dataGridViewColumn4.HeaderText = "MRP";
            this.dataGridViewColumn4.Name = "dataGridViewColumn4";
            // 
            // dataGridViewColumn5
            // 
            this.dataGridViewColumn5.HeaderText = "Rate";
            this.dataGridViewColumn5.Name = "dataGridViewColumn5";
            // 
            // dataGridViewColumn6
            // 
            this.dataGridViewColumn6.HeaderText = "Discount";
            this.dataGridViewColumn6.Name = "dataGridViewColumn6";
            // 
            // dataGridViewColumn7
            // 
            this.dataGridViewColumn7.HeaderText = "Tax";
            this.dataGridViewColumn7.Name = "dataGridViewColumn7";
            // 
            // dataGridViewColumn8
            // 
            this.dataGridViewColumn8.HeaderText = "Net Amount";
            this.dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // dataGridViewColumn9
            // 
            this.dataGridViewColumn9.HeaderText = "Status";
            this.dataGridViewColumn9.Name = "dataGridViewColumn9";
            // 
            // btrnBOk
            // 
            this.btrnBOk.Location = new System.Drawing.Point(760, 530);
            this.btrnBOk.Name = "btrnBOk";
            this.btrnBOk.Size = new System.Drawing.Size(95, 32);
            this.btrnBOk.TabIndex = 14;
            this.btrnBOk.Text = "OK";
            this.btrnBOk.UseVisualStyleBackColor = true;
            this.btrnBOk.Click += new System.EventHandler(this.btrnBOk_Click);
            // 
            // btnBClose
            // 
            this.btnBClose.Location = new System.Drawing.Point(865, 530);
            this.btnBClose.Name = "btnBClose";
            this.btnBClose.Size = new System.Drawing.Size(95, 32);
            this.btnBClose.TabIndex = 15;
            this.btnBClose.Text = "Close";
            this.btnBClose.UseVisualStyleBackColor = true;
            this.btnBClose.Click += new System.EventHandler(this.btnBClose_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 15);
            this.label29.Name = "label29";
            this.label29.TabIndex = 0;
            this.label29.Text = "POS";
            this.label29.AutoSize = true;
            // 
            // cmbUPOS
            // 
            this.cmbUPOS.Location = new System.Drawing.Point(125, 12);
            this.cmbUPOS.Name = "cmbUPOS";
            this.cmbUPOS.Size = new System.Drawing.Size(170, 23);
            this.cmbUPOS.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(330, 15);
            this.label30.Name = "label30";
            this.label30.TabIndex = 2;
            this.label30.Text = "Bill No.";
            this.label30.AutoSize = true;
            // 
            // cmbUBillNo
            // 
            this.cmbUBillNo.Location = new System.Drawing.Point(445, 12);
            this.cmbUBillNo.Name = "cmbUBillNo";
            this.cmbUBillNo.Size = new System.Drawing.Size(170, 23);
            this.cmbUBillNo.TabIndex = 3;
            this.cmbUBillNo.MouseHover += new System.EventHandler(this.cmbUBillNo_MouseHover);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 47);
            this.label31.Name = "label31";
            this.label31.TabIndex = 4;
            this.label31.Text = "Customer Code";
            this.label31.AutoSize = true;
            // 
            // txtCCode
            // 
            this.txtCCode.Location = new System.Drawing.Point(125, 44);
            this.txtCCode.Name = "txtCCode";
            this.txtCCode.Size = new System.Drawing.Size(170, 23);
            this.txtCCode.TabIndex = 5;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(299, 44);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 23);
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(330, 47);
            this.label32.Name = "label32";
            this.label32.TabIndex = 7;
            this.label32.Text = "Customer Name";
            this.label32.AutoSize = true;
            // 
            // txtUCName
            // 
            this.txtUCName.Location = new System.Drawing.Point(445, 44);
            this.txtUCName.Name = "txtUCName";
            this.txtUCName.Size = new System.Drawing.Size(170, 23);
            this.txtUCName.TabIndex = 8;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 79);
            this.label33.Name = "label33";
            this.label33.TabIndex = 9;
            this.label33.Text = "Comment";
            this.label33.AutoSize = true;
            // 
            // cmbComment
            // 
            this.cmbComment.Location = new System.Drawing.Point(125, 76);
            this.cmbComment.Name = "cmbComment";
            this.cmbComment.Size = new System.Drawing.Size(490, 23);
            this.cmbComment.TabIndex = 10;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 111);
            this.label34.Name = "label34";
            this.label34.TabIndex = 11;
            this.label34.Text = "Net Total";
            this.label34.AutoSize = true;
            // 
            // txtNTotal
            // 
            this.txtNTotal.Location = new System.Drawing.Point(125, 108);
            this.txtNTotal.Name = "txtNTotal";
            this.txtNTotal.Size = new System.Drawing.Size(170, 23);
            this.txtNTotal.TabIndex = 12;
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.dataGridView2.Location = new System.Drawing.Point(10, 145);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(950, 375);
            this.dataGridView2.TabIndex = 13;
            this.dataGridView2.AllowUserToAddRows = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.HeaderText = "Item Code";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.HeaderText = "Description";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.HeaderText = "Quantity";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.HeaderText = "MRP";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.HeaderText = "Rate";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.HeaderText = "Discount";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.HeaderText = "Tax";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.HeaderText = "Net Amount";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.HeaderText = "Status";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(865, 530);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 32);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BillOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Text = "Bill Operation";
            this.Name = "BillOperation";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Bill_Operation_KeyDown);
            this.Load += new System.EventHandler(this.Bill_Operation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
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

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbBillNo;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cmbCCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtVoucher;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtGrossPay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBalAmt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbSMode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTSBAmt;
        private System.Windows.Forms.CheckBox chkMSMode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbCBank;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTAmt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbTBName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtRemark;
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
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbUBPOS;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbUBBillNo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtUBCustId;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtUBCustName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbUBComments;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtUBNAmt;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.Button btnUBOk;
        private System.Windows.Forms.Button btnUBClose;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbBPOS;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbBBillNo;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox txtBCId;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtBCustName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtNAmt;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumn9;
        private System.Windows.Forms.Button btrnBOk;
        private System.Windows.Forms.Button btnBClose;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbUPOS;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbUBillNo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtCCode;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtUCName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cmbComment;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtNTotal;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumn9;
        private System.Windows.Forms.Button btnOk;
    }
}
