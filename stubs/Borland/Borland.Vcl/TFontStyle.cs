// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): one font style.
namespace Borland.Vcl
{
    public enum TFontStyle : byte { fsBold, fsItalic, fsUnderline, fsStrikeOut }
}
