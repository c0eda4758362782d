namespace EVNETO.Common.Utility
{
    /// <summary>Colour numbers of the CAD colour index used for temporary graphics.</summary>
    public enum DrawColor : short
    {
        ByBlock = 0,
        Red = 1,
        Yellow = 2,
        Green = 3,
        Cyan = 4,
        Blue = 5,
        Magenta = 6,
        White = 7,
        ByLayer = 256,
    }
}
