// Stand-in for Bentley.ECObjects.ECObjectsException.PropertyNotFound of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.ECObjectsException
{
    public class PropertyNotFound : ECObjectsExceptionBase
    {
        public PropertyNotFound(IECClass ecClass, string propertyName) : base(string.Format("Class '{0}' has no property '{1}'.", ecClass == null ? "" : ecClass.Name, propertyName)) { }
    }
}
