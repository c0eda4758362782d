// Stand-in for the namespace Brimeto.Vce.Business.Interfaces.Messaging.Dtos of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Business.Interfaces.Messaging.Dtos
{
    internal static class NamespaceDoc
    {
    }
}
