// Stand-in for Brimeto.Vce.PlanSet.MappedCrossSection of the host application's SDK: a cross-section drawn on a sheet and placed at a station of
// an alignment (which sheet, where on it, its scales); it holds the 3-D entities made from the sheet's drawing. It lives in the world view.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.PlanSet
{
    public class MappedCrossSection : EntityContainerBase
    {
        public MappedCrossSection(uint serialNumber) : base(serialNumber) { }

        public uint HorizontalAlignmentSerial { get; set; }
        public uint VerticalAlignmentSerial { get; set; }
        public uint SheetSerial { get; set; }
        public double Station { get; set; }
        public string StationText { get; set; } = string.Empty;
        public double HorizontalScale { get; set; } = 1.0;
        public double VerticalScale { get; set; } = 1.0;
        /// <summary>The sheet point of the centre line at the vertical alignment's elevation.</summary>
        public Point3D PositionOnSheet { get; set; }
        /// <summary>The cross-section's box on the sheet.</summary>
        public Limits3D LimitsOnSheet { get; set; }

        /// <summary>The world view's mapped cross-sections of the alignments (and, unless 0, of the sheet), by station.</summary>
        public static MappedCrossSection[] FindMappedCrossSections(WorldView worldView, uint horizontalAlignmentSerial, uint verticalAlignmentSerial, uint sheetSerial)
            => worldView.OfType<MappedCrossSection>()
                .Where(m => m.HorizontalAlignmentSerial == horizontalAlignmentSerial && m.VerticalAlignmentSerial == verticalAlignmentSerial && (sheetSerial == 0 || m.SheetSerial == sheetSerial))
                .OrderBy(m => m.Station).ToArray();

        /// <summary>The world view's mapped cross-section of the alignments at the station, or null.</summary>
        public static MappedCrossSection FindMappedCrossSection(WorldView worldView, uint horizontalAlignmentSerial, uint verticalAlignmentSerial, double station)
            => FindMappedCrossSections(worldView, horizontalAlignmentSerial, verticalAlignmentSerial, 0).FirstOrDefault(m => System.Math.Abs(m.Station - station) < 1e-6);

        /// <summary>A new mapped cross-section of the alignments at the station, in the world view.</summary>
        public static MappedCrossSection CreateMappedCrossSection(WorldView worldView, uint horizontalAlignmentSerial, uint verticalAlignmentSerial, double station)
        {
            var mapped = (MappedCrossSection)worldView.Add(typeof(MappedCrossSection));
            mapped.HorizontalAlignmentSerial = horizontalAlignmentSerial;
            mapped.VerticalAlignmentSerial = verticalAlignmentSerial;
            mapped.Station = station;
            return mapped;
        }

        /// <summary>Removes the entities made for it before.</summary>
        public void RemoveAllChildObjects()
        {
            foreach (uint serial in this.Select(m => m.SerialNumber).ToList())
                Remove(serial);
        }
    }
}
