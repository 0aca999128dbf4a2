using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public class Session : Form
    {
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        SqlDataReader readSession;
        DataLAccess dlac = new DataLAccess();
        string firm;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private ComboBox cmbSession;
        private Button btnSave;
        private Button btnReset;
        private Button btnClose;
        private CheckBox chkSession;
        private Button btnDelete;

        public Session()
        {            
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void Session_Load(object sender, EventArgs e)
        {
            try
            {
                Login lgWindow = (Login)Owner;
                var str = Owner.Text;
                firm = str.Substring(str.IndexOf("->") + 2, str.IndexOf("  ", str.IndexOf("->") + 2) - (str.IndexOf("->") + 2)).Trim();

                sessionBind();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch(Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            finally
            {
                con.Close();
            }
        }

        public void sessionBind()
        {
            try
            {
                string query = "select Session from AUTO_Session";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    cmbSession.DataSource = ds.Tables["AUTO_Session"];
                    cmbSession.DisplayMember = "Session";
                    cmbSession.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                }
                else
                {
                    con.Open();
                    string query = "select Session from AUTO_Session where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readSession = cmd.ExecuteReader();
                    bool control = readSession.HasRows;
                    con.Close();
                    if (control == true)
                    {
                        MessageBox.Show("Session Already Exist");
                        cmbSession.Text = "";
                    }
                    else
                    {
                        string sessionString = "insert into AUTO_Session(Session,Status,Firm)values(@Session,@Status,@Firm)";
                        cmd = new SqlCommand(sessionString, con);
                        cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "False");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Session Saved Successfully");
                        cmbSession.Text = "";
                        sessionBind();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbSession.Text = "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                }
                else
                {
                    con.Open();
                    string query = "select Session from AUTO_Session where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readSession = cmd.ExecuteReader();
                    bool control = readSession.HasRows;
                    con.Close();
                    if (control == true)
                    {
                        string sessionString = "delete from AUTO_Session where Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sessionString, con);
                        cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Session Deleted Successfully");
                        cmbSession.Text = "";
                        sessionBind();
                    }
                    else
                    {
                        MessageBox.Show("Session Doesn't Exist");
                        cmbSession.Text = "";
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
       
        private void Session_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void chkSession_CheckedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
            {
                MessageBox.Show("Session Shouldn't Empty");
                return;
            }

            con.Open();
            string query = "select Session from AUTO_Session where Session=@Session and Firm=@Firm";
            cmd = new SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
            cmd.Parameters.AddWithValue("@Firm", firm);
            readSession = cmd.ExecuteReader();
            bool control = readSession.HasRows;
            con.Close();

            if (control == true)
            {
                if (chkSession.Checked == true)
                {
                    string updateStatus = "update AUTO_Session set Status='False' where Firm=@Firm";
                    cmd = new SqlCommand(updateStatus, con);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    string session = "update AUTO_Session set Status='True' where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(session, con);
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                if (chkSession.Checked == false)
                {
                    string session = "update AUTO_Session set Status='False' where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(session, con);
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            else
            {
                MessageBox.Show("Session Value doesn't Exist");
            }
        }

        private void Session_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.cmbSession = new POS.Class.ComboList();
            this.btnSave = new Button();
            this.btnReset = new Button();
            this.btnClose = new Button();
            this.chkSession = new CheckBox();
            this.btnDelete = new Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(416, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(56, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(114, 20);
            this.label1.TabIndex = 20;
            this.label1.Text = "SESSION/YEAR";
            // 
            // cmbSession
            // 
            this.cmbSession.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSession.FormattingEnabled = true;
            this.cmbSession.Location = new Point(186, 52);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new Size(145, 27);
            this.cmbSession.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.ButtonHighlight;
            this.btnSave.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = Properties.Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(40, 131);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 45);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = SystemColors.ButtonHighlight;
            this.btnReset.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = Properties.Resources.refresh;
            this.btnReset.ImageAlign = ContentAlignment.TopCenter;
            this.btnReset.Location = new Point(124, 131);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(85, 45);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "RESET";
            this.btnReset.TextAlign = ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(292, 131);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // chkSession
            // 
            this.chkSession.AutoSize = true;
            this.chkSession.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSession.Location = new Point(186, 85);
            this.chkSession.Name = "chkSession";
            this.chkSession.Size = new Size(126, 22);
            this.chkSession.TabIndex = 6;
            this.chkSession.TabStop = false;
            this.chkSession.Text = "Default Session";
            this.chkSession.UseVisualStyleBackColor = true;
            this.chkSession.CheckedChanged += new EventHandler(this.chkSession_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.ButtonHighlight;
            this.btnDelete.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = Properties.Resources.delete;
            this.btnDelete.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelete.Location = new Point(208, 131);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 45);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "DELETE";
            this.btnDelete.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // Session
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(416, 215);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkSession);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbSession);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Session";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SESSION";
            this.FormClosed += new FormClosedEventHandler(this.Session_FormClosed);
            this.Load += new EventHandler(this.Session_Load);
            this.KeyDown += new KeyEventHandler(this.Session_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
