// Stand-in for Bentley.ECObjects.XML.UnknownCustomAttributeAccessor of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.XML
{
    /// <summary>Key under which unknown custom attribute XML is kept in extended data.</summary>
    public sealed class UnknownCustomAttributeAccessor
    {
        UnknownCustomAttributeAccessor() { }
    }
}
