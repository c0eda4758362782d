// 089's own CustomTakeoffReport: the names several of its files give its fields (their scrambled forms), joined to the fields its
// readable file declares; the format fields and helpers no file declares, written from their callers.
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport
    {
        /// <summary>The report's length unit, settings, adjusted volumes per material and site-region volumes, under the names the
        /// other files give them.</summary>
        private LinearType tp { get => UnitsFactory_CurrentLinearType; set => UnitsFactory_CurrentLinearType = value; }
        private TakeoffReportSettings sz => m_TakeoffReportSettings;
        private ref VolumesPerMaterialShowingAdjustedVolumes tb => ref HasAdjustedVolume;
        private AllIndividualSiteRegionEarthworkVolumesAndAreas tq { get => m_AllEarthworkVolumesAndAreas; set => m_AllEarthworkVolumesAndAreas = value; }

        /// <summary>The number formats SetFormat sets: coordinates, areas, land areas, lengths, volumes.</summary>
        private static string ti, te, tf, tg, th;

        /// <summary>The factors SetFormat sets: cubic yards, acres, display area per appropriate area unit, appropriate area,
        /// metres and survey feet per internal unit.</summary>
        private static double tm, tk, tj, tl, tn, to;

        /// <summary>The whole site's surface area and volume (NaN until computed).</summary>
        private static double tc = double.NaN, td = double.NaN;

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
