using System;
using System.Data.SqlClient;
using System.IO;
using POS.Class;

namespace POS
{
    /// <summary>
    /// The terminal's own (company) database. ConnectionString saves its settings to
    /// C:\GMTSREPORTS\TerminalInfo.txt as one Encrypt-ed line "database,server,user,password,1,1,1,1,1,1".
    /// </summary>
    public class DataLAccess
    {
        public const string TerminalInfoFile = @"C:\GMTSREPORTS\TerminalInfo.txt";

        public SqlConnection SqlCon { get; private set; }

        /// <summary>
        /// Builds SqlCon from the saved settings. Without the file every field stays empty, so the
        /// first statement fails with a SqlException and the caller asks for the settings.
        /// </summary>
        public void CreateConnection()
        {
            string[] fields = new string[] { "", "", "", "" };
            if (File.Exists(TerminalInfoFile))
            {
                fields = Decrypt(File.ReadAllText(TerminalInfoFile).Trim()).Split(',');
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.InitialCatalog = fields[0];
            builder.DataSource = fields[1];
            if (fields[2] == "")
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = fields[2];
                builder.Password = fields[3];
            }
            SqlCon = new SqlConnection(builder.ConnectionString);
        }

        public static string Encrypt(string text)
        {
            return Cipher.Encrypt(text, "TerminalInfo");
        }

        public static string Decrypt(string text)
        {
            return Cipher.Decrypt(text, "TerminalInfo");
        }
    }
}
