/*
 * Shows a small keyboard-driven popup that looks up the stored sale rates for one item, MRP,
 * location and firm, and sends the chosen rate back to the calling form. A typed constructor
 * records the caller in its own field and copies a connection string. DATA then stores the lookup
 * keys and a caller tag, and showing the form runs Load, which queries and fills the list. Enter
 * on the list uses the tag to choose which caller field receives the rate and which of its
 * controls gets focus. DATA has to run before the form is shown, since Load reads only what DATA
 * stored.
 */
namespace POS
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Borderless popup that lists up to three sale rates for one item and hands the chosen one
    /// back through PassRate to the form given to the constructor. Show it with an owner: Load
    /// disables the owner and only Enter, or a failed load, enables it again.
    /// </summary>
    public class RATELIST : Form
    {
        private IContainer components;
        /// <summary>
        /// Holds no connection string until a typed constructor replaces it. SqlDataAdapter.Fill
        /// opens and closes it around the query, so nothing here opens it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private string defloc;
        private string firm;
        private ListBox lstRate;
        private Order_Booking ownerForm4;

        /// <summary>
        /// This constructor opens no connection and sets no owner, so the query in Load fails, the
        /// catch reports it, and the popup closes.
        /// </summary>
        public RATELIST()
        {
            this.InitializeComponent();
        }

        public RATELIST(POSBilling ownerForm)
        {
            // Only the connection string of dlac.SqlCon is copied into a new SqlConnection, so the
            // popup does not share that object.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            // Only this typed field is set, so the tag later passed to DATA has to be "POS
            // Billing", or Enter finds a null owner field.
            this.ownerForm = ownerForm;
            this.InitializeComponent();
        }

        public RATELIST(BillModify ownerForm1)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            this.InitializeComponent();
        }

        public RATELIST(ReturnForm ownerForm2)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            this.InitializeComponent();
        }

        public RATELIST(Wastage ownerForm3)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            this.InitializeComponent();
        }

        public RATELIST(Order_Booking ownerForm4)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm4 = ownerForm4;
            this.InitializeComponent();
        }

        public RATELIST(SALERETURN ownerForm5)
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.ownerForm5 = ownerForm5;
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the Text of both boxes at call time, so later edits in the caller do not reach
        /// Load. rtext becomes the tag that lstRate_KeyDown matches.
        /// </summary>
        public void DATA(TextBox code, TextBox tmrp, string pcode, string loc, string fm, string rtext)
        {
            this.icode = code.Text;
            this.mrp = tmrp.Text;
            this.poscode = pcode;
            this.defloc = loc;
            this.firm = fm;
            this.text = rtext;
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
        /// Builds the single bold list box inside a borderless, centred form, and wires Load, so
        /// nothing is queried before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstRate = new ListBox();
            base.SuspendLayout();
            this.lstRate.Font = new Font("Cambria", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lstRate.FormattingEnabled = true;
            this.lstRate.ItemHeight = 15;
            this.lstRate.Location = new Point(3, 7);
            this.lstRate.Name = "lstRate";
            this.lstRate.Size = new Size(0x69, 0x7c);
            this.lstRate.TabIndex = 0;
            this.lstRate.KeyDown += new KeyEventHandler(this.lstRate_KeyDown);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(120, 0x88);
            base.Controls.Add(this.lstRate);
            this.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = "RATELIST";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RATELIST";
            base.Load += new EventHandler(this.RATELIST_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only Enter acts; arrow keys move the selection through the list box's own handling. The
        /// tags are tested one after another, and text equals at most one of them, so at most one
        /// branch runs. With no item selected, or with a tag whose owner field is null, the
        /// exception is caught and dropped. The popup then stays open and the owner stays disabled.
        /// </summary>
        private void lstRate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.text == "POS Billing")
                    {
                        // PassRate runs before the owner is re-enabled and before Close, so the
                        // caller already holds the rate when control returns to it.
                        this.ownerForm.PassRate(this.lstRate.SelectedItem.ToString());
                        base.Owner.Enabled = true;
                        this.ownerForm.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.text == "Bill Modify")
                    {
                        this.ownerForm1.PassRate(this.lstRate.SelectedItem.ToString());
                        base.Owner.Enabled = true;
                        // Bill Modify and Order Booking move focus to numericUpDown3; the other
                        // callers use numericUpDown1.
                        this.ownerForm1.numericUpDown3.Focus();
                        base.Close();
                    }
                    if (this.text == "Return")
                    {
                        this.ownerForm2.PassRate(this.lstRate.SelectedItem.ToString());
                        base.Owner.Enabled = true;
                        this.ownerForm2.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.text == "Wastage")
                    {
                        this.ownerForm3.PassRate(this.lstRate.SelectedItem.ToString());
                        base.Owner.Enabled = true;
                        this.ownerForm3.numericUpDown1.Focus();
                        base.Close();
                    }
                    if (this.text == "Order Booking")
                    {
                        this.ownerForm4.PassRate(this.lstRate.SelectedItem.ToString());
                        base.Owner.Enabled = true;
                        this.ownerForm4.numericUpDown3.Focus();
                        base.Close();
                    }
                    if (this.text == "Sale Return")
                    {
                        this.ownerForm5.PassRate(this.lstRate.SelectedItem.ToString());
                        base.Owner.Enabled = true;
                        this.ownerForm5.numericUpDown1.Focus();
                        base.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        private void RATELIST_Load(object sender, EventArgs e)
        {
            try
            {
                // Focusing the list lets the user choose with arrow keys and Enter, without a
                // mouse.
                this.ActiveControl = this.lstRate;
                // The owner stays disabled until a rate is confirmed with Enter or the load fails.
                this.Owner.Enabled = false;
                string selectCommandText = "select Rate_F,Rate_S,Rate_T from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                // A null value would leave the parameter unsent and fail the query, so missing
                // values are sent as empty strings. Firm has no such fallback: a null firm throws
                // at ToString and the popup closes.
                this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", (object)this.icode ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@MRP", (object)this.mrp ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@Location", (object)this.defloc ?? string.Empty);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm.ToString());
                this.ds = new DataSet();
                // Fill opens the closed connection, runs the query, closes it again and puts the
                // rows in Tables[0].
                this.da.Fill(this.ds);
                // Only the first matching row is used, and it always yields three entries in the
                // order Rate_F, Rate_S, Rate_T; a DBNull value shows as an empty entry. With no
                // row the list stays empty, and Enter has nothing to pass.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.lstRate.Items.Add(this.ds.Tables[0].Rows[0]["Rate_F"].ToString());
                    this.lstRate.Items.Add(this.ds.Tables[0].Rows[0]["Rate_S"].ToString());
                    this.lstRate.Items.Add(this.ds.Tables[0].Rows[0]["Rate_T"].ToString());
                }
            }
            catch (SqlException exception)
            {
                this.CloseAfterLoadError(exception);
            }
            catch (Exception exception2)
            {
                this.CloseAfterLoadError(exception2);
            }
        }

        /// <summary>
        /// The null check covers a popup shown without an owner, where reading Owner.Enabled in
        /// Load already threw and led here.
        /// </summary>
        private void CloseAfterLoadError(Exception exception)
        {
            MessageBox.Show(exception.Message);
            if (base.Owner != null)
            {
                base.Owner.Enabled = true;
            }
            base.Close();
        }

        private string icode;

        private string mrp;

        /// <summary>
        /// One field per caller type alongside ownerForm4. Each constructor fills only its own, and
        /// the tag from DATA decides which one lstRate_KeyDown reads.
        /// </summary>
        private POSBilling ownerForm;

        private BillModify ownerForm1;

        private ReturnForm ownerForm2;

        private Wastage ownerForm3;

        private SALERETURN ownerForm5;

        private string poscode;

        /// <summary>
        /// Compared exactly, case included, against six fixed labels in lstRate_KeyDown.
        /// </summary>
        private string text;
    }
}
