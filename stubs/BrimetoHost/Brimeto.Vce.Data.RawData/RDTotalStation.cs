// Stand-in for Brimeto.Vce.Data.RawData.RDTotalStation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A total-station setup: where it stood, the instrument, the atmosphere and its orientations.</summary>
    public class RDTotalStation : RDImageStation, IRDTotalStation
    {
        public RDTotalStation(uint serialNumber) : base(serialNumber) { }

        public new Vector3D Position { get => base.Position; set => base.Position = value; }
        public RDInstrument Instrument { get; set; } = new RDInstrument();
        public double InstrumentHeight { get; set; }
        /// <summary>Degrees Celsius.</summary>
        public double Temperature { get; set; } = double.NaN;
        /// <summary>Millibar.</summary>
        public double Pressure { get; set; } = double.NaN;
        public RDTSPositionType SetupType { get; set; }
        public List<RDTSOrientation> Orientations { get; } = new List<RDTSOrientation>();

        public double RawInstrumentHeight { get; set; }
        public HeightMeasurementMethod HeightMethod { get; set; }
        /// <summary>The instrument as the instrument library names it (the setup's instrument here).</summary>
        public RDInstrument TotalStationFromLibrary => Instrument;
    


        /// <summary>Adds an orientation to the setup.</summary>
        public void AddOrientation(RDTSOrientation orientation) => Orientations.Add(orientation);
    }
}
