namespace UpdCommand.Utility;

/// <summary>
/// Shared constants of the commands.
/// </summary>
internal static class Const
{
    /// <summary>
    /// Tolerance under which a double counts as zero (DoubleHelper).
    /// </summary>
    public const double EpsValue = 1.0E-6;
}
