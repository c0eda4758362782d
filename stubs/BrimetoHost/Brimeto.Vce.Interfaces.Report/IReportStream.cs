// Stand-in for Brimeto.Vce.Interfaces.Report.IReportStream of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>Where a rendered report is written.</summary>
    public interface IReportStream
    {
        IReportNode CreateRootNode(string name);
        /// <summary>Writes an element (e.g. another report's data) into the stream as it is.</summary>
        void Write(System.Xml.XmlElement element);
    }
}
