// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Units.SysUtils namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Units.SysUtils
{
    public static class Unit
    {
    }
}
