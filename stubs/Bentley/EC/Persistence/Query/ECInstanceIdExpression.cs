// Stand-in for Bentley.EC.Persistence.Query.ECInstanceIdExpression of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Holds when the instance id is one of a set.</summary>
    public class ECInstanceIdExpression : Expression
    {
        public ECInstanceIdExpression(string[] instanceIds)
        {
            Operator = RelationalOperator.EQ;
            InstanceIdSet = instanceIds ?? new string[0];
            RightSide = InstanceIdSet;
        }

        public string[] InstanceIdSet { get; private set; }
        public override string LeftSideString { get { return "ECInstanceId"; } }
    }
}
