// Stand-in for Brimeto.Vce.Data.RawData.RDTotalStation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A total-station setup: where it stood, the instrument, the atmosphere and its orientations.</summary>
    [System.Runtime.InteropServices.Guid("06C95702-CB9C-4130-802F-C1952301F8E0")]
    public class RDTotalStation : RDImageStation, IRDTotalStation, System.IComparable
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

        /// <summary>Whether the atmospheric correction was applied to the distances already.</summary>
        public bool AlreadyAppliedPPMToDistance { get; set; }

        /// <summary>Setups sort in the order they were measured (by time, then as they were recorded).</summary>
        public int CompareTo(object other)
        {
            var station = other as RDTotalStation;
            if (station == null) return 1;
            int byTime = TimeStampUTC.CompareTo(station.TimeStampUTC);
            return byTime != 0 ? byTime : SerialNumber.CompareTo(station.SerialNumber);
        }
    }
}
