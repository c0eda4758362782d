/*
 * Holds the contents of one site region's earthwork volume and area table: the text naming the
 * surfaces used, the list of line rows, a separate total row and the table header. Anyone can read
 * the data properties, but only this class can set them, while the header is internal and can be
 * written by other code in the same assembly.
 */
using Brimeto.Sdk.Construction.Factories;
using Brimeto.Vce.Core.Components.ConstructionReports;
using Brimeto.Vce.Core.Components.ConstructionReports.Extensions;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public partial class IndividualSiteRegionEarthworkVolumesAndAreas
        {
            private string surfacesUsed;

            private System.Collections.Generic.List<IndividualSiteRegionEarthworkVolumesAndAreasLine> volumesAndAreas;

            /// <summary>
            /// The total row is held in its own field rather than in VolumesAndAreas, so callers
            /// reading the list see only the individual lines.
            /// </summary>
            private IndividualSiteRegionEarthworkVolumesAndAreasLine total;

            private TableHeader tableHeaderData;

            public string SurfacesUsed
            {
                get
                {
                    return surfacesUsed;
                }
                private set
                {
                    surfacesUsed = value;
                }
            }

            public System.Collections.Generic.List<IndividualSiteRegionEarthworkVolumesAndAreasLine> VolumesAndAreas
            {
                get
                {
                    return volumesAndAreas;
                }
                private set
                {
                    volumesAndAreas = value;
                }
            }

            public IndividualSiteRegionEarthworkVolumesAndAreasLine Total
            {
                get
                {
                    return total;
                }
                private set
                {
                    total = value;
                }
            }

            /// <summary>
            /// Unlike the other properties, its setter is not private, so code elsewhere in the
            /// assembly can assign the header.
            /// </summary>
            internal TableHeader TableHeaderData
            {
                get
                {
                    return tableHeaderData;
                }
                set
                {
                    tableHeaderData = value;
                }
            }

            public static void Verify(IndividualSiteRegionEarthworkVolumesAndAreasLine dataLine)
            {
            }
        }
    }
}
