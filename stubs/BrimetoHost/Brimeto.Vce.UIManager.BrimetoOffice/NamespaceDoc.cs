// Stand-in for the namespace Brimeto.Vce.UIManager.BrimetoOffice of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UIManager.BrimetoOffice
{
    internal static class NamespaceDoc
    {
    }
}
