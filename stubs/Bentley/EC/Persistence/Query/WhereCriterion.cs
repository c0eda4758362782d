// Stand-in for Bentley.EC.Persistence.Query.WhereCriterion of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    /// <summary>One condition of a where clause.</summary>
    public abstract class WhereCriterion
    {
    }
}
