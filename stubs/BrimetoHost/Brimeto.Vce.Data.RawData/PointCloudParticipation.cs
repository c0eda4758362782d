// Stand-in for Brimeto.Vce.Data.RawData.PointCloudParticipation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Which points of a cloud take part in an operation.</summary>
    public enum PointCloudParticipation
    {
        pccpScene,
        pccpSelection
    }
}
