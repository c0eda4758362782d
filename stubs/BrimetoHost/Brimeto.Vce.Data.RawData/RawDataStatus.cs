// Stand-in for Brimeto.Vce.Data.RawData.RawDataStatus of the host application's SDK: the status a value of a raw-data record is set with.
namespace Brimeto.Vce.Data.RawData
{
    public enum RawDataStatus
    {
        Normal,
        Disabled
    }
}
