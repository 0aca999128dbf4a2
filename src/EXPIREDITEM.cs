/*
 * Shows a filter dialog for an expired-item report: location, a from/to item code range and a
 * from/to date range. On load it reads session and firm out of the owner window's title and fills
 * the three combo boxes from the database. OK snapshots the chosen values into fields and passes
 * them, together with session and firm, to a new EXPIREDITEMFORM through the delPassDATA delegate
 * before showing that form. The form must have an Owner whose title has the expected shape, or
 * none of the lists are filled.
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

    public class EXPIREDITEM : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private ComboBox cmbLocation;
        private Label label2;
        private ComboBox cmbFrmItem;
        private Label label3;
        private ComboBox cmbToItem;
        private DateTimePicker frmDate;
        private Label label5;
        private DateTimePicker toDate;
        private Button btnOk;
        private Button btnClose;
        private Label label6;
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string, so every query here uses this form's own connection object.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Session and firm are parsed from the owner's title in EXPIREDITEM_Load and stay null if
        /// that parsing fails.
        /// </summary>
        private string session;
        private string firm;
        /// <summary>
        /// Snapshots of the control values, taken on each OK click just before they are forwarded.
        /// </summary>
        private string fdate;
        private string tdate;
        private string fitem;
        private string titem;
        private string location;

        public EXPIREDITEM()
        {
            // The connection string is copied only after CreateConnection runs, so this order must
            // stay.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no item picked, SelectedIndex is -1 and the text is empty, so an empty range
            // bound is passed on.
            this.fitem = this.cmbFrmItem.Text.Trim();
            this.titem = this.cmbToItem.Text.Trim();
            // The pickers use the custom format "dd MMMM yyyy", so the dates travel as display
            // text in that pattern, not as DateTime values.
            this.fdate = this.frmDate.Text;
            this.tdate = this.toDate.Text;
            this.location = this.cmbLocation.Text.Trim();
            EXPIREDITEMFORM expiredItemForm = new EXPIREDITEMFORM();
            // The delegate wraps the report form's DATA method and is invoked at once; the
            // argument order must match delPassDATA's parameters.
            new delPassDATA(expiredItemForm.DATA)(this.location, this.fitem, this.titem, this.fdate, this.tdate, this.session, this.firm);
            // Shown modeless, so each OK click opens another report window while this dialog stays
            // open.
            expiredItemForm.Show();
        }

        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocking Delete and Backspace, together with the KeyPress handler below, means the
            // location can only be changed by choosing from the list.
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character so no free text can be entered as a location.
            e.Handled = true;
        }

        private void EXPIREDITEM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys first; Enter moves focus to the next control
            // in tab order, and suppressing the key keeps the focused control from also handling
            // it.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void EXPIREDITEM_Load(object sender, EventArgs e)
        {
            try
            {
                string text = base.Owner.Text;
                // Cuts the title just after the first dash of "--"; the regex then takes the first
                // digits-dash-digits run. Example: "Main -> F1  Session--1-2" yields "-1-2", which
                // the regex matches as "1-2".
                string sessionPart = text.Substring(text.IndexOf("--") + 1);
                this.session = new Regex(@"(\d+)[-](\d+)").Match(sessionPart).Value;
                // Takes the text between "->" and the next double space, trimmed. In the same
                // example "->" is at 5, so the text starts at 7, the double space is at 10, and "
                // F1" trims to "F1". Without a double space the length goes negative, Substring
                // throws, the catch below absorbs it and the lists stay empty.
                this.firm = text.Substring(text.IndexOf("->") + 2, text.IndexOf("  ", text.IndexOf("->") + 2) - (text.IndexOf("->") + 2)).Trim();
                string selectCommandText = "select Location from APOS_DefaultLocation";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                // Fill opens and closes a closed connection itself; the finally block's Close
                // covers exits through an exception.
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbLocation.DataSource = this.ds.Tables[0];
                    this.cmbLocation.DisplayMember = "Location";
                    // The first location is preselected, while both item lists start with nothing
                    // selected.
                    this.cmbLocation.SelectedIndex = 0;
                }
                string fromItemQuery = "select distinct Item_Code from APOS_PurchaseMaster order by Item_Code";
                this.da = new SqlDataAdapter(fromItemQuery, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.cmbFrmItem.DataSource = this.ds.Tables[0];
                    this.cmbFrmItem.DisplayMember = "Item_Code";
                    this.cmbFrmItem.SelectedIndex = -1;
                }
                // Runs the same query as the from-item list so each combo gets its own DataTable
                // and selecting in one does not move the other.
                string toItemQuery = "select distinct Item_Code from APOS_PurchaseMaster order by Item_Code";
                this.da = new SqlDataAdapter(toItemQuery, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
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
            finally
            {
                this.con.Close();
            }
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
        /// Designer layout; it also sets KeyPreview and hooks Load and KeyDown, which the Enter and
        /// Escape navigation depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.cmbLocation = new ComboBox();
            this.label2 = new Label();
            this.cmbFrmItem = new ComboBox();
            this.label3 = new Label();
            this.cmbToItem = new ComboBox();
            this.frmDate = new DateTimePicker();
            this.label5 = new Label();
            this.toDate = new DateTimePicker();
            this.label6 = new Label();
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(389, 25);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(57, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 19);
            this.label1.TabIndex = 22;
            this.label1.Text = "Location";
            this.cmbLocation.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new Point(155, 52);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new Size(188, 27);
            this.cmbLocation.TabIndex = 23;
            this.cmbLocation.KeyDown += new KeyEventHandler(this.cmbLocation_KeyDown);
            this.cmbLocation.KeyPress += new KeyPressEventHandler(this.cmbLocation_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(57, 83);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 19);
            this.label2.TabIndex = 24;
            this.label2.Text = "From Item";
            this.cmbFrmItem.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbFrmItem.FormattingEnabled = true;
            this.cmbFrmItem.Location = new Point(155, 80);
            this.cmbFrmItem.Name = "cmbFrmItem";
            this.cmbFrmItem.Size = new Size(188, 27);
            this.cmbFrmItem.TabIndex = 25;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(57, 111);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 19);
            this.label3.TabIndex = 26;
            this.label3.Text = "To Item";
            this.cmbToItem.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbToItem.FormattingEnabled = true;
            this.cmbToItem.Location = new Point(155, 108);
            this.cmbToItem.Name = "cmbToItem";
            this.cmbToItem.Size = new Size(188, 27);
            this.cmbToItem.TabIndex = 27;
            this.frmDate.CustomFormat = "dd MMMM yyyy";
            this.frmDate.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.frmDate.Format = DateTimePickerFormat.Custom;
            this.frmDate.Location = new Point(155, 136);
            this.frmDate.Name = "frmDate";
            this.frmDate.Size = new Size(188, 27);
            this.frmDate.TabIndex = 28;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(57, 141);
            this.label5.Name = "label5";
            this.label5.Size = new Size(76, 19);
            this.label5.TabIndex = 30;
            this.label5.Text = "Form Date";
            this.toDate.CustomFormat = "dd MMMM yyyy";
            this.toDate.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toDate.Format = DateTimePickerFormat.Custom;
            this.toDate.Location = new Point(155, 164);
            this.toDate.Name = "toDate";
            this.toDate.Size = new Size(188, 27);
            this.toDate.TabIndex = 31;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(57, 168);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 19);
            this.label6.TabIndex = 35;
            this.label6.Text = "To Date";
            this.btnClose.BackColor = SystemColors.ControlLightLight;
            this.btnClose.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(229, 208);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 45);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOk.BackColor = SystemColors.ControlLightLight;
            this.btnOk.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOk.Image = Resources.ok;
            this.btnOk.ImageAlign = ContentAlignment.TopCenter;
            this.btnOk.Location = new Point(155, 208);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 45);
            this.btnOk.TabIndex = 32;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(389, 299);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.toDate);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.frmDate);
            base.Controls.Add(this.cmbToItem);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cmbFrmItem);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cmbLocation);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "EXPIREDITEM";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "EXPIRED ITEM";
            base.Load += new EventHandler(this.EXPIREDITEM_Load);
            base.KeyDown += new KeyEventHandler(this.EXPIREDITEM_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Its parameter order is location, from item, to item, from date, to date, session, firm,
        /// matching the call in btnOk_Click.
        /// </summary>
        public delegate void delPassDATA(string loc, string frmitem, string toitem, string frmdt, string todt, string ssn, string fm);
    }
}
