// Stand-in for a printer device: under Mono there is no printer to hand a report to, so each
// printed document is recorded as a text file in a folder. The folder is the appSettings key
// "PrinterFolder" of the running program's config, or "printed" under the current directory.
using System;
using System.Configuration;
using System.IO;

namespace Outside
{
    public static class Printer
    {
        public static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["PrinterFolder"];
                return string.IsNullOrEmpty(folder) ? Path.Combine(Environment.CurrentDirectory, "printed") : folder;
            }
        }

        /// <summary>
        /// Writes the document as &lt;timestamp&gt;-&lt;documentName&gt;.txt in Folder, headed by
        /// the printer name, and returns the file's path.
        /// </summary>
        public static string Print(string printerName, string documentName, string text)
        {
            string folder = Folder;
            Directory.CreateDirectory(folder);
            string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
            string path = Path.Combine(folder, stamp + "-" + documentName + ".txt");
            // Two documents printed in the same millisecond get numbered names.
            for (int n = 2; File.Exists(path); n++)
            {
                path = Path.Combine(folder, stamp + "-" + n + "-" + documentName + ".txt");
            }
            File.WriteAllText(path, "Printer: " + printerName + Environment.NewLine + text);
            return path;
        }
    }
}
