// Stand-in for Bentley.EC.Persistence.Query.RelationalOperator of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    public enum RelationalOperator
    {
        EQ,
        NE,
        LT,
        LE,
        GT,
        GE,
        EqualTo = EQ,
    }
}
