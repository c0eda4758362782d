// Stand-in for Brimeto.Vce.Interfaces.RawData.RawDataStatus of the host application's SDK: whether a raw data record is used.
namespace Brimeto.Vce.Interfaces.RawData
{
    public enum RawDataStatus
    {
        Normal,
        Rejected
    }
}
