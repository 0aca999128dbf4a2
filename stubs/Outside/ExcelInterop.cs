// Stand-in for Microsoft.Office.Interop.Excel (the Excel host reached through COM), which is not
// on NuGet and has no COM under Mono. Opening a workbook only records its file name.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows
    }

    public class Application
    {
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        private readonly List<Workbook> opened = new List<Workbook>();

        public int Count
        {
            get { return opened.Count; }
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook workbook = new Workbook(Filename);
            opened.Add(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        internal Workbook(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
    }
}
