// Stand-in for Bentley.EC.Persistence.Query.PropertyExpression of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Compares a property's value with a constant.</summary>
    public class PropertyExpression : Expression
    {
        readonly string _propertyName;

        public PropertyExpression(RelationalOperator op, IECProperty property, object rightSide)
            : this(op, property.Name, rightSide)
        {
            LeftSideProperty = property;
        }

        /// <summary>The property compared, when the expression was made from one (else null).</summary>
        public IECProperty LeftSideProperty { get; private set; }

        public PropertyExpression(RelationalOperator op, string propertyName, object rightSide)
        {
            Operator = op;
            _propertyName = propertyName;
            RightSide = rightSide;
        }

        public override string LeftSideString { get { return _propertyName; } }
    }
}
