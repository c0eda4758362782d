// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Units.Variants namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Units.Variants
{
    public static class Unit
    {
    }
}
