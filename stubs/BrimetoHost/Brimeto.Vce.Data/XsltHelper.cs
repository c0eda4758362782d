// Stand-in for Brimeto.Vce.Data.XsltHelper of the host application's SDK: the project data an XSLT layout asks for (an extension object): the name of an entity by its serial number.
namespace Brimeto.Vce.Data
{
    public class XsltHelper
    {
        private readonly Brimeto.Vce.Core.Components.Project project;
        public XsltHelper(Brimeto.Vce.Core.Components.Project project) { this.project = project; }

        /// <summary>The name of the point with the serial number (empty when there is none).</summary>
        public string PointName(double serialNumber) => (project?.Concordance?.Lookup((uint)serialNumber) as Brimeto.Vce.Coordinates.Point)?.Name ?? string.Empty;
    }
}
