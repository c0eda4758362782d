// Stand-in for the namespace Brimeto.CommunicationLibrary.WorkflowServices of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.CommunicationLibrary.WorkflowServices
{
    internal static class NamespaceDoc
    {
    }
}
