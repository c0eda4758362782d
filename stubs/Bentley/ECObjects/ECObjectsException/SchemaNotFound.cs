// Stand-in for Bentley.ECObjects.ECObjectsException.SchemaNotFound of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.ECObjectsException
{
    public class SchemaNotFound : ECObjectsExceptionBase
    {
        public SchemaNotFound(string schemaName, string where) : base(string.Format("Schema '{0}' was not found in {1}.", schemaName, where)) { }
    }
}
