// Stand-in for Brimeto.Vce.ReportEngine.IReportDataFilter of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>Filters a report's data: the project and the entities selected in it (null when none are).</summary>
    public interface IReportDataFilter
    {
        Brimeto.Vce.Core.Components.Project Project { get; }
        Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities Selections { get; }
        /// <summary>True when the report takes all the selected data (false when it takes the whole project's).</summary>
        bool AllSelectedData { get; }
    }
}
