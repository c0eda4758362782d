// Stand-in for Bentley.ECObjects.Schema.PrimarySchemaMetaData of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    /// <summary>Names the custom attribute that marks a schema as primary (supplemented).</summary>
    public static class PrimarySchemaMetaData
    {
        public const string CustomAttributeAccessor = "PrimarySchemaMetaData";
    }
}
