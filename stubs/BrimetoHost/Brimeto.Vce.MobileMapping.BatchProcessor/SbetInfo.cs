// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.SbetInfo of the host application's SDK: the parts of a mission's navigation (SBET) input.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public enum SbetInfo
    {
        NavigationFile,
        FrameId,
        Epoch,
    }
}
