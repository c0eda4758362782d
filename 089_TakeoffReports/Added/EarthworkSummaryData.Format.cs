// Members of EarthworkSummaryData: the coordinate format and
// the area factors InitializeFormat sets, the table header made from the project's units, the writer of a summary table into a
// report node, the topsoil replacement table read from the data set.
using System;
using System.Collections;
using System.Reflection;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        /// <summary>The coordinate format (as many decimals as the project's coordinates).</summary>
        private static string sColUnitCoordinateFormat;

        /// <summary>Display area per prototype area unit, and square yards per square metre.</summary>
        private static double sColUnitDisplayAreaMultiplier;
        internal static double sColUnitSquareYardMultiplier;

        /// <summary>A new header with the abbreviations of the data set's header.</summary>
        internal static TableHeader NewTableHeader => m_DataSetTableHeader == null ? new TableHeader() :
            new TableHeader(m_DataSetTableHeader.AreaAbbrev, m_DataSetTableHeader.AreaLandAbbrev, m_DataSetTableHeader.LengthAbbrev,
                m_DataSetTableHeader.ShortLengthAbbrev, m_DataSetTableHeader.VolumeAbbrev);

        /// <summary>The header of the mass earthwork tables (the data set's abbreviations).</summary>
        internal static TableHeader MassEarthworkTableHeader => NewTableHeader;

        /// <summary>The percent format of the tables (one decimal); the settings change no format.</summary>
        private static void FinalizeFormat(TakeoffReportSettings settings)
        {
            sColUnitPercentFormat = GetZeroPadded(1);
        }

        /// <summary>The abbreviations of the project's display area unit and of its land (alternate) area unit: the header's first two columns.</summary>
        private static void GetHeaderData(Project project, out string areaAbbreviation, out string landAreaAbbreviation)
        {
            var area = (Brimeto.Vce.Units.Area)project.Units.Area;
            areaAbbreviation = ((Brimeto.Vce.Units.AreaUnit)area.Find(project.Units.Area.DisplayType)).Abbreviation;
            landAreaAbbreviation = ((Brimeto.Vce.Units.AreaUnit)area.Units[project.Units.Area.AlternateDisplayType]).Abbreviation;
        }

        /// <summary>The abbreviation of the project's display length unit (the header's length column).</summary>
        private static string GetSiteDescription(Project project)
        {
            var linear = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            return ((Brimeto.Vce.Units.LinearUnit)linear.Find(linear.DisplayType)).Abbreviation;
        }

        /// <summary>The abbreviation of the short length unit the tables use (the header's short length column).</summary>
        private static string GetContractor(Project project)
        {
            var linear = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            return ((Brimeto.Vce.Units.LinearUnit)linear.Find(LinearType.Meter)).Abbreviation;
        }

        /// <summary>The abbreviation of the volume unit the tables use (cubic yards; the header's volume column).</summary>
        private static string SiteAreaSqFt(Project project)
        {
            var volume = (Brimeto.Vce.Units.Volume)project.Units.Volume;
            return ((Brimeto.Vce.Units.VolumeUnit)volume.Find(VolumeType.CubicYard)).Abbreviation;
        }

        /// <summary>Writes a summary table as a root node of the stream named for its type.</summary>
        internal static void addDataTable(IReportStream stream, object table, string name)
        {
            if (table == null)
                return;
            addDataTable(stream.CreateRootNode(name ?? table.GetType().Name), table, null, false);
        }

        /// <summary>Writes a summary table under the node: its public properties as values, its lists item by item (as child
        /// nodes named for the table, or for the item type when asChild is set).</summary>
        internal static void addDataTable(IReportNode node, object table, string name, bool asChild)
        {
            if (table == null)
                return;
            IReportNode target = asChild ? node.CreateChildNode(name ?? table.GetType().Name) : node;
            foreach (PropertyInfo property in table.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length != 0)
                    continue;
                object value = property.GetValue(table, null);
                if (value == null)
                    continue;
                if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
                    target.Add(property.Name, value);
                else if (value is IEnumerable items)
                {
                    foreach (object item in items)
                        addDataTable(target, item, property.Name, true);
                }
                else
                    addDataTable(target, value, property.Name, true);
            }
        }

        public partial class TableHeader
        {
            /// <summary>A header with no unit abbreviations.</summary>
            public TableHeader()
            {
            }
        }

        public partial class AllIndividualSiteRegionEarthworkVolumesAndAreas
        {
            /// <summary>Adds a completed area of interest.</summary>
            public void Add(EarthworkVolumeAndAreaAoi site)
            {
                if (site != null)
                    Sites.Add(site);
            }
        }

        public partial class TopsoilReplacements
        {
            /// <summary>The replacement table read from the data set: one line per replaced area (its area of interest, site
            /// improvement, thickness and areas), with the replacement and excess volumes the data set holds under the same name.</summary>
            public static TopsoilReplacements Create(IQuantitiesDataSet qds, TakeoffReportSettings settings, Project project)
            {
                var result = new TopsoilReplacements();
                foreach (QuantitiesDataSet.TopsoilReplacementRow row in qds.TopsoilReplacement)
                {
                    QuantitiesDataSet.TopsoilVolumeReplacementRow replacement = null;
                    foreach (QuantitiesDataSet.TopsoilVolumeReplacementRow volume in qds.TopsoilVolumeReplacement)
                        if (volume.Name == row.Name) { replacement = volume; break; }
                    QuantitiesDataSet.TopsoilVolumeExcessRow excess = null;
                    foreach (QuantitiesDataSet.TopsoilVolumeExcessRow volume in qds.TopsoilVolumeExcess)
                        if (volume.Name == row.Name) { excess = volume; break; }
                    result.AoiData.Add(new TopsoilReplacment(row.AOI, row.Name, replacement?.Material ?? string.Empty, row.PlanimetricArea,
                        row.SurfaceArea, row.Thickness, replacement, excess).Complete());
                }
                result.ContainsArea = result.AoiData.Count > 0;
                result.TableHeaderData = NewTableHeader;
                result.TableHeaderData.Title = Strings.TopsoilReplacement;
                result.TableHeaderData.SetTableEmptyState(result.ContainsArea);
                if (settings != null && !settings.IncludeRemainingAOI && result.ContainsArea)
                    result.RemainderNotCalculatedText = Strings.TakeoffReport_TopsoilRemainderNotCalculated;
                return result.Complete(settings);
            }
        }
    }
}
