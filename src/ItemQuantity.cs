/*
 * Dialog that collects a location and a from/to item code range, then opens ItemQtyForm with those
 * choices. On load it reads a session and firm out of the owning form's title and fills the
 * location box from APOS_DefaultLocation and both item boxes from APOS_Item_Master. The help icons
 * open ListofUser with this form, and the picked codes come back through PassValue and PassValue1.
 * Exceptions in loading and in OK are caught and discarded, so a failed query leaves the remaining
 * boxes unfilled.
 */
namespace POS
{
    using POS.Properties;
    using POS.Report;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class ItemQuantity : Form
    {
        private IContainer components;
        /// <summary>
        /// Adapter and data set are replaced for every query in Load, so they only hold the most
        /// recent result.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        public string str;
        /// <summary>
        /// Set in Load from the owner's title and handed to the report form on OK.
        /// </summary>
        public string session;
        public string firm;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cmbLoc;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private PictureBox pictureBox1;
        public ComboBox cmbToItem;
        public ComboBox cmbFrmItem;
        private PictureBox pictureBox2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();

        public ItemQuantity()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the From box and, only when To is blank, copies the same code into To. For
        /// example, picking A100 with To empty makes the range A100 to A100. An existing To value
        /// is kept, trimmed.
        /// </summary>
        public void PassValue(string get, string nm)
        {
            this.cmbFrmItem.Text = get;
            if (string.IsNullOrEmpty(this.cmbToItem.Text.Trim()))
            {
                this.cmbToItem.Text = get;
            }
            else
            {
                this.cmbToItem.Text = this.cmbToItem.Text.Trim();
            }
        }

        /// <summary>
        /// Sets only the To box and leaves From untouched.
        /// </summary>
        public void PassValue1(string get1, string nm)
        {
            this.cmbToItem.Text = get1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The combo boxes themselves, not their text, go to ITEMDATA through the delegate before
        /// the report form is shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ItemQtyForm form = new ItemQtyForm();
                new delPassData(form.ITEMDATA)(this.cmbLoc, this.cmbFrmItem, this.cmbToItem, this.session, this.firm);
                form.Show();
            }
            catch (SqlException exception)
            {
                exception.ToString();
            }
            catch (Exception exception2)
            {
                exception2.ToString();
            }
        }

