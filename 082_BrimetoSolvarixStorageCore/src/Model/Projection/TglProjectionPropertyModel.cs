/*
 * Projection settings with base and Tgl distance unit types, selected system, zone, datum and
 * geoid names, and settings kept as a raw byte array.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Projection
{
    public class TglProjectionPropertyModel : ProjectionPropertyModel
    {
        public DistUnitType BaseDistanceUnitType { get; set; }
        public DistUnitType TglDistanceUnitType { get; set; }

        public string SystemSelected { get; set; }
        public string ZoneSelected { get; set; }
        public string DatumSelected { get; set; }
        public string GeoidSelected { get; set; }
        public byte[] BrimetoSettings { get; set; }
    }
}
