// Stand-in for Brimeto.Vce.Data.RawData.ExternalAdjustmentType of the host application's SDK: which part of a position and
// orientation given from outside the network adjustment is to be trusted.
namespace Brimeto.Vce.Data.RawData
{
    public enum ExternalAdjustmentType
    {
        TrustPosition
    }
}
