// Stand-in for the Delphi for .NET runtime: holds the Borland.Vcl.Runtime namespace, which the callers import without using any of its members.
namespace Borland.Vcl.Runtime
{
    public static class Unit
    {
    }
}
