// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the 32-bit Windows BOOL; any non-zero value is true.
namespace Borland.Delphi
{
    public enum LongBool : int
    {
        False = 0,
        True = 1
    }
}
