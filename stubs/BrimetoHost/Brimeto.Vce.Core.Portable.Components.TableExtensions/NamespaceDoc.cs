// Stand-in for the namespace Brimeto.Vce.Core.Portable.Components.TableExtensions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Portable.Components.TableExtensions
{
    internal static class NamespaceDoc
    {
    }
}
