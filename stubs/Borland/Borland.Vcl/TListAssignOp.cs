// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): how TList.Assign combines the source list with this one.
namespace Borland.Vcl
{
    public enum TListAssignOp : byte { laCopy, laAnd, laOr, laXor, laSrcUnique, laDestUnique }
}
