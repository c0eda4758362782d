// Stand-in for Brimeto.Vce.Scanning.Classification.ValidationResultStatus of the host application's scanning engine:
// what checking the regions to classify found.
namespace Brimeto.Vce.Scanning.Classification
{
    public enum ValidationResultStatus
    {
        Successful,
        Repaired,
        Incompatible,
        Aborted,
    }
}
