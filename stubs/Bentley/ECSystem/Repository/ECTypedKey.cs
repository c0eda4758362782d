// Stand-in for Bentley.ECSystem.Repository.ECTypedKey of the EC system framework (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.ECSystem.Repository
{
    /// <summary>An instance id together with its class.</summary>
    public class ECTypedKey
    {
        public ECTypedKey(IECClass ecClass, string instanceId)
        {
            Class = ecClass;
            InstanceId = instanceId;
        }

        public IECClass Class { get; private set; }
        public string InstanceId { get; private set; }
    }
}
