// Stand-in for Bentley.ECObjects.XML.ECSchemaXmlFormat of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.XML
{
    /// <summary>Element and attribute names of the schema file format the reader and writer share.</summary>
    internal static class ECSchemaXmlFormat
    {
        public const string Schema = "ECSchema";
        public const string Reference = "ECSchemaReference";
        public const string Class = "ECClass";
        public const string RelationshipClass = "ECRelationshipClass";
        public const string BaseClass = "BaseClass";
        public const string Property = "ECProperty";
        public const string ArrayProperty = "ECArrayProperty";
        public const string StructProperty = "ECStructProperty";
        public const string Source = "Source";
        public const string Target = "Target";
        public const string ConstraintClass = "Class";
    }
}
