// Stand-in for MessageBoxManager, the helper that relabels MessageBox buttons through a Windows
// hook; Mono's MessageBox cannot be hooked. It keeps the labels it is given, and Register and
// Unregister change nothing.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string Yes { get; set; } = "&Yes";

        public static string No { get; set; } = "&No";

        public static void Register()
        {
        }

        public static void Unregister()
        {
        }
    }
}
