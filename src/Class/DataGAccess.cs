using System.Configuration;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// The licence database (table LICENSE_ACTIVE), on the server that the "Licence" connection
    /// string of the program's configuration names.
    /// </summary>
    public class DataGAccess
    {
        public SqlConnection SqlCon { get; private set; }

        public void CreateConnection()
        {
            ConnectionStringSettings licence = ConfigurationManager.ConnectionStrings["Licence"];
            SqlCon = new SqlConnection(licence == null ? "" : licence.ConnectionString);
        }
    }
}
