// Stand-in for Bentley.EC.Persistence.RepositoryEvent of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence
{
    /// <summary>Events raised by repositories; APPLICATION names them in event hooks.</summary>
    public class RepositoryEvent
    {
        public const string APPLICATION = "Bentley.EC.Persistence";
    }
}
