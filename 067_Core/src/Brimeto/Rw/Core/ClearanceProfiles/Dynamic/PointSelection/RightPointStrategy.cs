namespace Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection
{
    /// <summary>
    /// Selects the point on the right side of the sample.
    /// </summary>
    public class RightPointStrategy : IPointSelectionStrategy
    {
    }
}
