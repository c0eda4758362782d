// Stand-in for the namespace Brimeto.Vce.Services.UI.FileDialogService of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Services.UI.FileDialogService
{
    internal static class NamespaceDoc
    {
    }
}
