// Stand-in for Bentley.EC.Persistence.BatchExecutionTerminatedException of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    public class BatchExecutionTerminatedException : Exception
    {
        public BatchExecutionTerminatedException(string message) : base(message) { }
        public BatchExecutionTerminatedException(string message, Exception inner) : base(message, inner) { }
    }
}
