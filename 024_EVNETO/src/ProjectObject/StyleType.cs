/*
 * Holds the project-wide settings for location text, cable naming, wire drawing, cross-reference
 * style and contact table placement. The copy constructor duplicates every instance field. The
 * numeric NumberOrder is kept alongside its OrderInPage conversion, and both are updated only
 * through the NumberOrder setter.
 */
using EVNETO.PageObject;

namespace EVNETO.ProjectObject;

/// <summary>
///     種別スタイルの設定クラス
/// </summary>
[System.Serializable]
public class StyleType
{
    /// <summary>
    /// Key name for the ContactTablePageType setting; the values it takes are defined in
    /// ContactTablePageTypes.
    /// </summary>
    public const string ContactTablePageTypeKey = "ContactTablePageType";

    /// <summary>Values of ContactTablePageType.</summary>
    public static class ContactTablePageTypes
    {
        /// <summary>0: the contact tables stay on the circuit's own page.</summary>
        public const int Local = 0;
        /// <summary>1: the contact tables go to the contact table page of the page set.</summary>
        public const int Page = 1;
    }
    /// <summary>
    /// Key names for the cable terminal and twist symbol width settings.
    /// </summary>
    public const string CableTerminalExternalKey = "CableTerminalExternal";
    public const string CableTerminalInternalKey = "CableTerminalInternal";
    public const string TwistSymbolWidthKey = "TwistSymbolWidth";

    // ロケーション設定区切り記号 文字
    public const bool SingleLocationTerminal = true;
    public int OverlapString; // 文字列の登録・上書き設定
    public string LocTE = ""; // ロケーション文字列（端子間）
    public string LocTI = ""; // ロケーション文字列（器具内）
    public string LocCE = ""; // ロケーション文字列（ケーブル長さ）
    public string LocCI = ""; // ロケーション文字列（ケーブル心線）
    public string CableExternal = ""; // ケーブル名利用文字列（外部ケーブル・複芯 ）
    public string CableInternal = ""; // ケーブル名利用文字列（内部ケーブル・複芯 ）
    public double LocSpan = .5; // ロケーション接続間隔
    public int WireCross; // 線太[線交差部の処理]
    public int WireTMark; // 線太[T点の表現機能]
    public int ZuwakuGrid; // 図枠座標(2016-01-XX)[0:〜アルファベット/1:〜数字]
    public int XrefStyle; // 相互参照スタイル（0:ページ番号[アドレス(Excel)] 1:ページ名[アドレス(Excel)]、2:ページ名[ページ番号]、3:カスタム設定）
    public int ConnectPointShape; // 配線接点種別（0:白丸　1:黒丸）0608
    public double ConnectPointSize = 1; // 配線接点大きさの調整値 0608
    public double JumpSymbolRadius = 1; // ジャンプシンボルの半径調整値 0608
    public bool IgnoreCableTerminal; // ケーブルシンボルに端子番号を付与しない設定
    public int ContactTablePageType; // 接点一覧表を所定のページ構成に追加(0:しない　1:追加)
    public double TwistSymbolWidth = 5; // 平行より接続記号の横の長さ

    /// <summary>
    /// Derived from _numberOrder and kept in step only by the NumberOrder setter; until that setter
    /// runs it holds the field's default.
    /// </summary>
    private OrderInPage _order;
    private int _numberOrder;

    public StyleType()
    {
    }

    /// <summary>
    /// Assigns NumberOrder through its setter rather than the backing field, so the copy also
    /// rebuilds OrderInPage.
    /// </summary>
    public StyleType(StyleType style)
    {
        NumberOrder = style.NumberOrder;
        ZuwakuGrid = style.ZuwakuGrid;
        XrefStyle = style.XrefStyle;
        LocTE = style.LocTE;
        LocTI = style.LocTI;
        LocCE = style.LocCE;
        LocCI = style.LocCI;
        CableExternal = style.CableExternal;
        CableInternal = style.CableInternal;
        LocSpan = style.LocSpan;
        WireCross = style.WireCross;
        WireTMark = style.WireTMark;
        OverlapString = style.OverlapString;
        ConnectPointShape = style.ConnectPointShape;
        ConnectPointSize = style.ConnectPointSize;
        JumpSymbolRadius = style.JumpSymbolRadius;
        ContactTablePageType = style.ContactTablePageType;
        TwistSymbolWidth = style.TwistSymbolWidth;
        IgnoreCableTerminal = style.IgnoreCableTerminal;
    }

    /// <summary>
    ///     初期値の設定を保持しておく
    /// </summary>
    public OrderInPage OrderInPage => _order;

    public int NumberOrder
    {
        get => _numberOrder;
        // Converts the number with ToEnum before storing the raw value, so OrderInPage and
        // NumberOrder change together.
        set
        {
            _order = value.ToEnum();
            _numberOrder = value;
        }
    }
}
