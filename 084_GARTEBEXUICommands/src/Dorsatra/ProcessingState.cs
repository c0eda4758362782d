namespace GARTEBEX.UI.Commands.Dorsatra
{
    /// <summary>
    /// Where an exported package stands (the file manager sets it from the package's state).
    /// </summary>
    public enum ProcessingState
    {
        NotProcessed,
        PartiallyProcessed,
        Processed,
        Standby,
        Continuing,
        TransferCompleted,
    }
}
