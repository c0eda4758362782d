// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.System namespace, which the callers import without using any of its members.
namespace Borland.Delphi.System
{
    public static class Unit
    {
    }
}
