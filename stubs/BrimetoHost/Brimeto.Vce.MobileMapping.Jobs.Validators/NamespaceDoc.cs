// Stand-in for the namespace Brimeto.Vce.MobileMapping.Jobs.Validators of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Jobs.Validators
{
    internal static class NamespaceDoc
    {
    }
}
