// Stand-in for the Delphi for .NET runtime: holds the Borland.Vcl.Controls namespace, which the callers import without using any of its members.
namespace Borland.Vcl.Controls
{
    public static class Unit
    {
    }
}
