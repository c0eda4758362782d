// Stand-in for Brimeto.Vce.MobileMapping.Helpers.LBColorProcessing of the host application's SDK: how scans are coloured from a run's panoramic camera images.
namespace Brimeto.Vce.MobileMapping.Helpers
{
    public enum LBColorProcessing
    {
        CheckNecessary,
        HalfColorResolution
    }
}
