// Stand-in for Brimeto.Vce.Data.RawData.IRDTotalStation of the host application's SDK: a total-station setup as the reports read it.
namespace Brimeto.Vce.Data.RawData
{
    public interface IRDTotalStation
    {
        string TypeID { get; }
        string PointID { get; }
        double RawInstrumentHeight { get; }
        double InstrumentHeight { get; }
        HeightMeasurementMethod HeightMethod { get; }
        RDInstrument Instrument { get; }
        RDInstrument TotalStationFromLibrary { get; }
    }
}
