// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the kinds of Pascal methods.
namespace Borland.Delphi
{
    public enum TMethodKind : uint
    {
        mkProcedure = 0, mkFunction = 1, mkConstructor = 2, mkDestructor = 3, mkClass = 4,
        Class = 4
    }
}
