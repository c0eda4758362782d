// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): what happened to a list item.
namespace Borland.Vcl
{
    public enum TListNotification : byte { lnAdded, lnExtracted, lnDeleted }
}
