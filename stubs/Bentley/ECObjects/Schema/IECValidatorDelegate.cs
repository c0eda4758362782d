// Stand-in for Bentley.ECObjects.Schema.IECValidatorDelegate of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public delegate void IECValidatorDelegate(IECPropertyValue propertyValue, object value);
}
