// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): the set of font styles (bit N is TFontStyle N).
using System;

namespace Borland.Vcl
{
    [Flags]
    public enum TFontStyles : byte { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }
}
