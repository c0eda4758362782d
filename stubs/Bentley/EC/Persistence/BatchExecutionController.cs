// Stand-in for Bentley.EC.Persistence.BatchExecutionController of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence
{
    /// <summary>Lets a caller follow and stop a batch of operations.</summary>
    public class BatchExecutionController<T>
    {
    }
}
