// Stand-in for Bentley.EC.Persistence.Query.ECQuery of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>What to search (classes), which instances (where), what to return (select), sorted how.</summary>
    public class ECQuery
    {
        readonly List<SearchClass> _searchClasses = new List<SearchClass>();

        public ECQuery(params IECClass[] classes)
        {
            WhereClause = new WhereCriteria();
            SelectClause = new SelectCriteria();
            OrderBy = new OrderByCriteria();
            MaxResults = int.MaxValue;
            foreach (IECClass c in classes)
                _searchClasses.Add(new SearchClass(c));
        }

        public List<SearchClass> SearchClasses { get { return _searchClasses; } }

        public IECClass[] Classes
        {
            get { return _searchClasses.ConvertAll(s => s.Class).ToArray(); }
        }

        public WhereCriteria WhereClause { get; set; }
        public SelectCriteria SelectClause { get; set; }
        public OrderByCriteria OrderBy { get; private set; }
        public int MaxResults { get; set; }
    }
}
