/*
 * Configures the database settings for a terminal and enrols the machine in licence tables. The
 * user picks a drive and enters the server, database, user and password, then presses Configure.
 * btnCreate_Click checks the fields and writes the encrypted settings to
 * C:\GMTSREPORTS\TerminalInfo.txt. It then reads the company row from PCS_INFO, builds an
 * enrolment number from processor and disk ids, updates or inserts rows in AUTOENROLL (on con) and
 * LICENSE_ACTIVE (on oconn), and sends an admin email. A non-blank password is first tested
 * against master, and any SqlException instead hands the drive combo and multiple-system flag to
 * CreateCompany and closes this form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using POS.Class;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// The button handler keeps its working values in the fields below during one click; firm,
    /// enroll, machinename and the rest are assigned fresh on each successful path before they are
    /// read.
    /// </summary>
    public class ConnectionString : Form
    {
        //delegate to pass the drive combo and the multiple system flag to another form
        public delegate void delPassData(ComboBox drive,string MS);

        //Class object
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// con starts as an unconfigured connection, which the finally block in btnCreate_Click can
        /// close without effect when validation stops the click early; the handler later replaces
        /// it with the master connection from dlac. The adapter and DataSet are rebuilt on every
        /// click and only ever hold PCS_INFO.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// The reader is only asked HasRows while con is open; the connection is closed right after
        /// that check.
        /// </summary>
        SqlDataReader readerEnroll;
        /// <summary>
        /// Replaced in the constructor by a connection built from dgac; every LICENSE_ACTIVE
        /// statement runs on it, while PCS_INFO and AUTOENROLL use con.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        DataSet ds;

        /// <summary>
        /// Each of these must have CreateConnection called before its SqlCon is read: the
        /// constructor does it for dgac, btnCreate_Click does it for dlac.
        /// </summary>
        DataGAccess dgac = new DataGAccess();
        DataLAccess dlac = new DataLAccess();

        string comlocation;
        /// <summary>
        /// Holds the string "True" or "False" to match the string parameter of delPassData; it is
        /// set before any database call, so the SqlException handler always has a value to pass on.
        /// </summary>
        string mscheck;
       
        /// <summary>
        /// pid and hdid come from HardwareInfo and feed both the enrolment number and the body of
        /// the admin email.
        /// </summary>
        string pid;
        string hdid;
        /// <summary>
        /// strHostName keeps the first host address only when it is IPv6, otherwise "". pip keeps
        /// the first IPv4 address or "". padd holds the joined MAC addresses and keeps its previous
        /// value when no Ethernet adapter is up.
        /// </summary>
        string strHostName;
        string pip;
        string padd;
        /// <summary>
        /// enroll is the plain enrolment number written to LICENSE_ACTIVE and the email;
        /// encryptenroll is its EDLicense form stored in AUTOENROLL.
        /// </summary>
        string enroll;
        string encryptenroll;
        /// <summary>
        /// Holds the decrypted Expiry_Date text, which must parse with Convert.ToDateTime for
        /// either insert to succeed.
        /// </summary>
        string expiryDate;
        string machinename;
        string firm;


        /// <summary>
        /// One ToolTip serves all validation messages; ToolTipTitle is set before each Show, and
        /// clicking the drive combo hides it.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnCreate;
        private Button btnClose;
        private TextBox txtServernm;
        private TextBox txtDBName;
        private TextBox txtUserId;
        private TextBox txtPwd;
        private Label label5;
        private Label label6;
        private ComboBox cmbDrive;
        private Label label7;
        private CheckBox mulsysCheck;

        /// <summary>
        /// dgac.CreateConnection has to run before SqlCon is read, so oconn gets its connection
        /// string ahead of InitializeComponent; nothing here catches a failure, so it reaches
        /// whoever creates the form.
        /// </summary>
        public ConnectionString()
        {
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        //Form Load Methods
        private void ConnectionString_Load(object sender, System.EventArgs e)
        {
            // Makes the drive combo the control that holds focus when the form first appears.
            this.ActiveControl = cmbDrive;

            txtServernm.Focus();

            //Call To Disk Drive Loading
            string[] drives = System.Environment.GetLogicalDrives();

            // GetLogicalDrives returns root paths such as "C:\" and "D:\"; each one becomes a
            // single item in the combo.
            for (int i = 0; i < drives.Length; i++)
            {
                //Display each drive in combo box
                cmbDrive.Items.Add(drives[i]);
            }
        }

        //Connection Button Methods
        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            // Everything below runs in one try: a SqlException opens CreateCompany, any other
            // exception ends the click with no message, and finally always closes con.
            try
            {              
                // Checks run in the order drive, server, database, user id; the first blank one
                // gets a tooltip and focus and the click does nothing more. The password is
                // allowed to be blank.
                if (string.IsNullOrEmpty(cmbDrive.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Choose Drive", cmbDrive);
                    cmbDrive.Focus();
                }
                else if (string.IsNullOrEmpty(txtServernm.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Name", txtServernm);
                    txtServernm.Focus();
                }
                else if (string.IsNullOrEmpty(txtDBName.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Database Name", txtDBName);
                    txtDBName.Focus();
                }
                else if (string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server ID", txtUserId);
                    txtUserId.Focus();
                }
                else
                {
                    // The checkbox is read only here, and the resulting text is used only by the
                    // SqlException handler.
                    if (mulsysCheck.Checked)
                    {
                        mscheck = "True";
                    }
                    else
                    {
                        mscheck = "False";
                    }

                    // The user id was already required above, so this branch runs exactly when the
                    // password is blank; it skips TestConnection and goes straight to the master
                    // database.
                    if (string.IsNullOrEmpty(txtUserId.Text.Trim()) || string.IsNullOrEmpty(txtPwd.Text.Trim()))
                    {

                        string strFile;
                        string strFolder;

                        // Builds one comma-joined line of database, server, user and password
                        // followed by six fixed "1" fields. Example: Shop, SRV01, sa and a blank
                        // password give "Shop,SRV01,sa,,1,1,1,1,1,1".
                        strFile = txtDBName.Text.Trim();
                        strFile = strFile + "," + txtServernm.Text.Trim();
                        strFile = strFile + "," + txtUserId.Text.Trim();
                        strFile = strFile + "," + txtPwd.Text.Trim();
                        strFile = strFile + ",1,1,1,1,1,1";

                        // The path is fixed and does not use the chosen drive; if C:\GMTSREPORTS
                        // does not exist, CreateText throws and the general catch ends the click.
                        strFolder = @"C:\GMTSREPORTS\TerminalInfo.txt";

                        //if the file exists, delete it
                        if (File.Exists(strFolder))
                        {
                            File.Delete(strFolder);
                        }

                        // The file holds a single encrypted line and is written before any
                        // database call, so it remains even if the steps below fail.
                        using (StreamWriter sw = File.CreateText(@strFolder))
                        {
                            //write directly to file
                            sw.WriteLine(DataLAccess.Encrypt(strFile));
                        }

                        //Connection To Mater Database
                        dlac.CreateConnection();
                        // From here con points at the master database; the adapter opens and
                        // closes it on its own during Fill.
                        con = new SqlConnection(dlac.SqlCon.ConnectionString);

                        string Str = "select Company_Name,Expiry_Date,Location from PCS_INFO where User_Level='T'";
                        da = new SqlDataAdapter(Str, con);
                        ds = new DataSet();
                        da.Fill(ds, "PCS_INFO");

                        // Only the first row with User_Level 'T' is used; when there are no rows
                        // nothing else happens and the form stays open without a message.
                        if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                        {

                            firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                            // Expiry_Date is stored encrypted and is turned back into text through
                            // EDDate.
                            expiryDate = EDDate.Decrypt(ds.Tables["PCS_INFO"].Rows[0]["Expiry_Date"].ToString());
                            comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();

                            pid = HardwareInfo.GetProcessorId();
                            hdid = HardwareInfo.GetHDDSerialNo();

                            string MAC = "";
                            // Concatenates the MAC of each Ethernet adapter that is up, in
                            // enumeration order. Example: adapters 001122334455 and 66778899AABB
                            // give padd "Physical Address :00112233445566778899AABB".
                            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                            {
                                if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.OperationalStatus == OperationalStatus.Up)
                                {
                                    MAC += nic.GetPhysicalAddress().ToString();
                                    padd = "Physical Address :" + MAC;
                                }
                            }

                            // Only the first address is examined; an empty AddressList throws
                            // IndexOutOfRangeException, which the general catch absorbs.
                            System.Net.IPAddress[] add = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                            if (add[0].AddressFamily == AddressFamily.InterNetworkV6)
                            {
                                strHostName = add[0].ToString();
                            }
                            else
                                strHostName = "";

                            string hostName = "";
                            // A second host lookup; the loop stops at the first IPv4 address, and
                            // pip becomes "" when there is none.
                            foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                            {
                                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    hostName = ip.ToString();
                                    break;
                                }
                            }

                            if (hostName == "")
                                pip = "";
                            else
                                pip = hostName;

                            // Needs pid of at least 10 characters and hdid of at least 7,
                            // otherwise Substring throws and the general catch ends the click.
                            // Example: pid "ABCDEFGHIJKL" gives "DEFGHIJ", hdid "0123456789" gives
                            // "23456", so enroll is "AUTODEFGHIJTELRONO234562015POS".
                            enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";
                            // The encrypted number goes to AUTOENROLL, while the plain enroll goes
                            // to LICENSE_ACTIVE and the email.
                            encryptenroll = EDLicense.Encrypt(enroll);

                            // The machine name, together with location and firm from PCS_INFO, is
                            // the key for every lookup and update below.
                            machinename = Environment.MachineName;

                            // ExecuteReader needs an open connection, so con is opened by hand
                            // here; HasRows is read before Close because the reader cannot be used
                            // once its connection is closed.
                            con.Open();
                            string strr = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(strr, con);
                            cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                            cmd.Parameters.AddWithValue("@Location", comlocation);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            readerEnroll = cmd.ExecuteReader();
                            bool enrolled = readerEnroll != null && readerEnroll.HasRows;
                            con.Close();

                            // An existing AUTOENROLL row for this machine, location and firm means
                            // re-enrolment, so both tables are updated with the new number instead
                            // of inserting new rows.
                            if (enrolled)
                            {

                                SqlCommand acmd = new SqlCommand("update AUTOENROLL set Enroll_No=@Enroll_No,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                                acmd.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                // AUTOENROLL's Status is reset to the encrypted "False", while
                                // LICENSE_ACTIVE below gets Active='True'.
                                acmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                acmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                acmd.Parameters.AddWithValue("@Location", comlocation);
                                acmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                acmd.ExecuteNonQuery();
                                con.Close();

                                // Runs on oconn and also matches SoftwareType; if no row matches,
                                // ExecuteNonQuery changes nothing and raises no error.
                                SqlCommand anmd = new SqlCommand("update LICENSE_ACTIVE set LicenseNo=@LicenseNo,Active='True' where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                                anmd.Parameters.AddWithValue("@LicenseNo", enroll);
                                anmd.Parameters.AddWithValue("@MachineName", machinename);
                                anmd.Parameters.AddWithValue("@Location", comlocation);
                                anmd.Parameters.AddWithValue("@Firm", firm);
                                anmd.Parameters.AddWithValue("@SoftwareType", "Garment");
                                oconn.Open();
                                anmd.ExecuteNonQuery();
                                oconn.Close();
                            }
                            else
                            {

                                // New machine: AUTOENROLL gets BegDays 7 and BalAmount 0 as SQL
                                // literals, the install date as dd/MM/yyyy text, and every flag
                                // column as EDIActive-encrypted "False".
                                SqlCommand dcmd = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,Enroll_No,BalAmount,Status,ActiveFlash,ActiveSms,UActive)values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,'7',@Enroll_No,'0',@Status,@ActiveFlash,@ActiveSms,@UActive)", con);
                                dcmd.Parameters.AddWithValue("@Firm", firm);
                                dcmd.Parameters.AddWithValue("@Location", comlocation);
                                dcmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                dcmd.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                                // The decrypted expiry text is parsed and re-encrypted as
                                // dd/MM/yyyy; text that Convert.ToDateTime cannot parse throws
                                // FormatException into the general catch.
                                dcmd.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt((Convert.ToDateTime(expiryDate)).ToString("dd/MM/yyyy")));
                                dcmd.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                dcmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                dcmd.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt("False"));
                                dcmd.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt("False"));
                                dcmd.Parameters.AddWithValue("@UActive", EDIActive.Encrypt("False"));
                                con.Open();
                                dcmd.ExecuteNonQuery();
                                con.Close();


                                // LICENSE_ACTIVE gets the same machine unencrypted on oconn, with
                                // zero amounts, Active "True", BegDays 7 and typed DateTime values
                                // for the dates.
                                SqlCommand sqcmd = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive)values(@Firm,@Location, @MachineName, @InstallDate, @ExpiryDate, @BegDays, @SoftwareType, @LicenseNo, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive)", oconn);

                                sqcmd.Parameters.AddWithValue("@Firm", firm);
                                sqcmd.Parameters.AddWithValue("@Location", comlocation);
                                sqcmd.Parameters.AddWithValue("@MachineName", machinename);
                                // Formatting to dd/MM/yyyy and parsing back drops the time of day;
                                // the parse uses the current culture.
                                sqcmd.Parameters.AddWithValue("@InstallDate", (Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy"))));
                                sqcmd.Parameters.AddWithValue("@ExpiryDate", Convert.ToDateTime(expiryDate));
                                sqcmd.Parameters.AddWithValue("@BegDays", 7);
                                sqcmd.Parameters.AddWithValue("@SoftwareType", "Garment");
                                sqcmd.Parameters.AddWithValue("@LicenseNo", enroll);
                                sqcmd.Parameters.AddWithValue("@TotalAmount", "0");
                                sqcmd.Parameters.AddWithValue("@PayAmount", "0");
                                sqcmd.Parameters.AddWithValue("@BalAmount", "0");
                                sqcmd.Parameters.AddWithValue("@Active", "True");
                                sqcmd.Parameters.AddWithValue("@ActiveFlash", "False");
                                sqcmd.Parameters.AddWithValue("@ActiveSms", "False");
                                sqcmd.Parameters.AddWithValue("@UActive", "False");
                                oconn.Open();
                                sqcmd.ExecuteNonQuery();
                                oconn.Close();


                            }


                            //email trigger to admin
                            string strSmtpServer = "admin@mail.example";
                            string strSubject = "New Company Information";
                            // The body carries the plain enroll together with the raw processor
                            // and disk ids.
                            string strBody = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + "  Enroll No. :" + (enroll);

                            //Call to mail sent
                            SendAdminMail.SendAdminEmail(strSmtpServer, strSubject, strBody);


                            // Closing the owner also closes this owned form. The form must be
                            // shown with an owner, otherwise Owner is null and the general catch
                            // swallows the NullReferenceException after all the writes and the
                            // email.
                            Owner.Close();
                        }
                    }
                    else
                    {
                        // With a password, the credentials are first proven against master; on
                        // success the same file, lookup, enrolment and email steps as the
                        // blank-password branch run.
                        if (TestConnection())
                        {
                            string strFile;
                            string strFolder;

                            strFile = txtDBName.Text.Trim();
                            strFile = strFile + "," + txtServernm.Text.Trim();
                            strFile = strFile + "," + txtUserId.Text.Trim();
                            strFile = strFile + "," + txtPwd.Text.Trim();
                            strFile = strFile + ",1,1,1,1,1,1";
                            strFolder = @"C:\GMTSREPORTS\TerminalInfo.txt";

                            if (File.Exists(strFolder))
                            {
                                File.Delete(strFolder);
                            }

                            using (StreamWriter sw = File.CreateText(@strFolder))
                            {
                                //write directly to file
                                sw.WriteLine(DataLAccess.Encrypt(strFile));
                            }

                            //Connection To Mater Database
                            dlac.CreateConnection();
                            con = new SqlConnection(dlac.SqlCon.ConnectionString);

                            string Str = "select Company_Name,Expiry_Date,Location from PCS_INFO where User_Level='T'";
                            da = new SqlDataAdapter(Str, con);
                            ds = new DataSet();
                            da.Fill(ds, "PCS_INFO");

                            // As in the other branch, a missing PCS_INFO row leaves the form open
                            // without a message.
                            if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                            {

                                firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                                expiryDate = EDDate.Decrypt(ds.Tables["PCS_INFO"].Rows[0]["Expiry_Date"].ToString());
                                comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();


                                pid = HardwareInfo.GetProcessorId();
                                hdid = HardwareInfo.GetHDDSerialNo();

                                string MAC = "";
                                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                                {
                                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.OperationalStatus == OperationalStatus.Up)
                                    {
                                        MAC += nic.GetPhysicalAddress().ToString();
                                        padd = "Physical Address :" + MAC;
                                    }
                                }

                                System.Net.IPAddress[] add = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                                if (add[0].AddressFamily == AddressFamily.InterNetworkV6)
                                {
                                    strHostName = add[0].ToString();
                                }
                                else
                                    strHostName = "";

                                string hostName = "";
                                foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                                {
                                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                    {
                                        hostName = ip.ToString();
                                        break;
                                    }
                                }

                                if (hostName == "")
                                    pip = "";
                                else
                                    pip = hostName;

                                enroll = "AUTO" + pid.Substring(3, 7) + "TELRONO" + hdid.Substring(2, 5) + "2015POS";

                                encryptenroll = EDLicense.Encrypt(enroll);

                                machinename = Environment.MachineName;

                                con.Open();
                                string strr = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(strr, con);
                                cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                cmd.Parameters.AddWithValue("@Location", comlocation);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                readerEnroll = cmd.ExecuteReader();
                                bool enrolled = readerEnroll != null && readerEnroll.HasRows;
                                con.Close();

                                if (enrolled)
                                {

                                    SqlCommand acmd = new SqlCommand("update AUTOENROLL set Enroll_No=@Enroll_No,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                                    acmd.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                    acmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                    acmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                    acmd.Parameters.AddWithValue("@Location", comlocation);
                                    acmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    acmd.ExecuteNonQuery();
                                    con.Close();

                                    SqlCommand anmd = new SqlCommand("update LICENSE_ACTIVE set LicenseNo=@LicenseNo,Active='True' where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                                    anmd.Parameters.AddWithValue("@LicenseNo", enroll);
                                    anmd.Parameters.AddWithValue("@MachineName", machinename);
                                    anmd.Parameters.AddWithValue("@Location", comlocation);
                                    anmd.Parameters.AddWithValue("@Firm", firm);
                                    anmd.Parameters.AddWithValue("@SoftwareType", "Garment");
                                    oconn.Open();
                                    anmd.ExecuteNonQuery();
                                    oconn.Close();
                                }
                                else
                                {

                                    SqlCommand dcmd = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,Enroll_No,BalAmount,Status,ActiveFlash,ActiveSms,UActive)values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,'7',@Enroll_No,'0',@Status,@ActiveFlash,@ActiveSms,@UActive)", con);
                                    dcmd.Parameters.AddWithValue("@Firm", firm);
                                    dcmd.Parameters.AddWithValue("@Location", comlocation);
                                    dcmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                    dcmd.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                                    dcmd.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt((Convert.ToDateTime(expiryDate)).ToString("dd/MM/yyyy")));
                                    dcmd.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                    dcmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                    dcmd.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt("False"));
                                    dcmd.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt("False"));
                                    dcmd.Parameters.AddWithValue("@UActive", EDIActive.Encrypt("False"));
                                    con.Open();
                                    dcmd.ExecuteNonQuery();
                                    con.Close();


                                    SqlCommand sqcmd = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive)values(@Firm,@Location,@MachineName, @InstallDate, @ExpiryDate, @BegDays, @SoftwareType, @LicenseNo, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive)", oconn);
                                    sqcmd.Parameters.AddWithValue("@Firm", firm);
                                    sqcmd.Parameters.AddWithValue("@Location", comlocation);
                                    sqcmd.Parameters.AddWithValue("@MachineName", machinename);
                                    sqcmd.Parameters.AddWithValue("@InstallDate", (Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy"))));
                                    sqcmd.Parameters.AddWithValue("@ExpiryDate", Convert.ToDateTime(expiryDate));
                                    sqcmd.Parameters.AddWithValue("@BegDays", 7);
                                    sqcmd.Parameters.AddWithValue("@SoftwareType", "Garment");
                                    sqcmd.Parameters.AddWithValue("@LicenseNo", enroll);
                                    sqcmd.Parameters.AddWithValue("@TotalAmount", "0");
                                    sqcmd.Parameters.AddWithValue("@PayAmount", "0");
                                    sqcmd.Parameters.AddWithValue("@BalAmount", "0");
                                    sqcmd.Parameters.AddWithValue("@Active", "True");
                                    sqcmd.Parameters.AddWithValue("@ActiveFlash", "False");
                                    sqcmd.Parameters.AddWithValue("@ActiveSms", "False");
                                    sqcmd.Parameters.AddWithValue("@UActive", "False");
                                    oconn.Open();
                                    sqcmd.ExecuteNonQuery();
                                    oconn.Close();



                                }


                                //email trigger to admin
                                string strSmtpServer = "admin@mail.example";
                                string strSubject = "New Company Information";
                                string strBody = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + "  Enroll No. :" + (enroll);

                                //Call to mail sent
                                SendAdminMail.SendAdminEmail(strSmtpServer, strSubject, strBody);


                                Owner.Close();
                            }
                        }
                        else
                        {
                            // Reached whenever TestConnection fails for any reason, such as a bad
                            // server name, a bad login or no network; nothing has been written at
                            // this point.
                            System.Windows.Forms.MessageBox.Show("Wrong Credential");
                        }
                    }

                }
            }
            catch (SqlException sql)
            {
                // Any SqlException after validation lands here, whether from Fill, the reader or
                // an insert or update, and possibly after the settings file or some rows were
                // already written. The exception text is kept only in this local.
                string messageBoxText1 = sql.ToString();

                //CallCreate
                CreateCompany ioc = new CreateCompany();
                // CreateCompany receives the drive combo and flag through GETDRIVE before it is
                // shown and this form closes.
                delPassData del = ioc.GETDRIVE;
                del(cmbDrive,mscheck);
                ioc.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                // Other failures, such as file I/O, date parsing, Substring or a null Owner, end
                // the click silently and leave the form open.
                string messageBoxText1 = ex.ToString();
            }
            finally
            {
                // Runs on every path, including early validation exits; Close on a SqlConnection
                // that is unopened or already closed does nothing.
                con.Close();
            }
           
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closes only this form; a successful configure instead closes the owner.
            Close();
        }

        /// <summary>
        /// Opens a throwaway connection to the master catalog on the entered server with the
        /// entered SQL login, not to the typed database, and reports whether Open succeeded; every
        /// exception becomes false.
        /// </summary>
        public bool TestConnection()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = txtServernm.Text.Trim();
            builder.InitialCatalog = "master";
            builder.UserID = txtUserId.Text.Trim();
            builder.Password = txtPwd.Text.Trim();
            // This local con hides the field of the same name, so the connection used by
            // btnCreate_Click is not touched.
            SqlConnection con = new SqlConnection(builder.ConnectionString);

            try
            {
                using (con)
                {

                    con.Open();
                    // Returning from inside the using block still disposes the connection, and the
                    // finally block still runs.
                    return true;
                }
            }
            catch (Exception ex)
            {
                string message = ex.ToString();
            }
            finally
            {
                con.Close();
            }
            return false;
        }

        private void ConnectionString_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this sees Enter from any child control. Focus moves forward
            // through tab stops with wrap-around by TabIndex: server 6, database 7, user 8,
            // password 9, checkbox 10, Configure 11, Close 12, drive 13, then back to server;
            // labels are not tab stops.
            if (e.KeyCode == Keys.Enter)
            {
                //suppresses the beep sound
                e.SuppressKeyPress = true;

                //move to the next control
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

        }

        private void cmbDrive_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards typed characters, so free text cannot be entered into the drive box.
            e.Handled = true;
        }

        private void cmbDrive_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears the "Please Choose Drive" tooltip when the user clicks the combo to pick a
            // drive.
            tooltip.Hide(cmbDrive);
        }

        /// <summary>
        /// InitializeComponent never assigns components, so the disposing branch is skipped and
        /// base.Dispose releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit in a column at x=17, inputs at x=144, and both buttons at y=216. The password
        /// box masks its text, KeyPreview sends keys to ConnectionString_KeyDown, and the Load,
        /// KeyDown, button and combo handlers are all attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtServernm = new System.Windows.Forms.TextBox();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbDrive = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mulsysCheck = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "SERVER NAME";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(17, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "DATABASE NAME";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(17, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "USER ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(17, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "PASSWORD";
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCreate.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.Image = global::POS.Properties.Resources.ok;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCreate.Location = new System.Drawing.Point(114, 216);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(91, 45);
            this.btnCreate.TabIndex = 11;
            this.btnCreate.Text = "Configure..";
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(204, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 45);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtServernm
            // 
            this.txtServernm.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServernm.Location = new System.Drawing.Point(144, 71);
            this.txtServernm.Name = "txtServernm";
            this.txtServernm.Size = new System.Drawing.Size(151, 26);
            this.txtServernm.TabIndex = 6;
            // 
            // txtDBName
            // 
            this.txtDBName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBName.Location = new System.Drawing.Point(144, 99);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(151, 26);
            this.txtDBName.TabIndex = 7;
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.Location = new System.Drawing.Point(144, 127);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(151, 26);
            this.txtUserId.TabIndex = 8;
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwd.Location = new System.Drawing.Point(144, 155);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(151, 26);
            this.txtPwd.TabIndex = 9;
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(17, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Database Configuration......";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(17, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 15);
            this.label6.TabIndex = 12;
            this.label6.Text = "CHOOSE DRIVE";
            // 
            // cmbDrive
            // 
            this.cmbDrive.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDrive.FormattingEnabled = true;
            this.cmbDrive.Location = new System.Drawing.Point(144, 43);
            this.cmbDrive.Name = "cmbDrive";
            this.cmbDrive.Size = new System.Drawing.Size(82, 26);
            this.cmbDrive.TabIndex = 13;
            this.cmbDrive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDrive_KeyPress);
            this.cmbDrive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbDrive_MouseClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(17, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "MULTIPLE SYSTEM";
            // 
            // mulsysCheck
            // 
            this.mulsysCheck.AutoSize = true;
            this.mulsysCheck.Location = new System.Drawing.Point(144, 188);
            this.mulsysCheck.Name = "mulsysCheck";
            this.mulsysCheck.Size = new System.Drawing.Size(15, 14);
            this.mulsysCheck.TabIndex = 10;
            this.mulsysCheck.UseVisualStyleBackColor = true;
            // 
            // ConnectionString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(308, 282);
            this.Controls.Add(this.mulsysCheck);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbDrive);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.txtDBName);
            this.Controls.Add(this.txtServernm);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionString";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CONNECTING DATABASE";
            this.Load += new System.EventHandler(this.ConnectionString_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectionString_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



    }
}
