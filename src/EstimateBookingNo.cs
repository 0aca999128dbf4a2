/*
 * Picks a pending order number for a POS billing screen and hands it back to that screen. The
 * caller first sets POS code, session, firm and order type through POSDATA, then shows the dialog
 * with an owner. Load disables the owner, works out the location, and lists distinct order numbers
 * with status 'P' that match every filter. OK passes the chosen number to the owner's GetOrderNo,
 * and Close passes "M-Customer" to its OrderType. Both re-enable the owner, and the FormClosed
 * handler does so again for any other way of closing.
 */
namespace POS
{
    using POS.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class EstimateBookingNo : Form
    {
        private IContainer components;
        private Button btnClose;
        private Button btnOk;
        private Label label1;
        private ComboBox cmbEMNo;
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Holds the value last sent back to the owner: the chosen order number, or "M-Customer" on
        /// Close.
        /// </summary>
        public string str;
        public string pos;
        public string defloc;
        public string assignloc;
        public string session;
        public string firm;
        public string oetype;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Set only by the constructor that takes a POSBilling; both button handlers call through
        /// it, so the dialog must be built with that constructor.
        /// </summary>
        private POSBilling ownerForm;

        public EstimateBookingNo()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        public EstimateBookingNo(POSBilling ownerForm)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.str = "M-Customer";
            POSBilling ownerForm = new POSBilling();
            this.ownerForm.OrderType(this.str);
            this.ownerForm.txtCode.Focus();
            // The owner was disabled in Load, so it has to be re-enabled before this dialog
            // closes.
            base.Owner.Enabled = true;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedIndex starts at -1, so this check fires until the user actually picks or
            // types an order number.
            if (string.IsNullOrEmpty(this.cmbEMNo.Text.Trim()))
            {
                this.tooltip.ToolTipTitle = "Empty";
                this.tooltip.Show("Please Select Estimate No.", this.cmbEMNo);
                this.cmbEMNo.Focus();
            }
            else
            {
                this.str = this.cmbEMNo.Text;
                POSBilling ownerForm = new POSBilling();
                this.ownerForm.GetOrderNo(this.str);
                this.ownerForm.txtCode.Focus();
                base.Owner.Enabled = true;
                this.Close();
            }
        }

        private void EstimateBookingNo_Load(object sender, EventArgs e)
        {
            try
            {
                // Makes the dialog effectively modal by disabling the owner form; an exception
                // here or below is absorbed and the list stays empty.
                base.Owner.Enabled = false;
                string selectCommandText = "select Location from APOS_DefaultLocation where Default_Set='True'";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_DefaultLocation"].Rows[0];
                    // Only the first row is used if several locations are marked as default.
                    this.assignloc = row["Location"].ToString();
                }
                string locationQuery = "select Location from APOS_LocationAssign where POS_Code=@pos";
                this.da = new SqlDataAdapter(locationQuery, this.con);
                // A null value becomes an empty string, so it matches as empty text instead of
                // being sent as null.
                this.da.SelectCommand.Parameters.AddWithValue("@pos", this.pos ?? string.Empty);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    // The location assigned to this POS code overrides the loc given to POSDATA.
                    // Example: with no assignment row for the POS code, defloc falls back to the
                    // default location read above, or stays null if there was none.
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // Every filter must match, so an empty session, firm or type usually leaves the
                // list empty.
                string orderQuery = "select distinct Order_No from APOS_OrderPrint where POS_Code=@pos and Order_Status='P' and Location=@loc and Session=@session and Firm=@firm and Order_Type=@type";
                this.da = new SqlDataAdapter(orderQuery, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@pos", this.pos ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@loc", this.defloc ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@session", this.session ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@firm", this.firm ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@type", this.oetype ?? string.Empty);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_OrderPrint");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbEMNo.DataSource = this.ds.Tables[0];
                    this.cmbEMNo.DisplayMember = "Order_No";
                    // Nothing is preselected, which forces an explicit choice before OK succeeds.
                    this.cmbEMNo.SelectedIndex = -1;
                }
            }
            catch (SqlException exception)
            {
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
            finally
            {
                this.con.Close();
            }
        }

        public void POSDATA(ComboBox cmb, string ssn, string fm, string loc, string OE)
        {
            // Only the combo's text at the moment of the call is kept, so later changes in the
            // caller's combo do not reach this dialog.
            this.pos = cmb.Text;
            this.session = ssn;
            this.firm = fm;
            this.defloc = loc;
            this.oetype = OE;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides Load it adds a FormClosed handler that re-enables the owner
        /// whenever one is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbEMNo = new ComboBox();
            this.btnClose = new Button();
            this.btnOk = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(99, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "Estimate No.";
            this.cmbEMNo.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbEMNo.FormattingEnabled = true;
            this.cmbEMNo.Location = new Point(122, 36);
            this.cmbEMNo.Name = "cmbEMNo";
            this.cmbEMNo.Size = new Size(167, 27);
            this.cmbEMNo.TabIndex = 4;
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Resources.close;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(205, 94);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOk.BackColor = SystemColors.ButtonHighlight;
            this.btnOk.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOk.Image = Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(122, 94);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 45);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 192, 0);
            base.ClientSize = new Size(329, 166);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cmbEMNo);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "EstimateBookingNo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ESTIMATE NO";
            base.Load += new EventHandler(this.EstimateBookingNo_Load);
            base.FormClosed += (s, ev) => { if (this.Owner != null) this.Owner.Enabled = true; };
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
