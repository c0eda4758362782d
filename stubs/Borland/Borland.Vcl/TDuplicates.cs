// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): how a sorted string list treats duplicates.
namespace Borland.Vcl
{
    public enum TDuplicates : byte { dupIgnore, dupAccept, dupError }
}
