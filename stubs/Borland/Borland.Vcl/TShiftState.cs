// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the keys and mouse buttons held during an input event.
using System;

namespace Borland.Vcl
{
    [Flags]
    public enum TShiftState : byte { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }
}
