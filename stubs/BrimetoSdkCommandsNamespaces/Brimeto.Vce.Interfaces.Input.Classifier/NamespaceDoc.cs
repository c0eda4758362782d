// Stand-in for the namespace Brimeto.Vce.Interfaces.Input.Classifier of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Input.Classifier
{
    internal static class NamespaceDoc
    {
    }
}
