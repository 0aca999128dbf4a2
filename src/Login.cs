/*
 * Runs the start-up and login screen of a point-of-sale program and also acts as the MDI parent
 * that later hosts child forms. On load it reads the firm's details and this machine's enrolment
 * row from the local database through con, then builds an expected enrolment code from processor
 * and disk IDs. Depending on that row it opens a registration or connection form, or fills the
 * login combos. When the stored flag asks for it and the internet is reachable, UACTIVE copies the
 * online licence row (read through oconn) into the local tables first. Shared fields such as da,
 * ds, firm, comlocation, mname and enroll carry data between these steps, so their order matters.
 */
using System;
using System.Resources;
using System.Security;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Class;
using System.Management;
using System.Data.OleDb;
using System.Speech.Synthesis;
using Microsoft.Win32;
using System.Net;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Supplies the connection string for con, the connection used for the enrolment, session
        /// and company queries below.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Supplies the connection string for oconn, which only UACTIVE uses, to read and update
        /// LICENSE_ACTIVE.
        /// </summary>
        DataGAccess dgac = new DataGAccess();
        /// <summary>
        /// Used here only to list installed voices; the constructor keeps the last voice's name.
        /// </summary>
        SpeechSynthesizer speaker = new SpeechSynthesizer();
        ToolTip tooltip = new ToolTip();


        public string pdtext1 = "", pdtext2 = "";
        public string c_location = "", exdate = "";

        /// <summary>
        /// lexpdate holds the decrypted expiry date, luactive decides whether UACTIVE runs on load,
        /// and lactive receives the online Active value that picks the AUTO_LOGIN status.
        /// </summary>
        public string s = "InActive", lexpdate = "", luactive = "False", lactive = "False";
        /// <summary>
        /// Replaced on load by the CALCMND value read from the INI file.
        /// </summary>
        public string calcmnd = "calc";
        /// <summary>
        /// Both modes are reset to Left-to-Right on load, at the same time as label4 and label27
        /// positions are saved and timer3 starts.
        /// </summary>
        public string mode = "Left-to-Right";
        public string mode1 = "Left-to-Right";
        public Login()
        {
            // The two connections are built before InitializeComponent, so both exist before any
            // Load handler can query through them.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
            this.DoubleBuffered = true;
            // Sizes the form to the primary screen's working area, which leaves the taskbar
            // visible.
            this.Size = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
            // Registers this form as an application-wide message filter, so it sees messages for
            // every window in the application before they are dispatched.
            Application.AddMessageFilter(this);
            this.FormClosed += new FormClosedEventHandler(Form1_FormClosed);

            // Each pass overwrites voicename, so it ends up holding the last installed voice, or
            // keeps its old value if there are none.
            foreach (InstalledVoice v in speaker.GetInstalledVoices())
            {
                voicename = v.VoiceInfo.Name;
            }
        }
        /// <summary>
        /// Activates a child by asking the MDI client to step from a neighbouring child. With flag
        /// 0 the Win32 message activates the window after the given one, and with flag 1 the window
        /// before it. For a child at index 2, the neighbour is index 1 and the flag is 0, so the
        /// client moves on to index 2. A child at index 0 uses index 1 with flag 1 and steps back
        /// to index 0. A form not held by the client throws.
        /// </summary>
        public void ActivateMdiChild(Form childToActivate)
        {
            // Nothing is sent when the child is already active.
            if (this.ActiveMdiChild != childToActivate)
            {
                MdiClient mdiClient = GetMDIClient();
                int nMdiChilde = this.MdiChildren.Length;
                Control ctlMdiNextAcitve = null;
                int i = mdiClient.Controls.IndexOf(childToActivate);
                if (i < 0)
                {
                    throw new InvalidOperationException("MDIChild form not found");
                }
                else
                {
                    if (i == 0)
                    {
                        ctlMdiNextAcitve = mdiClient.Controls[1];
                    }
                    else
                    {
                        ctlMdiNextAcitve = mdiClient.Controls[i - 1];
                    }
                    int j = 0;
                    if (i == 0)
                    {
                        j = 1;
                    }
                    else
                    {
                        j = 0;
                    }
                    IntPtr wParam = new IntPtr(j);

                    SendMessage(mdiClient.Handle, WM_MDINEXT, ctlMdiNextAcitve.Handle, wParam);
                }
            }
        }
        /// <summary>
        /// Returns the first MdiClient among the form's direct controls. It throws when the form is
        /// not an MDI container.
        /// </summary>
        public MdiClient GetMDIClient()
        {
            foreach (Control c in this.Controls)
            {
                if (c is MdiClient)
                {
                    return (MdiClient)c;
                }
            }
            throw new InvalidOperationException("No MDIClient !!!");
        }
        /// <summary>
        /// Matches the exact runtime type, so a subclass of FormType is not counted, and it returns
        /// the first match in Application.OpenForms order.
        /// </summary>
        public Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;
        }
        /// <summary>
        /// Repaints the whole form after each size change so the stretched background is redrawn at
        /// the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }
        /// <summary>
        /// While maximized, non-client paint messages and messages with code 0x05 are dropped
        /// before the base window procedure sees them. In any other window state every message
        /// passes through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCPAINT && this.WindowState == FormWindowState.Maximized)
            {
                return; // ignore the paint
            }
            if (m.Msg == 0x05 && this.WindowState == FormWindowState.Maximized)
            {
                return; //ignore the resize
            }
            base.WndProc(ref m);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Keeps every extended style from the base class and only ORs in the extra bit.
                CreateParams c = base.CreateParams;
                c.ExStyle |= 0x2000000;
                return c;
            }
        }
        /// <summary>
        /// Copies the user id, level and the box's current text into fields; later edits to the box
        /// are not seen.
        /// </summary>
        public void ULCode(String txtuid, String ulevel, TextBox text1)
        {
            uid = txtuid;
            userlevel = ulevel;
            text = text1.Text;
        }
        /////////////////Set background image in mdi parent
        private void MdiClient_Paint(object sender, PaintEventArgs e)
        {
            // The image is stretched to fill the MDI client area; when loading it failed, the
            // field stays null and nothing is drawn.
            if (backgroundImg != null)
                e.Graphics.DrawImage(backgroundImg, ((Control)sender).ClientRectangle);
        }
        /// <summary>
        /// Sets DoubleBuffered through reflection because the property is protected on Control and
        /// MdiClient does not expose it publicly.
        /// </summary>
        private void EnableDoubleBuffering(Control control)
        {
            typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered",
                                                              System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                                                              null,
                                                              control,
                                                              new object[] { true });
        }
        /// <summary>
        /// Prepares the screen, reads the firm and enrolment data and then chooses the next screen.
        /// A SqlException anywhere in the block opens the connection-string form. Any other
        /// exception, including a missing image or an ID too short for the substrings below, ends
        /// in the administrator message.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            panel2.Visible = false;
            try
            {
                /////////////////Set background image in mdi parent
                backgroundImg = Image.FromFile("C:\\GMTSREPORTS\\garmentbg.jpg");
                this.BackgroundImage = new Bitmap("C:\\GMTSREPORTS\\garmentbg.jpg");
                txtUserId.Focus();

                // Menu and toolbar stay disabled until a login elsewhere enables them.
                this.MainMenuStrip.Enabled=false;
                this.toolStrip1.Enabled=false;

                xpos = label4.Location.X;
                ypos = label4.Location.Y;
                xpos1 = label27.Location.X;
                ypos1 = label27.Location.Y;
                mode = "Left-to-Right";
                mode1 = "Left-to-Right";
                timer3.Start();
                mname = System.Environment.MachineName;


                ///////////////Set background image in mdi parent
                foreach (Control ctl in this.Controls)
                {
                    MdiClient client = ctl as MdiClient;

                    if (client != null)
                    {
                        // Removing the handler before adding it keeps a single subscription if
                        // Load runs more than once.
                        client.Paint -= new PaintEventHandler(MdiClient_Paint);
                        client.Paint += new PaintEventHandler(MdiClient_Paint);
                        EnableDoubleBuffering(client);
                    }
                }

                panel1.Visible = false;
                // Each panel is centred as half the client width minus half its own width; a
                // 300-wide panel on a 1366-wide client lands at x = 683 - 150 = 533.
                panel3.Location = new Point(this.ClientSize.Width / 2 - this.panel3.Size.Width / 2, this.ClientSize.Height / 2 - this.panel3.Size.Height / 2);
                panel2.Location = new Point(this.ClientSize.Width / 2 - this.panel2.Size.Width / 2, this.ClientSize.Height / 2 - this.panel2.Size.Height / 2);

                pnlReminder.Location = new Point(this.ClientSize.Width / 2 - this.pnlReminder.Size.Width / 2, this.ClientSize.Height / 2 - this.pnlReminder.Size.Height / 2);
                // The Yes and No captions are set before Register is called.
                MessageBoxManager.Yes = "Modify";
                MessageBoxManager.No = "Delete";
                MessageBoxManager.Register();
                // Only the first row with User_Level 'T' is read. If there is none, firm, comcode,
                // cperson and comlocation keep their earlier values, and those values still feed
                // the greeting and the enrolment lookup.
                String ssqlerp = "select Company_Name,Company_Code,Contact_Person,Location from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(ssqlerp, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                    comcode = ds.Tables["PCS_INFO"].Rows[0]["Company_Code"].ToString();
                    cperson = ds.Tables["PCS_INFO"].Rows[0]["Contact_Person"].ToString();
                    comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }
                Play("Welcome " + cperson + " Please Enjoy TELRONO and make your business more effective and responsive");

                string sqlsw = "select SW_RunDate from AUTO_RunningDate";
                da = new SqlDataAdapter(sqlsw, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_RunningDate");
                if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                {
                    swrun = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                }

                // The processor and disk IDs feed the expected enrolment code built below.
                pid = HardwareInfo.GetProcessorId();
                hdid = HardwareInfo.GetHDDSerialNo();
                IniFile dfg = new IniFile(@"C:\GMTSREPORTS\AJB.ini");
                calcmnd = dfg.IniReadValue("AJB", "CALCMND");

                // Takes 7 characters of the processor ID from index 3 and 5 characters of the disk
                // ID from index 2. A processor ID of ABCDEFGHIJKL adds DEFGHIJ. IDs shorter than
                // 10 or 7 characters throw here.
                enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";

                // The enrolment row is found by machine name, location and firm, so it depends on
                // the PCS_INFO values read above.
                String sqlSelect = "select Status,Enroll_No,ExpiryDate,BegDays,ActiveFlash,Message,BalAmount,UActive from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(sqlSelect, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    // Expiry and UActive are stored encrypted and are decrypted before any
                    // comparison.
                    lexpdate = EDDate.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ExpiryDate"].ToString());
                    luactive = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["UActive"].ToString());
                    // A decrypted Status of False, or a stored enrolment code that differs from
                    // the one just built for this hardware, sends the user to Registration instead
                    // of the login.
                    if (EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Status"].ToString()).Equals("False") || EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()) != enroll)
                    {
                        Registration help = new Registration();
                        if (this.IsFormAlreadyOpen(typeof(Registration)) == null)
                        {
                            help.Owner = this;
                            help.Show();
                        }
                        else
                        {
                            help.BringToFront();
                            help.Focus();
                        }
                    }
                    else
                    {
                        if (EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFlash"].ToString()).Equals("True"))
                        {
                            // Compares days left with BegDays. Today is rebuilt from a dd/MM/yyyy
                            // string, so it falls at midnight; an expiry 10 days away with BegDays
                            // 15 gives 10 <= 15 and the reminder shows.
                            if (System.Convert.ToDateTime(lexpdate).Subtract(System.Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy"))).TotalDays <= System.Convert.ToDouble(ds.Tables["AUTOENROLL"].Rows[0]["BegDays"].ToString()))
                            {
                                pnlReminder.Visible = true;
                                // The label shows that day count with the message text stored in
                                // the row.
                                lbllicenseexp.Text = System.Convert.ToDateTime(lexpdate).Subtract(System.Convert.ToDateTime(DateTime.Now.ToString("dd / MM / yyyy"))).TotalDays.ToString() + " Days to go to expire license.";
                                lblMessage.Text = ds.Tables["AUTOENROLL"].Rows[0]["Message"].ToString();
                                // All three branches below end the same way: an optional UACTIVE
                                // refresh, then LOGINLOAD, then focus on the user id box. Only the
                                // reminder branch also shows the panel.
                                if (luactive == "True")
                                {
                                    UACTIVE();
                                }
                                LOGINLOAD();
                                this.txtUserId.Focus();
                            }
                            else
                            {
                                if (luactive == "True")
                                {
                                    UACTIVE();
                                }
                                LOGINLOAD();
                                this.txtUserId.Focus();
                            }
                        }
                        else
                        {
                            if (luactive == "True")
                            {
                                UACTIVE();
                            }
                            LOGINLOAD();
                            this.txtUserId.Focus();
                        }
                    }
                }
                else
                {
                    // No enrolment row for this machine opens the connection-string form.
                    ConnectionString frm3 = new ConnectionString();
                    if (this.IsFormAlreadyOpen(typeof(ConnectionString)) == null)
                    {
                        frm3.Owner = this;
                        frm3.Show();
                    }
                    else
                    {
                        frm3.BringToFront();
                        frm3.Focus();
                    }
                }
            }
            catch (SqlException se)
            {
                se.ToString();
                ConnectionString frm3 = new ConnectionString();
                if (this.IsFormAlreadyOpen(typeof(ConnectionString)) == null)
                {
                    frm3.Owner = this;
                    frm3.Show();
                }
                else
                {
                    frm3.BringToFront();
                    frm3.Focus();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("Please Run Software as Administrator");
            }
        }
        /// <summary>
        /// Fills the session list with every distinct session and clears the selection. It then
        /// sets the text to the first session marked active, and the company code to that of the
        /// first Admin row.
        /// </summary>
        private void LOGINLOAD()
        {
            try
            {
                string sqle = "select Session from AUTO_Session group by Session";
                da = new SqlDataAdapter(sqle, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    cmbSession.DataSource = ds.Tables["AUTO_Session"];
                    cmbSession.DisplayMember = "Session";
                    // Clearing the selection leaves the box empty when no session has Status
                    // 'True'.
                    cmbSession.SelectedIndex = -1;
                }

                string sqlt = "select Session from AUTO_Session where Status='True'";
                da = new SqlDataAdapter(sqlt, con);
                ds = new DataSet();
                // A new DataSet is used, so the list bound above keeps its own table.
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    cmbSession.Text = (ds.Tables["AUTO_Session"].Rows[0]["Session"].ToString());
                }
                String sqlcc = "select Company_Code from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlcc, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    cmbCCode.Text = ds.Tables["PCS_INFO"].Rows[0]["Company_Code"].ToString();
                }

            }
            catch (SqlException se)
            {
                System.Windows.Forms.MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes con itself, so this close only matters if something else
                // left it open.
                con.Close();
            }
        }
        /// <summary>
        /// Runs only when the internet check passes. If LICENSE_ACTIVE has a row for this firm,
        /// location, machine and enrolment code, it copies expiry, days, message, balance and flags
        /// into AUTOENROLL. It then logs the access online, copies the expiry into PCS_INFO and
        /// sets the T-level login Active or InActive. With no online row, the local Status becomes
        /// False, and the next load opens Registration. Every exception is caught and ignored.
        /// </summary>
        private void UACTIVE()
        {
            try
            {
                if (CheckInternetConnection())
                {
                    // Rows are matched on the plain enrolment code and the fixed software type
                    // Garment.
                    String sqlSelected = "select ExpiryDate,BegDays,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,Message from LICENSE_ACTIVE where Firm=@Firm and Location=@Location and MachineName=@MachineName and LicenseNo=@LicenseNo and SoftwareType=@SoftwareType";
                    da = new SqlDataAdapter(sqlSelected, oconn);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", enroll);
                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Garment");
                    dsOLICENSE = new DataSet();
                    da.Fill(dsOLICENSE, "LICENSE_ACTIVE");
                    if (dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        lactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();
                        // The local row is matched on the encrypted enrolment code, so
                        // EDLicense.Encrypt(enroll) has to produce the same text that was stored.
                        String sqlUpdate = "update AUTOENROLL set ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive where Machine_Name=@Machine_Name and Enroll_No=@Enroll_No and Firm=@Firm";
                        cmd = new SqlCommand(sqlUpdate, con);
                        // The online expiry is parsed and rewritten as dd/MM/yyyy before
                        // encryption, the same form Form1_Load decrypts and parses.
                        cmd.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(System.Convert.ToDateTime(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString()).ToString("dd/MM/yyyy")));
                        cmd.Parameters.AddWithValue("@BegDays", System.Convert.ToInt32(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString()));
                        cmd.Parameters.AddWithValue("@Message", dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString());
                        cmd.Parameters.AddWithValue("@BalAmount", dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString());
                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString()));
                        cmd.Parameters.AddWithValue("@UActive", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString()));
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Enroll_No", EDLicense.Encrypt(enroll));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        String udate = "update LICENSE_ACTIVE set LastRunningDate=@LastRunningDate, LastAccessTime=@LastAccessTime, AccessForm=@AccessForm where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and MachineName=@MachineName and Location=@Location and Firm=@Firm";
                        gcmd = new SqlCommand(udate, oconn);
                        // Stores today's date with no time part, and the clock time separately as
                        // text.
                        gcmd.Parameters.AddWithValue("@LastRunningDate", System.Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                        gcmd.Parameters.AddWithValue("@LastAccessTime", System.DateTime.Now.ToString("hh:mm:ss tt"));
                        gcmd.Parameters.AddWithValue("@AccessForm", "Login");
                        gcmd.Parameters.AddWithValue("@SoftwareType", "Garment");
                        gcmd.Parameters.AddWithValue("@LicenseNo", enroll);
                        gcmd.Parameters.AddWithValue("@MachineName", mname);
                        gcmd.Parameters.AddWithValue("@Location", comlocation);
                        gcmd.Parameters.AddWithValue("@Firm", firm);
                        // Each update opens and closes its connection right around
                        // ExecuteNonQuery; the finally block only closes con, not oconn.
                        oconn.Open();
                        gcmd.ExecuteNonQuery();
                        oconn.Close();

                        String exp = "update PCS_INFO set Expiry_Date=@Expiry_Date where User_Level='T'";
                        cmd = new SqlCommand(exp, con);
                        cmd.Parameters.AddWithValue("@Expiry_Date", EDDate.Encrypt(System.Convert.ToDateTime(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString()).ToString("dd/MM/yyyy")));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Only an Active value of exactly True makes the login Active; anything
                        // else, including an empty value, sets InActive.
                        if (lactive == "True")
                        {
                            String login = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and User_Level='T'";
                            cmd = new SqlCommand(login, con);
                            cmd.Parameters.AddWithValue("@Status", "Active");
                            cmd.Parameters.AddWithValue("@Company_Code", comcode);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            String login = "update AUTO_LOGIN set Status=@Status where Company_Code=@Company_Code and User_Level='T'";
                            cmd = new SqlCommand(login, con);
                            cmd.Parameters.AddWithValue("@Status", "InActive");
                            cmd.Parameters.AddWithValue("@Company_Code", comcode);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    else
                    {
                        String sqlUpdate = "update AUTOENROLL set Status=@Status where Machine_Name=@Machine_Name and Enroll_No=@Enroll_No and Firm=@Firm";
                        cmd = new SqlCommand(sqlUpdate, con);
                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Enroll_No", EDLicense.Encrypt(enroll));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reports true when a web page can be opened and false on any exception. The call runs on
        /// the caller's thread, so the load waits until it succeeds or fails.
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
        /// The tax template opens inside this window as an MDI child, while the other forms here
        /// open as separate owned windows.
        /// </summary>
        private void taxTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TaxTemplate txntax = new TaxTemplate();
            if (this.IsFormAlreadyOpen(typeof(TaxTemplate)) == null)
            {
                txntax.MdiParent = this;
                txntax.Show();
            }
            else
            {
                txntax.BringToFront();
                txntax.Focus();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // The company form opens as a window owned by this one, so it stays above the
                // login screen.
                CreateCompany help = new CreateCompany();
                if (this.IsFormAlreadyOpen(typeof(CreateCompany)) == null)
                {
                    help.Owner = this;
                    help.Show();
                }
                else
                {
                    help.BringToFront();
                    help.Focus();
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Closing this form raises FormClosed, which the constructor wired to Form1_FormClosed.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
