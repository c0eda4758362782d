// Stand-in for Brimeto.Vce.Data.GNSSData.ProcessingResults.BaseLineMinorityType of the host application's SDK: the parts hold a value of it; no member is named.
namespace Brimeto.Vce.Data.GNSSData.ProcessingResults
{
    public enum BaseLineMinorityType
    {
    }
}
