// Stand-in for Bentley.EC.Persistence.Query.RelatedInstanceDirection of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    public enum RelatedInstanceDirection
    {
        Forward = 1,
        Backward = 2,
    }
}
