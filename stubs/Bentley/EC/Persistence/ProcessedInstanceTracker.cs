// Stand-in for Bentley.EC.Persistence.ProcessedInstanceTracker of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.EC.Persistence
{
    /// <summary>Remembers which instances a pass over a change set has handled.</summary>
    public class ProcessedInstanceTracker
    {
        readonly HashSet<IECInstance> _done = new HashSet<IECInstance>();
        public void MarkProcessed(IECInstance instance) { _done.Add(instance); }
        public bool IsProcessed(IECInstance instance) { return _done.Contains(instance); }
    }
}
