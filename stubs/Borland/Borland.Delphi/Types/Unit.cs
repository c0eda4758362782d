// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Types namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Types
{
    public static class Unit
    {
    }
}
