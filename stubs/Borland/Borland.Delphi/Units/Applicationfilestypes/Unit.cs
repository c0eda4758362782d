// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Units.Applicationfilestypes namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Units.Applicationfilestypes
{
    public static class Unit
    {
    }
}
