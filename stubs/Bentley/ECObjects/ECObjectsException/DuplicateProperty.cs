// Stand-in for Bentley.ECObjects.ECObjectsException.DuplicateProperty of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.ECObjectsException
{
    public class DuplicateProperty : ECObjectsExceptionBase
    {
        public DuplicateProperty(string propertyName, string className) : base(string.Format("Class '{1}' already holds a property '{0}'.", propertyName, className)) { }
    }
}
