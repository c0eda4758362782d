namespace Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection
{
    /// <summary>
    /// Selects the point on the left side of the sample.
    /// </summary>
    public class LeftPointStrategy : IPointSelectionStrategy
    {
    }
}
