namespace Brimeto.Sdk.UI
{
    // The names the command-line commands keep their drawing defaults under (the commands use the names only).
    public interface ICommandLineSettingKeysFor3DReferenceElevations
    {
        double DefaultCircleRadius { get; }
    }
}
