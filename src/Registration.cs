/*
 * Checks a typed license number against a license record and, on a match, copies that record's
 * terms into local tables so the software counts as registered. btnOK_Click first needs a working
 * internet connection and reads the admin company row through con. It then looks up an active
 * license for this firm, machine name and location through oconn, and builds an expected
 * enrollment string from the processor id and the disk serial. The stored enrollment number must
 * agree with the typed text, the built string and the encrypted license number. Only then do three
 * local updates run and Login closes. Intermediate values live in instance fields between steps,
 * while the failure count is static.
 */
namespace POS
{
    using POS.Class;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;

    public class Registration : Form
    {
        /// <summary>
        /// Static, so the last BegDays read is shared by every instance in the process.
        /// </summary>
        private static int lbegdays;
        /// <summary>
        /// Static, so mismatches are counted across every Registration shown in the process;
        /// nothing in this class resets it.
        /// </summary>
        private static int count;
        private IContainer components;
        private SqlConnection con = new SqlConnection();
        private string comcode;
        private SqlDataAdapter da;
        private DataGAccess dgac = new DataGAccess();
        private DataLAccess dlac = new DataLAccess();
        private string pid;

        public Registration()
        {
            // con copies the connection string of dlac.SqlCon and oconn copies that of
            // dgac.SqlCon; only the LICENSE_ACTIVE lookup goes through oconn.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.dgac.CreateConnection();
            this.oconn = new SqlConnection(this.dgac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns true once a read stream to a fixed web address opens, and both usings dispose
        /// the stream and the client at once. Any exception, whether from name lookup, a proxy, a
        /// timeout or an HTTP error status, is swallowed and reported as false.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closing the owning Login form also closes this form, because owned forms close with
        /// their owner. Login is enabled first: Mono ignores a close on a disabled form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ((Login)base.Owner).Enabled = true;
            ((Login)base.Owner).Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckInternetConnection())
                {
                    this.pid = POS.Class.HardwareInfo.GetProcessorId();
                    this.hdid = POS.Class.HardwareInfo.GetHDDSerialNo();
                    // The machine name, not the user, keys both the license lookup and the
                    // AUTOENROLL rows.
                    this.mname = Environment.MachineName;
                    string selectCommandText = "select Company_Name,Company_Code,Location from IXRORIO_INFO where User_Level='Admin'";
                    this.da = new SqlDataAdapter(selectCommandText, this.con);
                    this.dsCOMINFO = new DataSet();
                    this.da.Fill(this.dsCOMINFO, "IXRORIO_INFO");
                    // With no admin row, comcode, firm and comlocation keep their earlier values,
                    // which are null on a first try. A null AddWithValue value is not sent, so the
                    // license query then fails and the catch shows the error.
                    if (this.dsCOMINFO.Tables["IXRORIO_INFO"].Rows.Count > 0)
                    {
                        this.comcode = this.dsCOMINFO.Tables["IXRORIO_INFO"].Rows[0]["Company_Code"].ToString();
                        this.firm = this.dsCOMINFO.Tables["IXRORIO_INFO"].Rows[0]["Company_Name"].ToString();
                        this.comlocation = this.dsCOMINFO.Tables["IXRORIO_INFO"].Rows[0]["Location"].ToString();
                    }
                    string cmdText = "select ExpiryDate,BegDays,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,Message from LICENSE_ACTIVE where Firm=@Firm and MachineName=@MachineName and Location=@Location and SoftwareType=@SoftwareType and ActiveUser=@ActiveUser";
                    this.da = new SqlDataAdapter(cmdText, this.oconn);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.da.SelectCommand.Parameters.AddWithValue("@MachineName", this.mname);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                    // Only rows for this fixed software type with ActiveUser true count, so an
                    // inactive license lands in the "not Active" branch.
                    this.da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Garment");
                    this.da.SelectCommand.Parameters.AddWithValue("@ActiveUser", "True");
                    this.dsOLICENSE = new DataSet();
                    this.da.Fill(this.dsOLICENSE, "LICENSE_ACTIVE");
                    if (this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        this.lexpirydate = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString();
                        // Convert.ToInt32 throws on empty or non-numeric text, including a DBNull
                        // BegDays, and the generic catch shows the message.
                        lbegdays = Convert.ToInt32(this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString());
                        this.llicenseno = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LicenseNo"].ToString();
                        this.ltamount = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["TotalAmount"].ToString();
                        this.lpamount = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["PayAmount"].ToString();
                        this.lbamount = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString();
                        this.lactive = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();
                        this.lactiveflash = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString();
                        this.lactivesms = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString();
                        this.luactive = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString();
                        this.lmessage = this.dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString();
                        // Takes seven characters of the processor id from index 3 and five of the
                        // disk serial from index 2, placed between fixed text. For example, an id
                        // ABCDEFGHIJ gives DEFGHIJ and a serial 0123456789 gives 23456. An id
                        // under ten or a serial under seven characters throws
                        // ArgumentOutOfRangeException, which the generic catch reports.
                        this.enroll = "AUTO" + this.pid.Substring(3, 7) + "TELRONO" + this.hdid.Substring(2, 5) + "2015POS";
                        string str3 = "select Enroll_No from AUTOENROLL where Machine_Name=@Machine_Name and Firm=@Firm and Location=@Location";
                        this.da = new SqlDataAdapter(str3, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Machine_name", this.mname);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", this.comlocation);
                        this.dsENROLL = new DataSet();
                        this.da.Fill(this.dsENROLL, "AUTOENROLL");
                        // The enrollment row is read through con with the same machine, firm and
                        // location keys, so it must already exist locally; only the first row is
                        // checked.
                        if (this.dsENROLL.Tables["AUTOENROLL"].Rows.Count > 0)
                        {
                            // All three tests must pass. The decrypted Enroll_No must equal both
                            // the trimmed input and the built string, and encrypting the license
                            // number from LICENSE_ACTIVE must reproduce the stored Enroll_No.
                            // Equals compares case-sensitively.
                            if (POS.Class.EDLicense.Decrypt(this.dsENROLL.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()).Equals(this.txtReg.Text.Trim()) && POS.Class.EDLicense.Decrypt(this.dsENROLL.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()).Equals(this.enroll) && POS.Class.EDLicense.Encrypt(this.llicenseno).Equals(this.dsENROLL.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()))
                            {
                                // Copies the license terms into the local AUTOENROLL row. The flag
                                // columns go through EDIActive and the expiry through EDDate,
                                // while Message and BalAmount are stored as read.
                                string updateText = "update AUTOENROLL set ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                this.cmd = new SqlCommand(updateText, this.con);
                                // The expiry text is parsed with the current culture and rewritten
                                // as two-digit day, two-digit month and four-digit year, separated
                                // by slashes, before encryption.
                                this.cmd.Parameters.AddWithValue("@ExpiryDate", POS.Class.EDDate.Encrypt(Convert.ToDateTime(this.lexpirydate).ToString("dd/MM/yyyy")));
                                this.cmd.Parameters.AddWithValue("@BegDays", lbegdays);
                                this.cmd.Parameters.AddWithValue("@Message", this.lmessage);
                                this.cmd.Parameters.AddWithValue("@BalAmount", this.lbamount);
                                this.cmd.Parameters.AddWithValue("@Status", POS.Class.EDIActive.Encrypt(this.lactive));
                                this.cmd.Parameters.AddWithValue("@ActiveFlash", POS.Class.EDIActive.Encrypt(this.lactiveflash));
                                this.cmd.Parameters.AddWithValue("@ActiveSms", POS.Class.EDIActive.Encrypt(this.lactivesms));
                                this.cmd.Parameters.AddWithValue("@UActive", POS.Class.EDIActive.Encrypt(this.luactive));
                                this.cmd.Parameters.AddWithValue("@Machine_Name", this.mname);
                                this.cmd.Parameters.AddWithValue("@Location", this.comlocation);
                                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                                // Each command opens and closes con itself. The updates are
                                // separate statements with no transaction, so an error after the
                                // first leaves it applied.
                                this.con.Open();
                                this.cmd.ExecuteNonQuery();
                                this.con.Close();
                                // Writes the same encrypted expiry into the IXRORIO_INFO rows
                                // whose User_Level is T.
                                string str4 = "update IXRORIO_INFO set Expiry_Date=@Expiry_Date where User_Level='T'";
                                this.cmd = new SqlCommand(str4, this.con);
                                this.cmd.Parameters.AddWithValue("@Expiry_Date", POS.Class.EDDate.Encrypt(Convert.ToDateTime(this.lexpirydate).ToString("dd/MM/yyyy")));
                                this.con.Open();
                                this.cmd.ExecuteNonQuery();
                                this.con.Close();
                                // AUTO_LOGIN becomes Active only when the Active text is exactly
                                // "True"; any other text leaves its Status unchanged.
                                if (this.lactive == "True")
                                {
                                    str4 = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and User_Level='T'";
                                    this.cmd = new SqlCommand(str4, this.con);
                                    this.cmd.Parameters.AddWithValue("@Status", "Active");
                                    this.cmd.Parameters.AddWithValue("@Company_Code", this.comcode);
                                    this.con.Open();
                                    this.cmd.ExecuteNonQuery();
                                    this.con.Close();
                                }
                                // Follows the same enable-then-close steps as btnClose_Click.
                                MessageBox.Show("Registered Successfully");
                                ((Login)base.Owner).Enabled = true;
                                ((Login)base.Owner).Close();
                            }
                            else
                            {
                                MessageBox.Show("Incorrect License No.");
                                // The extra warning appears on the fourth and every later
                                // mismatch. It only informs, and btnOK stays usable.
                                count++;
                                if (count > 3)
                                {
                                    MessageBox.Show("Your try has been Finished ...Please Contact to Administrator", "Incorrect License", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            // No AUTOENROLL row exists for this machine, firm and location.
                            MessageBox.Show("License No. not Found or Not Correct");
                        }
                    }
                    else
                    {
                        // Reached when LICENSE_ACTIVE has no row for these keys, whatever was
                        // typed.
                        MessageBox.Show("License No. not Active..Please Contact Administrator");
                    }
                }
                else
                {
                    MessageBox.Show("Net Connection not Available");
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message.ToString());
            }
            finally
            {
                // Runs on every path, so an exception between an Open and its Close still leaves
                // con closed; closing an already closed connection does nothing.
                this.con.Close();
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
        /// The license box masks its text with the system password character, and Load is wired
        /// here to disable Login.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtReg = new TextBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.label2 = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(11, 0x2f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x55, 0x11);
            this.label1.TabIndex = 0;
            this.label1.Text = "License No.";
            this.txtReg.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtReg.Location = new Point(0x70, 0x2b);
            this.txtReg.Name = "txtReg";
            this.txtReg.Size = new Size(0x159, 0x1a);
            this.txtReg.TabIndex = 1;
            this.txtReg.UseSystemPasswordChar = true;
            this.btnOK.BackColor = Color.White;
            this.btnOK.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Image = POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(0x70, 0x51);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x55, 0x2b);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.BackColor = Color.White;
            this.btnClose.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Image = POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(196, 0x51);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x55, 0x2b);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x137, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Software not Registered Please Enter License No.";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Cornsilk;
            base.ClientSize = new Size(0x1e2, 0x95);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtReg);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Registration";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registration";
            base.Load += new EventHandler(this.Registration_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Login stays disabled while this form is up. Both exit paths enable Login only to close
        /// it.
        /// </summary>
        private void Registration_Load(object sender, EventArgs e)
        {
            this.txtReg.Focus();
            ((Login)base.Owner).Enabled = false;
        }

        private Button btnClose;
        private Button btnOK;
        private string comlocation;
        private SqlCommand cmd;
        private DataSet dsCOMINFO;
        private DataSet dsENROLL;
        private DataSet dsOLICENSE;
        /// <summary>
        /// The expected enrollment string built from hardware ids, compared with the decrypted
        /// stored value.
        /// </summary>
        private string enroll;
        private string firm;
        private string hdid;
        private string lactive;
        private string lactiveflash;
        private string lactivesms;
        private string lbamount;
        private string lexpirydate;
        private string llicenseno;
        private string lmessage;
        private string lpamount;
        private string ltamount;
        private string luactive;
        private Label label1;
        private Label label2;
        private string mname;
        /// <summary>
        /// Second connection, replaced in the constructor and used only for LICENSE_ACTIVE.
        /// </summary>
        private SqlConnection oconn = new SqlConnection();
        private TextBox txtReg;
    }
}
