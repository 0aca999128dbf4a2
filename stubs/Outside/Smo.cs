// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo and .Common):
// the package served by NuGet crashes Mono. Backup.SqlBackup asks the server to take the backup
// with BACKUP DATABASE over System.Data.SqlClient, so the server itself writes the file.
// The server is reached by name with an integrated login, as SMO does; where that login cannot
// be used, the appSettings key "SmoConnectionString" of the running program's config gives the
// login (its data source and database are replaced by the server's name and master).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal string ConnectionString
        {
            get
            {
                string login = ConfigurationManager.AppSettings["SmoConnectionString"];
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(login ?? "");
                if (string.IsNullOrEmpty(login))
                {
                    builder.IntegratedSecurity = true;
                }
                builder.DataSource = Name;
                builder.InitialCatalog = "master";
                return builder.ConnectionString;
            }
        }
    }

    public enum BackupActionType
    {
        Database
    }

    public enum DeviceType
    {
        File
    }

    public class BackupDeviceList
    {
        internal readonly List<string> Files = new List<string>();

        public void AddDevice(string name, DeviceType deviceType)
        {
            Files.Add(name);
        }
    }

    public class Backup
    {
        public BackupActionType Action { get; set; }

        public string Database { get; set; }

        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        /// <summary>
        /// Runs BACKUP DATABASE for Database to every file device, on the given server. The
        /// backup set is appended to an existing file, as BACKUP does by default.
        /// </summary>
        public void SqlBackup(Server srv)
        {
            using (SqlConnection connection = new SqlConnection(srv.ConnectionString))
            using (SqlCommand command = new SqlCommand("", connection))
            {
                command.Parameters.AddWithValue("@database", Database);
                for (int i = 0; i < Devices.Files.Count; i++)
                {
                    command.Parameters.AddWithValue("@disk" + i, Devices.Files[i]);
                }
                command.CommandText = "BACKUP DATABASE @database TO "
                    + string.Join(", ", Devices.Files.Select((f, i) => "DISK = @disk" + i));
                // A backup can take longer than a query's default wait.
                command.CommandTimeout = 0;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }

    namespace RegSvrEnum
    {
        // Only named in using lines.
        internal static class NamespaceAnchor
        {
        }
    }
}

namespace Microsoft.SqlServer.Management.Common
{
    // Only named in using lines.
    internal static class NamespaceAnchor
    {
    }

    namespace RelativeFileSpecOperations
    {
        internal static class NamespaceAnchor
        {
        }
    }
}
