// Stand-in for Brimeto.Vce.Core.Query.IQueryFieldContext of the host application's SDK: what a query's fields are read in (the project).
namespace Brimeto.Vce.Core.Query
{
    public interface IQueryFieldContext
    {
        Brimeto.Vce.Core.Components.Project Project { get; }
    }
}
