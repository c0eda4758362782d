using System;
using System.IO;
using Borland.Delphi;
using DXFFileClass;
using Pas_DECL;
using Xunit;

namespace Delphi.Tests
{
    public class DxfTests
    {
        /// <summary>
        /// Saves the entity through a Pascal Text file and returns its lines. Empty lines are
        /// dropped, so a blank value would shift every index after it.
        /// </summary>
        private static string[] Write(TDXFEntity entity, distance_units_type units)
        {
            string path = Path.Combine(Path.GetTempPath(), "delphi-dxf-" + Guid.NewGuid().ToString("N") + ".dxf");
            try
            {
                Text f = null;
                Borland.Delphi.Units.System.AssignFile(ref f, path);
                Borland.Delphi.Units.System.Rewrite(f);
                entity.SaveToFile(ref f, units);
                Borland.Delphi.Units.System.CloseFile(f);
                return File.ReadAllText(path).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // Job: a DXF entity writes its type, layer, colour and coordinates as code/value line pairs.
        [Fact]
        public void AFaceWritesItsRecordsWithTheThirdCornerRepeated()
        {
            // The nine numbers are the x, y, z of three corners.
            string[] lines = Write(new TDXF3DFaceEntity("Road edge", 3, 1, 2, 3, 4, 5, 6, 7, 8, 9), distance_units_type.metres);
            // The layer "Road edge" is written upper-cased, with the space turned into an
            // underscore. Group codes are right-aligned in three characters.
            Assert.Equal(new[] { "  0", "3DFACE", "  8", "ROAD_EDGE", " 62", "  3", " 10" }, new ArraySegment<string>(lines, 0, 7));
            Assert.Equal(1.0, double.Parse(lines[7], System.Globalization.CultureInfo.InvariantCulture));
            // That is 6 header lines plus 4 corners × 3 coordinates × 2 lines each = 30.
            Assert.Equal(6 + 4 * 6, lines.Length);
            // The fourth corner (codes 13, 23, 33) repeats the third corner's values.
            Assert.Equal(new[] { " 13", lines[19], " 23", lines[21], " 33", lines[23] }, new ArraySegment<string>(lines, 24, 6));
            Assert.Equal(9.0, double.Parse(lines[29], System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void A2DPointLeavesOutItsHeight()
        {
            TDXFPointEntity point = new TDXFPointEntity("0", 1, 10, 20, 30);
            // Once converted to 2D, the point writes no code 30 height.
            point.ConvertTo2D();
            Assert.False(point.Is3D());
            string[] lines = Write(point, distance_units_type.metres);
            Assert.DoesNotContain(" 30", lines);
            Assert.Equal("POINT", lines[1]);
        }

        [Fact]
        public void APolylineTakesNoArcThatCarriesHeights()
        {
            TDXFPolyLineEntity polyline = new TDXFPolyLineEntity("0", 1);
            // An arc with nullreal heights is accepted. The next arc, which has height 5, throws.
            polyline.Entities.Add(new TDXFArcEntity("0", 1, 1, 0, Pas_DECL.Units.Pas_DECL.nullreal, 0, 1, Pas_DECL.Units.Pas_DECL.nullreal, 0, 0, Pas_DECL.Units.Pas_DECL.nullreal, false, false, false));
            Assert.Equal(1, polyline.Entities.Count());
            Assert.ThrowsAny<Exception>(() => polyline.Entities.Add(new TDXFArcEntity("0", 1, 1, 0, 5, 0, 1, 5, 0, 0, 5, false, true, false)));
        }

        [Fact]
        public void LayersAreKeptOnce()
        {
            TDXFLayers layers = new TDXFLayers();
            Assert.Equal(0, layers.Add("0"));
            Assert.Equal(1, layers.Add("Kerb"));
            // Adding a name already present returns its first index. An empty name throws.
            Assert.Equal(1, layers.Add("Kerb"));
            Assert.ThrowsAny<Exception>(() => layers.Add(""));
        }
    }
}
