// Stand-in for Bentley.EC.Persistence.Query.LogicalOperator of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    public enum LogicalOperator
    {
        AND,
        OR,
        EVAL_AND = AND,
        EVAL_OR = OR,
    }
}
