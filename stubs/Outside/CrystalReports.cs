// Stand-in for Crystal Reports for .NET (CrystalDecisions.CrystalReports.Engine, .Shared,
// .ReportSource and .Windows.Forms), which is not on NuGet and does not run under Mono.
// It draws no report layout: a ReportDocument keeps the file name, the data table and the
// parameter values it is handed (subreports too), the viewer shows those rows and values, Export
// writes the rows as CSV to a disk file and PrintToPrinter hands the report to Outside.Printer.
// A report file that is on the disk is read as the stand-in's own plain layout: the fields that
// Export writes, one a line (see Field). Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly Dictionary<string, object> parameterValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private Subreports subreports;
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;
        private string[] fields;

        public ReportDocument()
        {
            Name = "";
        }

        internal ReportDocument(string name)
        {
            Name = name;
        }

        /// <summary>The report file passed to Load; null before Load.</summary>
        public string FileName { get; private set; }

        /// <summary>A copy of the table passed to SetDataSource; null before it.</summary>
        public DataTable DataSource { get; private set; }

        /// <summary>Parameter values by name (case-insensitive), in the order first set.</summary>
        public IReadOnlyDictionary<string, object> ParameterValues
        {
            get { return parameterValues; }
        }

        /// <summary>The subreport name ("" for a main report).</summary>
        public string Name { get; internal set; }

        public Subreports Subreports
        {
            get { return subreports ?? (subreports = new Subreports()); }
        }

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition ?? (reportDefinition = new ReportDefinition()); }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition ?? (dataDefinition = new DataDefinition(this)); }
        }

        // A report file is read only where it is on the disk (under Mono the program's Windows
        // paths are file names in the working folder); its lines are the fields Export writes.
        // Without the file every column of the rows is written.
        public void Load(string filename)
        {
            FileName = filename;
            fields = File.Exists(filename) ? File.ReadAllLines(filename).Where(l => l.Trim().Length > 0).ToArray() : null;
        }

        // The rows are copied, as the report takes its data when it is handed over.
        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable == null ? null : dataTable.Copy();
        }

        public void SetParameterValue(string name, object val)
        {
            parameterValues[name] = val;
        }

        public void SetParameterValue(string name, object val, string subreport)
        {
            Subreports.Named(subreport).SetParameterValue(name, val);
        }

        /// <summary>
        /// Hands the report to the printer stand-in, which records it as a file; start and end
        /// page 0 mean all pages.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Report: " + FileName);
            text.AppendLine("Copies: " + nCopies + ", collated: " + collated + ", pages: " + startPageN + "-" + endPageN);
            foreach (string line in Describe())
            {
                text.AppendLine(line);
            }
            text.AppendLine("Rows:");
            if (DataSource != null)
            {
                text.AppendLine(CsvLine(DataSource.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName)));
                foreach (string line in CsvRows(DataSource))
                {
                    text.AppendLine(line);
                }
            }
            Outside.Printer.Print(PrintOptions.PrinterName, ShortName(FileName), text.ToString());
        }

        /// <summary>
        /// Writes the data source's rows, one CSV line each with no heading line, to the disk file
        /// named in the options: the report file's fields in its order, or every column without
        /// one. Other formats and destinations are not supported.
        /// </summary>
        public void Export(ExportOptions options)
        {
            DiskFileDestinationOptions disk = options.ExportDestinationOptions as DiskFileDestinationOptions;
            if (options.ExportFormatType != ExportFormatType.CharacterSeparatedValues
                || options.ExportDestinationType != ExportDestinationType.DiskFile || disk == null)
            {
                throw new NotSupportedException("Only a CSV export to a disk file is supported.");
            }
            File.WriteAllLines(disk.DiskFileName, DataSource == null ? new string[0]
                : fields == null ? CsvRows(DataSource) : DataSource.Rows.Cast<DataRow>().Select(r => CsvLine(fields.Select(f => Field(r, f)))));
        }

        /// <summary>
        /// A field of the report file on a row: a column's value; followed by " if COLUMN=TEXT",
        /// blank on the rows where that column holds another text; a text in double quotes as it
        /// stands.
        /// </summary>
        private static object Field(DataRow row, string field)
        {
            if (field.StartsWith("\""))
            {
                return field.Trim('"');
            }
            int at = field.IndexOf(" if ", StringComparison.Ordinal);
            if (at >= 0)
            {
                string[] test = field.Substring(at + 4).Split('=');
                if (Format(row[test[0].Trim()]) != test[1].Trim())
                {
                    return "";
                }
                field = field.Substring(0, at);
            }
            return row[field.Trim()];
        }

        // Nothing is held open.
        public void Close()
        {
        }

        /// <summary>Lines naming the parameters and subreports, as the viewer lists them.</summary>
        internal IEnumerable<string> Describe()
        {
            foreach (KeyValuePair<string, object> p in parameterValues)
            {
                yield return p.Key + " = " + Format(p.Value);
            }
            if (subreports == null)
            {
                yield break;
            }
            for (int i = 0; i < subreports.Count; i++)
            {
                ReportDocument sub = subreports[i];
                string label = "Subreport " + (sub.Name.Length == 0 ? i.ToString() : sub.Name) + ": ";
                yield return label + (sub.DataSource == null ? 0 : sub.DataSource.Rows.Count) + " rows";
                foreach (string line in sub.Describe())
                {
                    yield return label + line;
                }
            }
        }

        internal static string ShortName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return "report";
            }
            return fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        internal static IEnumerable<string> CsvRows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => CsvLine(r.ItemArray));
        }

        private static string CsvLine(IEnumerable<object> values)
        {
            return string.Join(",", values.Select(v =>
            {
                string s = Format(v);
                return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
            }));
        }

        // Dates are written day first, as the program enters them; numbers with a point.
        internal static string Format(object value)
        {
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A report class compiled from an embedded report; the layout is not read, so it behaves as
    /// a ReportDocument.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    /// <summary>
    /// A report's subreports. No layout is read, so a subreport is made when it is first asked
    /// for, by index or by name; a name goes to the first subreport not yet named.
    /// </summary>
    public class Subreports
    {
        private readonly List<ReportDocument> items = new List<ReportDocument>();

        public int Count
        {
            get { return items.Count; }
        }

        public ReportDocument this[int index]
        {
            get
            {
                while (items.Count <= index)
                {
                    items.Add(new ReportDocument(""));
                }
                return items[index];
            }
        }

        internal ReportDocument Named(string name)
        {
            ReportDocument sub = items.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? items.FirstOrDefault(s => s.Name.Length == 0);
            if (sub == null)
            {
                sub = this[items.Count];
            }
            sub.Name = name;
            return sub;
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    /// <summary>Sections are made when first asked for, as no layout is read.</summary>
    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (items.Count <= index)
                {
                    items.Add(new Section());
                }
                return items[index];
            }
        }
    }

    public class Section
    {
    }

    public class DataDefinition
    {
        internal DataDefinition(ReportDocument report)
        {
            ParameterFields = new ParameterFieldDefinitions(report);
        }

        public ParameterFieldDefinitions ParameterFields { get; }
    }

    /// <summary>The report's parameters in the order they were first set.</summary>
    public class ParameterFieldDefinitions
    {
        private readonly ReportDocument report;

        internal ParameterFieldDefinitions(ReportDocument report)
        {
            this.report = report;
        }

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                KeyValuePair<string, object> p = report.ParameterValues.ElementAt(index);
                return new ParameterFieldDefinition(p.Key, p.Value);
            }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
    }

    public class RequestContext
    {
    }

    public enum ExportFormatType
    {
        CharacterSeparatedValues
    }

    public enum ExportDestinationType
    {
        DiskFile
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }

        public ExportDestinationType ExportDestinationType { get; set; }

        public object ExportFormatOptions { get; set; }

        public object ExportDestinationOptions { get; set; }

        public static DiskFileDestinationOptions CreateDiskFileDestinationOptions()
        {
            return new DiskFileDestinationOptions();
        }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class CharacterSeparatedValuesFormatOptions
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }

        bool ShareDBLogonInfo { get; set; }

        TimeSpan CacheTimeOut { get; set; }

        ReportDocument CreateReport();

        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public enum ToolPanelViewType
    {
        None
    }

    /// <summary>
    /// Shows the data source's rows of the ReportDocument it is given in a grid, and under it the
    /// report file, its parameters and its subreports' in a list; its Print button prints the
    /// report.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly Button print = new Button();
        private readonly DataGridView grid = new DataGridView();
        private readonly ListBox list = new ListBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            // As the toolbar's Print button: one copy of every page, to the printer stand-in.
            print.Name = "btnPrint";
            print.Text = "Print";
            print.Dock = DockStyle.Top;
            print.Click += (sender, e) =>
            {
                ReportDocument report = reportSource as ReportDocument;
                if (report != null)
                {
                    report.PrintToPrinter(1, false, 0, 0);
                }
            };
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // A cell the grid cannot show (such as image bytes) is left blank rather than failing.
            grid.DataError += (sender, e) => e.ThrowException = false;
            list.Dock = DockStyle.Bottom;
            list.IntegralHeight = false;
            list.Height = 90;
            Controls.Add(print);
            Controls.Add(list);
            Controls.Add(grid);
            grid.BringToFront();
        }

        public int ActiveViewIndex { get; set; }

        public bool ShowCloseButton { get; set; }

        public bool ShowLogo { get; set; }

        public bool ShowRefreshButton { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                RefreshReport();
            }
        }

        public void RefreshReport()
        {
            ReportDocument report = reportSource as ReportDocument;
            grid.DataSource = report == null ? null : report.DataSource;
            list.Items.Clear();
            if (report == null)
            {
                return;
            }
            list.Items.Add(report.FileName + " (" + (report.DataSource == null ? 0 : report.DataSource.Rows.Count) + " rows)");
            foreach (string line in report.Describe())
            {
                list.Items.Add(line);
            }
        }
    }
}
