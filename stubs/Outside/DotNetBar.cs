// Stand-in for DevComponents.DotNetBar (a WinForms control suite), which is not on NuGet. The
// program only names the namespace in a using line, so it holds one internal type.
namespace DevComponents.DotNetBar
{
    internal static class NamespaceAnchor
    {
    }
}
