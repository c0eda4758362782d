// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the comparer TList.Sort takes.
namespace Borland.Vcl
{
    public delegate int TListSortCompare(object item1, object item2);
}
