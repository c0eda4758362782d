using System.Data;

namespace EVNETO.Report
{
    /// <summary>
    /// A report being edited: Parse builds its table from the drawing and data; Report is the
    /// table last built (null before).
    /// </summary>
    public interface IReportEditor
    {
        DataTable Report { get; }

        DataTable Parse();
    }
}
