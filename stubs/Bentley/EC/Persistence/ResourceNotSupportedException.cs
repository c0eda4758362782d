// Stand-in for Bentley.EC.Persistence.ResourceNotSupportedException of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    public class ResourceNotSupportedException : Exception
    {
        public ResourceNotSupportedException(string message) : base(message) { }
    }
}
