// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Units.Classes namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Units.Classes
{
    public static class Unit
    {
    }
}
