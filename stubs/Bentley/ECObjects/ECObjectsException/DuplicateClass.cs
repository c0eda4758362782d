// Stand-in for Bentley.ECObjects.ECObjectsException.DuplicateClass of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.ECObjectsException
{
    public class DuplicateClass : ECObjectsExceptionBase
    {
        public DuplicateClass(string className, string schemaName) : base(string.Format("Schema '{1}' already holds a class '{0}'.", className, schemaName)) { }
    }
}
