// Stand-in for the namespace Brimeto.Vce.UI.UIManager.Services.Repositories of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.Services.Repositories
{
    internal static class NamespaceDoc
    {
    }
}
