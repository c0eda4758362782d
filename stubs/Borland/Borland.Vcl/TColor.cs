// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): a colour, $00BBGGRR, or a system colour with the top byte $FF.
namespace Borland.Vcl
{
    public enum TColor : int
    {
        clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080, clNavy = 0x800000,
        clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080, clSilver = 0xC0C0C0, clRed = 0x0000FF,
        clLime = 0x00FF00, clYellow = 0x00FFFF, clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00,
        clWhite = 0xFFFFFF,
        clNone = 0x1FFFFFFF, clDefault = 0x20000000,
        clScrollBar = unchecked((int)0xFF000000), clBackground = unchecked((int)0xFF000001), clWindow = unchecked((int)0xFF000005),
        clWindowText = unchecked((int)0xFF000008), clBtnFace = unchecked((int)0xFF00000F), clControl = unchecked((int)0xFF00000F),
        clHighlight = unchecked((int)0xFF00000D), clHighlightText = unchecked((int)0xFF00000E), clGrayText = unchecked((int)0xFF000011),
        clBtnText = unchecked((int)0xFF000012)
    }
}
