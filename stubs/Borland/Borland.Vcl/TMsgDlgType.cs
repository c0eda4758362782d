// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Dialogs unit): the kind of a message dialog.
namespace Borland.Vcl
{
    public enum TMsgDlgType : byte { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom }
}
