// Stand-in for Bentley.ECObjects.Instance.IECRelationshipInstance of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Instance
{
    public interface IECRelationshipInstance : IECInstance
    {
        IECInstance Source { get; set; }
        IECInstance Target { get; set; }
    }
}
