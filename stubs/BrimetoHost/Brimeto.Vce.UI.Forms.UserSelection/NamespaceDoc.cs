// Stand-in for the namespace Brimeto.Vce.UI.Forms.UserSelection of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Forms.UserSelection
{
    internal static class NamespaceDoc
    {
    }
}
