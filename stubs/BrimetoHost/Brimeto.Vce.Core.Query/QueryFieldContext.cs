// Stand-in for Brimeto.Vce.Core.Query.QueryFieldContext of the host application's SDK: a query's fields read in a project.
namespace Brimeto.Vce.Core.Query
{
    public class QueryFieldContext : IQueryFieldContext
    {
        public QueryFieldContext(Brimeto.Vce.Core.Components.Project project) => Project = project;

        public Brimeto.Vce.Core.Components.Project Project { get; }
    }
}
