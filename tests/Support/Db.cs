using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;

namespace POS.Tests
{
    /// <summary>
    /// The database of the tests: the SQL Server stand-in that tests/run.sh starts, reached the way
    /// the program reaches it, through C:\GMTSREPORTS\TerminalInfo.txt in the working folder.
    /// </summary>
    public static class Db
    {
        /// <summary>The settings file keeps no port (its fields are comma-separated), so the server listens on 1433.</summary>
        public static readonly string Server = "127.0.0.1";
        public static readonly string Name = Environment.GetEnvironmentVariable("POS_DB") ?? "POS";

        public static string ConnectionString
        {
            get { return "Data Source=" + Server + ";Initial Catalog=" + Name + ";User ID=sa;Password=sa"; }
        }

        /// <summary>Points the program's settings file at the test database, as ConnectionString saves it.</summary>
        public static void Use()
        {
            File.WriteAllText(DataLAccess.TerminalInfoFile, DataLAccess.Encrypt(Name + "," + Server + ",sa,sa,1,1,1,1,1,1"));
        }

        static SqlCommand Command(SqlConnection con, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Runs a statement; args are name, value pairs of its parameters.</summary>
        public static int Exec(string sql, params object[] args)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                return Command(con, sql, args).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                return Command(con, sql, args).ExecuteScalar();
            }
        }

        public static DataTable Table(string sql, params object[] args)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(Command(con, sql, args)).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// The text of the POS.bak that a backup to the program's default drive left: the program
        /// names its folder D:\..._BackUp, which Mono takes as one name in the working folder, where
        /// tests/run.sh has the server take the backup path from too; null when there is none.
        /// </summary>
        public static string Backup()
        {
            string file = Directory.GetDirectories(Environment.CurrentDirectory, @"D:\*_BackUp").Select(d => Path.Combine(d, "POS.bak")).SingleOrDefault(File.Exists);
            return file == null ? null : Encoding.UTF8.GetString(File.ReadAllBytes(file));
        }

        /// <summary>Removes the default drive's backup folder that Backup reads.</summary>
        public static void RemoveBackup()
        {
            foreach (string folder in Directory.GetDirectories(Environment.CurrentDirectory, @"D:\*_BackUp"))
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
