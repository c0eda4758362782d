// Stand-in for the namespace Brimeto.Vce.Utils.Serializers.Json of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Utils.Serializers.Json
{
    internal static class NamespaceDoc
    {
    }
}
