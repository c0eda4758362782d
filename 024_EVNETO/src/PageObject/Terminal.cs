/*
 * Builds and recognizes the attribute keys for terminal blocks, and holds one terminal's position,
 * address and description. A key is "TERMINAL" followed by the index formatted as at least two
 * digits, optionally followed by "ADDR" or "DESC". Example: index 3 gives "TERMINAL03", and
 * IsAttributeKey accepts "TERMINAL03", "TERMINAL03ADDR" and "TERMINAL03DESC".
 */
using System;

namespace EVNETO.PageObject
{
    /// <summary>端子台を表す（属性における端子台の部分に対応）。</summary>
    /// <remarks>配線によっては接続されれる端子台は２つある場合がある</remarks>
    public class Terminal
    {
        /// <summary>端子台番号の書式</summary>
        private const string FormatNo = "{0:D2}";

        /// <summary>入力された端子台位置の一覧情報属性の属性キー</summary>
        /// <param name="index">配線上の端子台の位置情報（０なら１つ目）</param>
        /// <returns>一覧情報属性の属性キー</returns>
        public static string GetAttributeKey(int index)
        {
            //属性キーの書式をハードコードしておく
            return "TERMINAL" + string.Format(FormatNo, index);
        }

        /// <summary>指定の属性キーが端子台一覧情報属性を表すかどうか</summary>
        /// <param name="key">属性キー</param>
        /// <returns>端子台一覧情報属性を表すなら真</returns>
        public static bool IsAttributeKey(string key)
        {
            if (key == null) { return false; }

            int length = key.Length;
            //条件のキーの種類には基本部の属性だけの形とオプション部がある形が在る
            if (length < AttributeKeyBaseLength || (length != AttributeKeyBaseLength && length != AttributeKeyOptionLength)) { return false; }
            // Only the length, the prefix and the suffix are tested; the two characters after
            // "TERMINAL" are not checked to be digits. The length must be exactly 10 or exactly
            // 14.
            if (!key.StartsWith("TERMINAL")) { return false; }
            if (length == AttributeKeyOptionLength && (!key.EndsWith("ADDR") && !key.EndsWith("DESC"))) { return false; }
            //基本部は判定し終わっているので、条件足りてる

            return true;
        }
        /// <summary>端子台一覧情報属性のキーの基本部の文字列長</summary>
        public static readonly int AttributeKeyBaseLength = ("TERMINAL" + string.Format(FormatNo, 0)).Length;
        /// <summary>端子台一覧情報属性のキーのオプション部込の文字列長</summary>
        private static readonly int AttributeKeyOptionLength = AttributeKeyBaseLength + "ADDR".Length;

        /// <summary>初期化</summary>
        /// <param name="index">配線上の端子台の位置情報（０なら１つ目）</param>
        public Terminal(int index)
        {
            this.Index = index;
        }
        /// <summary>配線上の端子台の位置情報</summary>
        public int Index { get; private set; }
        /// <summary>端子台の番号</summary>
        public string No
        {
            // D2 pads to at least two digits: 5 gives "05" and 12 gives "12". 100 gives "100",
            // which yields an 11-character key that IsAttributeKey does not accept.
            get { return string.Format(FormatNo, Index); }
        }
        /// <summary>端子台アドレス</summary>
        public string Address { get; set; }
        /// <summary>端子台の説明</summary>
        public string Description { get; set; }

        public override string ToString()
        {
            // Address and Description print as empty when they are unset.
            return string.Format("Terminal[no={0},addr={1},desc={2}]", No, Address, Description);
        }
    }
}
