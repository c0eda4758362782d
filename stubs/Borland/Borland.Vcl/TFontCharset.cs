// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): a Windows font character set number (0 ANSI, 1 default, 128 Shift-JIS, ...).
namespace Borland.Vcl
{
    public enum TFontCharset : byte
    {
        ANSI_CHARSET = 0, DEFAULT_CHARSET = 1, SYMBOL_CHARSET = 2, SHIFTJIS_CHARSET = 128, HANGEUL_CHARSET = 129,
        GB2312_CHARSET = 134, CHINESEBIG5_CHARSET = 136, GREEK_CHARSET = 161, TURKISH_CHARSET = 162,
        HEBREW_CHARSET = 177, ARABIC_CHARSET = 178, BALTIC_CHARSET = 186, RUSSIAN_CHARSET = 204,
        THAI_CHARSET = 222, EASTEUROPE_CHARSET = 238
    }
}
