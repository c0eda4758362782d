// Stand-in for the Delphi for .NET runtime: holds the Borland.Delphi.Runtime.Internal namespace, which the callers import without using any of its members.
namespace Borland.Delphi.Runtime.Internal
{
    public static class Unit
    {
    }
}
