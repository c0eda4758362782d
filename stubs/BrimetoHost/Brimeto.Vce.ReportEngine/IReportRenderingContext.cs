// Stand-in for Brimeto.Vce.ReportEngine.IReportRenderingContext of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>What a report renders into.</summary>
    public interface IReportRenderingContext
    {
        /// <summary>The members the user selected for the report (null or empty: the whole project).</summary>
        Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities Selections { get; }
    }
}
