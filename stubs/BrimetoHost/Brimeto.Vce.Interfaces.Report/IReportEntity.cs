// Stand-in for Brimeto.Vce.Interfaces.Report.IReportEntity of the host application's SDK: a piece of a report that writes itself into a node.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>A piece of a report that writes itself into a node.</summary>
    public interface IReportEntity
    {
        void Write(IReportNode node, IReportContext context);
        System.Xml.XmlNode Schema { get; }
        string TypeName { get; }
    }
}
