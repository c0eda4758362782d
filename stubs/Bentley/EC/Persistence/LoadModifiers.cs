// Stand-in for Bentley.EC.Persistence.LoadModifiers of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    [Flags]
    public enum LoadModifiers
    {
        None = 0,
    }
}
