// Stand-in for Bentley.EC.Persistence.Query.Expression of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    /// <summary>A condition comparing a left side with a right side.</summary>
    public abstract class Expression : WhereCriterion
    {
        public RelationalOperator Operator { get; protected set; }
        public object RightSide { get; protected set; }
        public abstract string LeftSideString { get; }

        public virtual string RightSideString
        {
            get
            {
                string[] many = RightSide as string[];
                if (many != null)
                    return string.Join(",", many);
                if (RightSide is bool)
                    return ((bool)RightSide) ? "True" : "False";
                return System.Convert.ToString(RightSide, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
