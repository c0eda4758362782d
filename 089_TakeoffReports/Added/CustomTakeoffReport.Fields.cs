// CustomTakeoffReport: format fields and helpers its files use.
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport
    {
        /// <summary>The number formats SetFormat sets: coordinates, areas, land areas, lengths, volumes.</summary>
        private static string sColUnitCoordinateFormat, sColUnitAreaFormat, sColUnitLandAreaFormat, sColUnitLinearFormat,
            sColUnitVolumeFormat;

        /// <summary>The factors SetFormat sets: cubic yards, acres, display area per appropriate area unit, appropriate area,
        /// metres and survey feet per internal unit.</summary>
        private static double sColUnitVolumeMultiplier, sColUnitAcreMultiplier, sColUnitDisplayAreaMultiplier,
            sColUnitAreaMultiplier, sColUnitLinearMultiplier, sColUnitThicknessMultiplier;

        /// <summary>The whole site's surface area and volume (NaN until computed).</summary>
        private static double sEntireSiteSurfaceArea = double.NaN, sEntireSiteSurfaceVolume = double.NaN;

        /// <summary>Writes a table as a root node of the stream.</summary>
        private static void WriteMethodsProlog(IReportStream stream, object table, string name)
            => EarthworkSummaryData.addDataTable(stream, table, name);

        /// <summary>Writes a table under the node (as a child node when asChild is set).</summary>
        private static void WriteMethodsProlog(IReportNode node, object table, string name, bool asChild)
            => EarthworkSummaryData.addDataTable(node, table, name, asChild);

        /// <summary>Writes one labelled value of the project information.</summary>
        private static void RenderOneEntry(IReportNode node, string label, string value)
        {
            IReportNode entry = node.CreateChildNode("Entry");
            entry.Add("Label", label ?? string.Empty);
            entry.Add("Value", value ?? string.Empty);
        }
    }
}
