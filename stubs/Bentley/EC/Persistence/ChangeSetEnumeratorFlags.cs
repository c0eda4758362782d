// Stand-in for Bentley.EC.Persistence.ChangeSetEnumeratorFlags of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.EC.Persistence
{
    [Flags]
    public enum ChangeSetEnumeratorFlags
    {
        None = 0,
        ExcludeNew = 1,
        ExcludeUpdated = 2,
        ExcludeDeleted = 4,
    }
}
