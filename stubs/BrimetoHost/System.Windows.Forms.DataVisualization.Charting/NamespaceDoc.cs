// Stand-in for the namespace System.Windows.Forms.DataVisualization.Charting of the host application's SDK: the parts import it; no member of it is called yet.
namespace System.Windows.Forms.DataVisualization.Charting
{
    internal static class NamespaceDoc
    {
    }
}
