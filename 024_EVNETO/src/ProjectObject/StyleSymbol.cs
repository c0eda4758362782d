/*
 * Holds the symbol style flags and the cross-reference format, along with the placeholder codes
 * that can appear in that format.
 */
namespace EVNETO.ProjectObject;

/// <summary>
///     シンボルスタイルの設定クラス。
/// </summary>
public class StyleSymbol
{
    // 相互参照名変換コード
    public const string PageName = "[ページ名]";
    public const string PageNumber = "[ページ番号]";
    public const string Address = "[アドレス]";
    public const string AddressHorizontal = "[アドレス（水平）]";
    public const string AddressVertical = "[アドレス（垂直）]";
    public bool Topped;
    public string XrefFormat = "";

    public StyleSymbol()
    {
    }

    /// <summary>
    /// Copies only the two instance fields, because the placeholder codes are constants shared by
    /// all instances.
    /// </summary>
    public StyleSymbol(StyleSymbol style)
    {
        Topped = style.Topped;
        XrefFormat = style.XrefFormat;
    }
}
