// Stand-in for Bentley.ECObjects.Instance.IECNamedValueContainer of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;

namespace Bentley.ECObjects.Instance
{
    public interface IECNamedValueContainer : IECValueContainer
    {
        void SetAsString(string accessString, string value);
    }
}
