// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the native engine's boolean.
namespace Brimeto.Sde
{
    public enum SdeBool : int
    {
        False = 0,
        FALSE = 0,
        True = 1,
        TRUE = 1,
    }
}
