namespace Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection
{
    /// <summary>
    /// How the points of one clearance profile sample are chosen.
    /// </summary>
    public interface IPointSelectionStrategy
    {
    }
}
