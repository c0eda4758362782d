// Stand-in for Bentley.ECObjects.Instance.IECKey of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Instance
{
    public interface IECKey
    {
        string SchemaName { get; }
        string ClassName { get; }
        string InstanceId { get; }
    }
}
