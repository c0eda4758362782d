// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Dialogs unit): the set of buttons of a message dialog (bit N is TMsgDlgBtn N).
using System;

namespace Borland.Vcl
{
    [Flags]
    public enum TMsgDlgButtons : ushort
    {
        mbYes = 1, mbNo = 2, mbOK = 4, mbCancel = 8, mbAbort = 16, mbRetry = 32, mbIgnore = 64,
        mbAll = 128, mbNoToAll = 256, mbYesToAll = 512, mbHelp = 1024
    }
}