        /// <summary>
        /// Swallows the Delete key in the location box.
        /// </summary>
        private void cmbLoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void ItemQuantity_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login owner = (Login) base.Owner;
        }

        private void ItemQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Expects the owner to be a Login form; any exception ends loading early.
        /// </summary>
        private void ItemQuantity_Load(object sender, EventArgs e)
        {
            try
            {
                Login owner = (Login) base.Owner;
                string text = base.Owner.Text;
                // Starts at the second dash of the first "--". If "--" is absent, IndexOf gives
                // -1, so the whole title is searched.
                string input = text.Substring(text.IndexOf("--") + 1);
                // Takes the first digits-dash-digits run, such as 12-34; with no match the session
                // becomes an empty string.
                Match match = new Regex(@"(\d+)[-](\d+)").Match(input);
                this.session = match.Value;
                // The firm runs from after "->" up to the next double space, or to the end of the
                // title when no double space follows.
                int firmStart = text.IndexOf("->") + 2;
                // With "->" absent, firmStart is -1 + 2 = 1, so the firm is read from the title's
                // second character. Title "X->ABC  menu" gives firm "ABC".
                int firmEnd = text.IndexOf("  ", firmStart);
                this.firm = (firmEnd < 0 ? text.Substring(firmStart) : text.Substring(firmStart, firmEnd - firmStart)).Trim();
                string selectCommandText = "select Location from APOS_DefaultLocation";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                // Opened and closed around each Fill, so the connection is not held between
                // queries.
                this.con.Open();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbLoc.DataSource = this.ds.Tables[0];
                    this.cmbLoc.DisplayMember = "Location";
                    // Preselects the first location when any exist.
                    this.cmbLoc.SelectedIndex = 0;
                }
                // Each item box gets its own DataTable, so the boxes have separate binding
                // positions and choosing in one does not move the other.
                string str3 = "select distinct Item_Code from APOS_Item_Master order by Item_Code";
                this.da = new SqlDataAdapter(str3, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_Item_Master");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbFrmItem.DataSource = this.ds.Tables[0];
                    this.cmbFrmItem.DisplayMember = "Item_Code";
                    // Index -1 leaves the box blank until the user types or picks through help.
                    this.cmbFrmItem.SelectedIndex = -1;
                }
                string str4 = "select distinct Item_Code from APOS_Item_Master order by Item_Code";
                this.da = new SqlDataAdapter(str4, this.con);
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_Item_Master");
                this.con.Close();
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbToItem.DataSource = this.ds.Tables[0];
                    this.cmbToItem.DisplayMember = "Item_Code";
                    this.cmbToItem.SelectedIndex = -1;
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
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Tells ListofUser which box the chosen code is for; the To icon sends a different
            // string.
            this.str = "From Item Help for Item Quantity";
            ListofUser user = new ListofUser(this);
            new delPassData1(user.TXTData)(this.str, this.cmbLoc);
            // Owner is set so the help form is tied to this dialog.
            user.Owner = this;
            user.Show();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.str = "To Item Help for Item Quantity";
            ListofUser user = new ListofUser(this);
            new delPassData1(user.TXTData)(this.str, this.cmbLoc);
            user.Owner = this;
            user.Show();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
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
        /// KeyPreview is set so Escape reaches ItemQuantity_KeyDown even while a child control has
        /// focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmbLoc = new ComboBox();
            this.cmbFrmItem = new ComboBox();
            this.cmbToItem = new ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x1a, 0x35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x51, 0x13);
            this.label1.TabIndex = 0;
            this.label1.Text = "LOCATION";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x1a, 0x51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x86, 0x13);
            this.label2.TabIndex = 1;
            this.label2.Text = "FROM ITEM CODE";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(0x1a, 0x6d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x6f, 0x13);
            this.label3.TabIndex = 2;
            this.label3.Text = "TO ITEM CODE";
            this.cmbLoc.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbLoc.FormattingEnabled = true;
            this.cmbLoc.Location = new Point(0xac, 50);
            this.cmbLoc.Name = "cmbLoc";
            this.cmbLoc.Size = new Size(0x9a, 0x1b);
            this.cmbLoc.TabIndex = 3;
            this.cmbLoc.KeyDown += new KeyEventHandler(this.cmbLoc_KeyDown);
            this.cmbFrmItem.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbFrmItem.FormattingEnabled = true;
            this.cmbFrmItem.Location = new Point(0xac, 0x4e);
            this.cmbFrmItem.Name = "cmbFrmItem";
            this.cmbFrmItem.Size = new Size(0x9a, 0x1b);
            this.cmbFrmItem.TabIndex = 4;
            this.cmbToItem.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbToItem.FormattingEnabled = true;
            this.cmbToItem.Location = new Point(0xac, 0x6a);
            this.cmbToItem.Name = "cmbToItem";
            this.cmbToItem.Size = new Size(0x9a, 0x1b);
            this.cmbToItem.TabIndex = 5;
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Image = Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(0xac, 0x9a);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x55, 0x2d);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(0xff, 0x9a);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x55, 0x2d);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pictureBox1.Image = Resources.help;
            this.pictureBox1.Location = new Point(0x147, 0x4f);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x19, 0x18);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.pictureBox2.Image = Resources.help;
            this.pictureBox2.Location = new Point(0x147, 0x6b);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x18, 0x18);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            ToolStripItem[] toolStripItems = new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint };
            this.toolStrip1.Items.AddRange(toolStripItems);
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(390, 25);
            this.toolStrip1.TabIndex = 0x11;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(0x17, 0x16);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(0x17, 0x16);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(0x17, 0x16);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(0x17, 0x16);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(390, 0xe7);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.cmbToItem);
            base.Controls.Add(this.cmbFrmItem);
            base.Controls.Add(this.cmbLoc);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "ItemQuantity";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM QUANTITY REPORT";
            base.FormClosed += new FormClosedEventHandler(this.ItemQuantity_FormClosed);
            base.Load += new EventHandler(this.ItemQuantity_Load);
            base.KeyDown += new KeyEventHandler(this.ItemQuantity_KeyDown);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Signature matching ItemQtyForm.ITEMDATA, used to pass the location, range boxes, session
        /// and firm.
        /// </summary>
        public delegate void delPassData(ComboBox cmbLoc, ComboBox cmbFrmItem, ComboBox cmbToItem, string ssn, string fm);

        /// <summary>
        /// Signature matching ListofUser.TXTData, used to pass the help mode string and the
        /// location box.
        /// </summary>
        public delegate void delPassData1(string str1, ComboBox pos);
    }
}
