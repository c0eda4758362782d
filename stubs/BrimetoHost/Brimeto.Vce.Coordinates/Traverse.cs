// Stand-in for Brimeto.Vce.Coordinates.Traverse of the host application's SDK: a traverse of the project: its name and the points it runs through, written into a report node.
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.Coordinates
{
    public class Traverse
    {
        public string Name { get; set; } = string.Empty;
        public System.Collections.Generic.List<string> PointNames { get; } = new System.Collections.Generic.List<string>();

        public void Write(IReportNode node, IReportContext context)
        {
            node.Add("Name", Name);
            foreach (var name in PointNames) node.Add("Point", name);
        }
    }
}
