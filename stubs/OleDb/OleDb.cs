// Stand-in for the Excel OLE DB provider (Microsoft.ACE.OLEDB.12.0) that ImportMenuItems reads its
// Inventory sheet through with System.Data.OleDb; Mono has neither. It opens the workbook named by
// the connection string's Data Source with EPPlus and reads "select * from [Sheet$]" as the provider
// does with Excel 12.0 properties (HDR=YES): the first row of the used range holds the headings and
// the rows under it are the data, an empty cell reads as DBNull. It is compiled into POS, so its
// types take the place of System.Data's (warning CS0436, silenced in POS.csproj).
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using OfficeOpenXml;

namespace System.Data.OleDb
{
    /// <summary>The workbook of the connection string's Data Source.</summary>
    public class OleDbConnection
    {
        private readonly string dataSource;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            dataSource = (string)builder["Data Source"];
        }

        internal ExcelPackage Package { get; private set; }

        public void Open()
        {
            Package = new ExcelPackage(new FileInfo(dataSource));
        }

        /// <summary>Closing a connection that is not open does nothing.</summary>
        public void Close()
        {
            if (Package != null)
            {
                Package.Dispose();
                Package = null;
            }
        }
    }

    public class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        /// <summary>The rows of the sheet named in "select * from [Sheet$]".</summary>
        public OleDbDataReader ExecuteReader()
        {
            string name = Regex.Match(commandText, @"\[(.*)\$\]").Groups[1].Value;
            ExcelWorksheet sheet = connection.Package.Workbook.Worksheets[name];
            if (sheet == null)
            {
                throw new InvalidOperationException("The workbook has no sheet '" + name + "$'.");
            }
            return new OleDbDataReader(sheet);
        }
    }

    /// <summary>Reads the data rows of a sheet, under its heading row, one at a time.</summary>
    public class OleDbDataReader
    {
        private readonly ExcelWorksheet sheet;
        private int row;

        internal OleDbDataReader(ExcelWorksheet sheet)
        {
            this.sheet = sheet;
            row = sheet.Dimension == null ? 0 : sheet.Dimension.Start.Row;
        }

        public bool Read()
        {
            if (sheet.Dimension == null || row >= sheet.Dimension.End.Row)
            {
                return false;
            }
            row++;
            return true;
        }

        /// <summary>The value of the current row's column at that ordinal, counted from the used range's first column.</summary>
        public object this[int ordinal]
        {
            get
            {
                if (ordinal < 0 || ordinal >= sheet.Dimension.Columns)
                {
                    throw new IndexOutOfRangeException("The sheet has " + sheet.Dimension.Columns + " columns, no column " + ordinal + ".");
                }
                return sheet.Cells[row, sheet.Dimension.Start.Column + ordinal].Value ?? DBNull.Value;
            }
        }
    }
}
