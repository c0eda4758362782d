// Stand-in for Bentley.ECObjects.ECObjectsException.ClassHasNoSchema of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.ECObjectsException
{
    public class ClassHasNoSchema : ECObjectsExceptionBase
    {
        public ClassHasNoSchema(string className) : base(string.Format("Class '{0}' belongs to no schema.", className)) { }
    }
}
