// Stand-in for the namespace Brimeto.Sdk.UI.Snapin.Controllers.Validators of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Snapin.Controllers.Validators
{
    internal static class NamespaceDoc
    {
    }
}
