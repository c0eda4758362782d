// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Dialogs unit): one message dialog button.
namespace Borland.Vcl
{
    public enum TMsgDlgBtn : byte { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }
}
