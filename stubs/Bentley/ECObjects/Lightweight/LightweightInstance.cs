// Stand-in for Bentley.ECObjects.Lightweight.LightweightInstance of the EC UI library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Lightweight
{
    /// <summary>A grid row: an instance wrapping the element it shows.</summary>
    public class LightweightInstance : ECInstance
    {
        public LightweightInstance(IECClass ecClass, object instanceData) : base(ecClass) { InstanceData = instanceData; }
        public object InstanceData { get; private set; }
    }
}
