// Stand-in for Bentley.ECObjects.Instance.IECStructValue of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Instance
{
    public interface IECStructValue : IECPropertyValue, IECNamedValueContainer
    {
    }
}
