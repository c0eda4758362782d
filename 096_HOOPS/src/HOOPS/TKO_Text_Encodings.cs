/*
 * Text encoding codes numbered implicitly from 0 (ISO_Latin_One) through 10 (WCS), so declaration
 * order sets every value.
 */
namespace HOOPS;
/// <summary>TK_Text</summary>
public enum TKO_Text_Encodings {
    TKO_Enc_ISO_Latin_One,
    TKO_Enc_ISO_Latin,
    TKO_Enc_JEC,
    TKO_Enc_EUC,
    TKO_Enc_Raw_16,
    TKO_Enc_Unicode,
    TKO_Enc_Unicode32,
    TKO_Enc_UTF8,
    /// <summary>UTF-16</summary>
    TKO_Enc_UTF16,
    /// <summary>UTF-32</summary>
    TKO_Enc_UTF32,
    TKO_Enc_WCS
}
