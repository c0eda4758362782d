// Stand-in for Bentley.EC.Persistence.WriteModifiers of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    [Flags]
    public enum WriteModifiers
    {
        None = 0,
        BypassFileHandle = 1,
    }
}
