// Stand-in for the Delphi for .NET runtime: holds the Borland.Vcl.Classfwd namespace, which the callers import without using any of its members.
namespace Borland.Vcl.Classfwd
{
    public static class Unit
    {
    }
}
