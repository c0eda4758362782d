// Stand-in for Bentley.EC.Persistence.Query.WhereCriteria of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections;
using System.Collections.Generic;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Conditions joined by logical operators (AND unless given).</summary>
    public class WhereCriteria : WhereCriterion, IEnumerable
    {
        readonly List<WhereCriterion> _items = new List<WhereCriterion>();
        readonly List<LogicalOperator> _operators = new List<LogicalOperator>();

        public int Count { get { return _items.Count; } }
        public WhereCriterion this[int index] { get { return _items[index]; } }

        public void Add(WhereCriterion criterion) { Add(LogicalOperator.AND, criterion); }

        public void Add(LogicalOperator before, WhereCriterion criterion)
        {
            if (_items.Count > 0)
                _operators.Add(before);
            _items.Add(criterion);
        }

        /// <summary>The operator joining item index-1 and item index (AND for the first).</summary>
        public LogicalOperator GetLogicalOperatorBefore(int index)
        {
            return index <= 0 ? LogicalOperator.AND : _operators[index - 1];
        }

        public void Clear()
        {
            _items.Clear();
            _operators.Clear();
        }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
