// Stand-in for Brimeto.Vce.Interfaces.Report.IReportNode of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>A node of a report's data.</summary>
    public interface IReportNode
    {
        IReportNode CreateChildNode(string name);
        /// <summary>Adds a value under the name; returns the value's node (callers add attributes to it).</summary>
        IReportNode Add(string name, object value);
        /// <summary>Adds an attribute (e.g. the font a value is shown in) to the node.</summary>
        void AddAttribute(string name, object value);
    }
}
