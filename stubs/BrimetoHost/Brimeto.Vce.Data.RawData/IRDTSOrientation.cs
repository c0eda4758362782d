// Stand-in for Brimeto.Vce.Data.RawData.IRDTSOrientation of the host application's SDK: a station orientation as the reports read it.
namespace Brimeto.Vce.Data.RawData
{
    public interface IRDTSOrientation
    {
        string TypeID { get; }
        string FirstBackSightPointID { get; }
    }
}
