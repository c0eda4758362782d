namespace Brimeto.Sdk.UI
{
    /// <summary>The kind of number a command line prompt asks for.</summary>
    public enum RequestType
    {
        Distance,
        Offset,
        Elevation,
        Angle
    }
}
