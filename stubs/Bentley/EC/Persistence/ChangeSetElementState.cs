// Stand-in for Bentley.EC.Persistence.ChangeSetElementState of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence
{
    public enum ChangeSetElementState
    {
        Unchanged,
        New,
        Modified,
        Deleted,
    }
}
