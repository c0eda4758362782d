namespace Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection
{
    /// <summary>
    /// The selection used where no side is determined for a sample.
    /// </summary>
    public class DefaultPointStrategy : IPointSelectionStrategy
    {
    }
}
