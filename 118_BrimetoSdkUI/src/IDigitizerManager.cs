namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Hands out digitizer state for commands: a snapshot of the info, whether orientation is done,
    /// and the orientation in use.
    /// </summary>
    public interface IDigitizerManager
    {
        // Gets a snapshot of the digitizer information
        DigitizerInfo GetInfo();

        // Whether the digitizer has been oriented
        bool IsOriented { get; }

        // The orientation to use in digitizer orientation mode
        IDigitizerOrientation Orientation { get; }

    }
}
