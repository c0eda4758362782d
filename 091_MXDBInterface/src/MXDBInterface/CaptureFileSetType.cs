/*
 * Lists the kinds of capture file sets, numbered from zero in declared order.
 */
namespace MXDBInterface
{
    public enum CaptureFileSetType
    {
        ObnofenPosRawNavigationDataset = 0,
        ObnofenPosRealtimeNavigationDataset,
        LadybugPgrDataSet,
        LadybugAviDataset,
        MvBlueCougarXDataset,
        RieglRxpDataset
    }
}
