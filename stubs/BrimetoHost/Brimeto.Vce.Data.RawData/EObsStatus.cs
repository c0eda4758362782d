// Stand-in for Brimeto.Vce.Data.RawData.EObsStatus of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public enum EObsStatus
    {
        NormalObs,
        DisabledObs,
        DeletedObs
    }
}
