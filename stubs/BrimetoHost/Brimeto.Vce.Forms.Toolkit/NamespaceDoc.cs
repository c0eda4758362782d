// Stand-in for the namespace Brimeto.Vce.Forms.Toolkit of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Forms.Toolkit
{
    internal static class NamespaceDoc
    {
    }
}
