using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// The entry list that SupplierInvoicePaymentEntry opens with F1 (or its help picture) in
    /// Modify. It lists the numbers of the supplier invoice/payment entries of the owner's POS,
    /// session and firm, the rows PassEntryNo loads, and hands the chosen one to the owner's
    /// PassEntryNo. Select, Enter or a double-click takes the current row; Close or Escape closes
    /// the list without a pick.
    /// </summary>
    public partial class FormList : Form
    {
        private DataLAccess dlac = new DataLAccess();
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataTable dt;
        private SupplierInvoicePaymentEntry ownerForm;
        private string str;
        private ComboBox cmbPOS;
        private string firm;
        private string session;

        public FormList()
        {
            InitializeComponent();
        }

        public FormList(SupplierInvoicePaymentEntry ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        /// <summary>
        /// Call before Show: Load lists the entries of the list named by str for the POS shown in
        /// cmbPOS at that time.
        /// </summary>
        public void TXTPFMDATA(string str, ComboBox cmbPOS, string firm, string session)
        {
            this.str = str;
            this.cmbPOS = cmbPOS;
            this.firm = firm;
            this.session = session;
        }

        private void FormList_Load(object sender, EventArgs e)
        {
            try
            {
                if (str == "SIPE")
                {
                    // The entries SupplierInvoicePaymentEntry saves carry Type 'ASIP', cancelled
                    // ones too, since Modify saves them again.
                    string sqlstring = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='ASIP' and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by AR_ReceiptNo";
                    da = new SqlDataAdapter(sqlstring, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgvList.DataSource = dt;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Hands the current row's entry number to the owner, which loads that entry's lines, and
        /// closes the list. With no row nothing happens.
        /// </summary>
        private void PassSelected()
        {
            if (dgvList.CurrentRow != null)
            {
                ownerForm.PassEntryNo(dgvList.CurrentRow.Cells[0].Value.ToString());
                this.Close();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            PassSelected();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                PassSelected();
            }
        }

        /// <summary>
        /// Enter takes the current row instead of moving to the next one.
        /// </summary>
        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                PassSelected();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.dgvList = new DataGridView();
            this.EntryNo = new DataGridViewTextBoxColumn();
            this.btnSelect = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[] {
            this.EntryNo});
            this.dgvList.Location = new System.Drawing.Point(7, 7);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(250, 200);
            this.dgvList.TabIndex = 0;
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.KeyDown += new KeyEventHandler(this.dgvList_KeyDown);
            // 
            // EntryNo
            // 
            this.EntryNo.DataPropertyName = "AR_ReceiptNo";
            this.EntryNo.HeaderText = "Entry No.";
            this.EntryNo.Name = "EntryNo";
            this.EntryNo.ReadOnly = true;
            this.EntryNo.Width = 200;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(127, 213);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(60, 25);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(193, 213);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormList
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(264, 245);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormList";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Entry List";
            this.Load += new EventHandler(this.FormList_Load);
            this.KeyDown += new KeyEventHandler(this.FormList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dgvList;
        private DataGridViewTextBoxColumn EntryNo;
        private Button btnSelect;
        private Button btnClose;
    }
}
