// Stand-in for Bentley.ECObjects.XML.SchemaFileLocationAccessor of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.XML
{
    /// <summary>Key under which a schema's file directory is kept in its extended data.</summary>
    public sealed class SchemaFileLocationAccessor
    {
        SchemaFileLocationAccessor() { }
    }
}
