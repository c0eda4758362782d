// Stand-in for Bentley.EC.Persistence.DuplicateInstanceException of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    public class DuplicateInstanceException : Exception
    {
        public DuplicateInstanceException(string message) : base(message) { }
    }
}
