// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): what happened to a component a notification is about.
namespace Borland.Vcl
{
    public enum TOperation : byte { opInsert, opRemove }
}
