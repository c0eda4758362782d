// Stand-in for the namespace Brimeto.Sdk.ForeignCad.SDK.Internal.DynamicTextZEnumeratorProvider of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.ForeignCad.SDK.Internal.DynamicTextZEnumeratorProvider
{
    internal static class NamespaceDoc
    {
    }
}
