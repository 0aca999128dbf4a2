using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// The MRP picker that ReturnForm and Physical_Stock open when an item has more than one rate
    /// row. It lists the item's MRPs, with the stock of each, from the rate rows the owner counted
    /// (item, location and firm handed to DATA) and hands the chosen MRP to the owner's MRP box:
    /// Physical_Stock takes it through PassMRP, ReturnForm reads the box when Enter is pressed
    /// there. Select, Enter or a double-click picks; Escape closes with none. As RATELIST does,
    /// Load disables the owner, and closing enables it again.
    /// </summary>
    public class MRPLIST : Form
    {
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private DataGridView dgvMRP;
        private Button btnSelect;
        private Physical_Stock ownerForm;
        private ReturnForm ownerForm1;
        private string icode;
        private string defloc;
        private string firm;
        private string text;

        public MRPLIST(Physical_Stock ownerForm)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            this.InitializeComponent();
        }

        public MRPLIST(ReturnForm ownerForm1)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            this.InitializeComponent();
        }

        /// <summary>
        /// Call this before Show, because Load reads these values. The rate rows are those the
        /// owner counted, by item, location and firm; pcode is the owner's location box too.
        /// </summary>
        public void DATA(TextBox code, string pcode, string loc, string fm, string ratetext)
        {
            this.icode = code.Text.Trim();
            this.defloc = loc;
            this.firm = fm;
            this.text = ratetext;
        }

        private void InitializeComponent()
        {
            this.dgvMRP = new DataGridView();
            this.btnSelect = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMRP)).BeginInit();
            base.SuspendLayout();
            this.dgvMRP.AllowUserToAddRows = false;
            this.dgvMRP.AllowUserToDeleteRows = false;
            this.dgvMRP.BackgroundColor = Color.White;
            this.dgvMRP.Location = new Point(4, 4);
            this.dgvMRP.MultiSelect = false;
            this.dgvMRP.Name = "dgvMRP";
            this.dgvMRP.ReadOnly = true;
            this.dgvMRP.RowHeadersVisible = false;
            this.dgvMRP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMRP.Size = new Size(232, 150);
            this.dgvMRP.TabIndex = 0;
            this.dgvMRP.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMRP_CellDoubleClick);
            this.dgvMRP.KeyDown += new KeyEventHandler(this.dgvMRP_KeyDown);
            this.btnSelect.Location = new Point(161, 158);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 25);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            base.ClientSize = new Size(240, 187);
            base.Controls.Add(this.dgvMRP);
            base.Controls.Add(this.btnSelect);
            this.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "MRPLIST";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MRPLIST";
            base.Load += new EventHandler(this.MRPLIST_Load);
            base.KeyDown += new KeyEventHandler(this.MRPLIST_KeyDown);
            base.FormClosed += new FormClosedEventHandler(this.MRPLIST_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMRP)).EndInit();
            base.ResumeLayout(false);
        }

        private void MRPLIST_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.dgvMRP;
            this.Owner.Enabled = false;
            try
            {
                string sql = "select MRP,QOH from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                SqlDataAdapter da = new SqlDataAdapter(sql, this.con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.icode);
                da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                this.dgvMRP.DataSource = dt;
            }
            catch (SqlException exception)
            {
                exception.ToString();
            }
        }

        private void MRPLIST_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Owner.Enabled = true;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.PassMRP();
        }

        private void dgvMRP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.PassMRP();
        }

        private void dgvMRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled, so the grid does not move to the next row before the pick is read.
                e.Handled = true;
                this.PassMRP();
            }
        }

        private void MRPLIST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Owner.Enabled = true;
                this.FocusMRP();
                base.Close();
            }
        }

        /// <summary>
        /// Hands the MRP of the current row to the owner and closes. With no row nothing happens.
        /// </summary>
        private void PassMRP()
        {
            if (this.dgvMRP.CurrentRow == null)
            {
                return;
            }
            string mrp = this.dgvMRP.CurrentRow.Cells["MRP"].Value.ToString();
            // The owner is enabled before its box is focused, because a control on a disabled
            // form cannot take focus. Focus comes before the MRP: leaving Physical_Stock's code
            // box fills its MRP box from the stock row.
            this.Owner.Enabled = true;
            this.FocusMRP();
            if (this.text == "Physical Stock")
            {
                this.ownerForm.PassMRP(mrp);
            }
            if (this.text == "Return")
            {
                this.ownerForm1.txtMRP.Text = mrp;
            }
            base.Close();
        }

        private void FocusMRP()
        {
            if (this.text == "Physical Stock")
            {
                this.ownerForm.txtMRP.Focus();
            }
            if (this.text == "Return")
            {
                this.ownerForm1.txtMRP.Focus();
            }
        }
    }
}
