// Stand-in for Microsoft.VisualBasic.PowerPacks and its VB6 printing namespace, which are not on
// NuGet. The program only names the namespaces in using lines, so each holds one internal type.
namespace Microsoft.VisualBasic.PowerPacks
{
    internal static class NamespaceAnchor
    {
    }

    namespace Printing.Compatibility.VB6
    {
        internal static class NamespaceAnchor
        {
        }
    }
}
