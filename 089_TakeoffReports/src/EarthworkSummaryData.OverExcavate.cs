/*
 * Represents one over-excavation entry, keeping the depth, area and volume both as public numeric
 * fields and as formatted strings. The constructor splits the AOI key into an identifier, a
 * display name and a material name, and formats the numbers. OverExcavations sums the public
 * numeric fields of several entries into a total entry and then calls Update to reformat it.
 * Entries order themselves by AOI through Compare.SmartCompare.
 */
using System;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Units.Extensions;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.ConstructionReports;
using Brimeto.Vce.Core.Components.ConstructionReports.Extensions;
using Brimeto.Vce.Core.Components.DiagnosticTools;
using Brimeto.Vce.Core.Components.ReportService;
using Brimeto.Vce.Core.Portable.Components.TableExtensions;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public class OverExcavate : IComparable<OverExcavate>
        {
            /// <summary>
            /// These fields are public so a total entry can accumulate values directly; changing
            /// them does not touch the display strings until Update runs, and Update refreshes only
            /// Area and Volume.
            /// </summary>
            public double m_Depth;

            public double m_Area;

            public double m_Volume;

            private string aoi;

            private string aoiName;

            private string materialName;

            private string depth;

            private string area;

            private string volume;

            private string notes;

            public int CompareTo(OverExcavate other)
            {
                return Compare.SmartCompare(AOI, other.AOI);
            }

            public string AOI
            {
                get
                {
                    return aoi;
                }
                private set
                {
                    aoi = value;
                }
            }

            public string AoiName
            {
                get
                {
                    return aoiName;
                }
                private set
                {
                    aoiName = value;
                }
            }

            public string MaterialName
            {
                get
                {
                    return materialName;
                }
                private set
                {
                    materialName = value;
                }
            }

            public string Depth
            {
                get
                {
                    return depth;
                }
                private set
                {
                    depth = value;
                }
            }

            public string Area
            {
                get
                {
                    return area;
                }
                private set
                {
                    area = value;
                }
            }

            public string Volume
            {
                get
                {
                    return volume;
                }
                private set
                {
                    volume = value;
                }
            }

            public string Notes
            {
                get
                {
                    return notes;
                }
                set
                {
                    notes = value;
                }
            }

            public OverExcavate(string aoi, double depth, double area, double volume, string notes)
            {
                m_Depth = depth;
                m_Area = area;
                m_Volume = volume;
                string input = aoi;
                // A new char[1] holds the single character '\0', so the key is split on null
                // characters: "A\0North\0x\0y\0Clay" yields AOI "A", AoiName "North" and
                // MaterialName "Clay". A key with no null character becomes both AOI and AoiName
                // unchanged, and a null key throws on Split.
                char[] separator = new char[1];
                string[] parts = input.Split(separator);
                AOI = ((parts.Length != 0) ? parts[0] : string.Empty);
                // With fewer than two parts, the name falls back to the AOI; without a fifth part,
                // the material name is empty.
                AoiName = ((parts.Length > 1) ? parts[1] : AOI);
                MaterialName = ((parts.Length > 4) ? parts[4] : string.Empty);
                Depth = EarthworkSummaryData.Distance(depth);
                Area = EarthworkSummaryData.Area(area);
                Volume = EarthworkSummaryData.Volume(volume);
                string noteText = notes;
                // A null note is stored as an empty string, so Notes starts out non-null.
                if (notes == null)
                {
                    noteText = string.Empty;
                }
                Notes = noteText;
            }

            public void Update()
            {
                Area = EarthworkSummaryData.Area(m_Area);
                Volume = EarthworkSummaryData.Volume(m_Volume);
            }
        }
    }
}
