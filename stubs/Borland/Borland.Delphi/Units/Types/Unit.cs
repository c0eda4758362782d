// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Units.Types namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Units.Types
{
    public static class Unit
    {
    }
}
