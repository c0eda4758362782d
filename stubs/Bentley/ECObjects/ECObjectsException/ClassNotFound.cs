// Stand-in for Bentley.ECObjects.ECObjectsException.ClassNotFound of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.ECObjectsException
{
    public class ClassNotFound : ECObjectsExceptionBase
    {
        public ClassNotFound(string className, string schemaName) : base(string.Format("Class '{0}' was not found in schema '{1}'.", className, schemaName)) { }
    }
}
