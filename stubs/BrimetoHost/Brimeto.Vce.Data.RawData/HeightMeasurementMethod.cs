// Stand-in for Brimeto.Vce.Data.RawData.HeightMeasurementMethod of the host application's SDK: how an instrument or target height was measured.
namespace Brimeto.Vce.Data.RawData
{
    public enum HeightMeasurementMethod
    {
        ManualValue = 0,
        BottomOfNotch = 1,
        TrueHeight = 2,
        InstrumentHeight = 3,
    }
}
