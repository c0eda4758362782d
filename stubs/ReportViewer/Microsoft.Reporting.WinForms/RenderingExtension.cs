// Stand-in for Microsoft.Reporting.WinForms.RenderingExtension of the WinForms report viewer: one export format (PDF, Excel, ...) by its name.
namespace Microsoft.Reporting.WinForms
{
    public sealed class RenderingExtension
    {
        public RenderingExtension(string name) { Name = name; }
        public string Name { get; }
    }
}
