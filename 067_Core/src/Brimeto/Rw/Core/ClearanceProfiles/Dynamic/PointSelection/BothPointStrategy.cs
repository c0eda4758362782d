namespace Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection
{
    /// <summary>
    /// Selects the points on both sides of the sample.
    /// </summary>
    public class BothPointStrategy : IPointSelectionStrategy
    {
    }
}
