// Stand-in for the namespace Brimeto.Vce.Data.SdeStorage.PropertyModel.Defaults of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.SdeStorage.PropertyModel.Defaults
{
    internal static class NamespaceDoc
    {
    }
}
