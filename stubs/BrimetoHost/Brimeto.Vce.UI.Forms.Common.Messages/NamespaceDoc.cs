// Stand-in for the namespace Brimeto.Vce.UI.Forms.Common.Messages of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Forms.Common.Messages
{
    internal static class NamespaceDoc
    {
    }
}
