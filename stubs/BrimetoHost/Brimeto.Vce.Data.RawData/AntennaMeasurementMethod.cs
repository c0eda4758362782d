// Stand-in for Brimeto.Vce.Data.RawData.AntennaMeasurementMethod of the host application's SDK: where an antenna height is measured to.
namespace Brimeto.Vce.Data.RawData
{
    public enum AntennaMeasurementMethod
    {
        DirectToGround = 0,
        ARPToGround = 1,
    }
}
