// Stand-in for Brimeto.Vce.Data.RawData.RDTSObservationUse of the host application's SDK: whether a total-station observation takes part in the reduction.
namespace Brimeto.Vce.Data.RawData
{
    public enum RDTSObservationUse
    {
        Use,
        DoNotUse
    }
}
