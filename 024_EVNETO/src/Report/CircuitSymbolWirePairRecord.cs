/*
 * Pairs one page symbol with one wire, both built from the same DataRow, and exposes the symbol's
 * fields alongside attribute lookups that fall back across several sources. GetAttribute tries the
 * symbol's own attributes first. For TERMINAL, DESC and ADDR it then reads the terminal-numbered
 * attribute for whichever wire end this symbol sits on. After that it tries the symbol's attribute
 * row and finally the wire's definition values. CompareTo orders pairs by tag, location and
 * terminal attribute, and the cable report uses it to sort its net list.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Report
{
    /// <summary>
    /// 回路図シンボルを格納するクラス
    /// </summary>
    public class CircuitSymbolWirePairRecord : IComparable<CircuitSymbolWirePairRecord>
    {
        /// <summary>
        /// Keys answered per terminal through GetAsTerminalAttribute. A key in this set never
        /// reaches the row or wire lookups in GetAttribute, even when the terminal lookup returns
        /// null.
        /// </summary>
        private static readonly ISet<string> terminalKeys = new HashSet<string>
        {
            "TERMINAL",
            "DESC",
            "ADDR",
        };

        private PageSymbolRecord _pageSymbol;
        private WireInfoRecord _wireRecord;

        /// <summary>
        /// The row must carry both symbol and wire columns; withAllAttributes is passed on to
        /// PageSymbolRecord.
        /// </summary>
        public CircuitSymbolWirePairRecord(DataRow row, bool withAllAttributes)
        {
            _pageSymbol = new PageSymbolRecord(row, withAllAttributes);
            _wireRecord = new WireInfoRecord(row);
        }

        /// <summary>
        /// タグ名
        /// </summary>
        public string Tag
        {
            // A null tag or location becomes an empty string, so CompareTo can compare them
            // without null checks.
            get { return _pageSymbol.Tag ?? ""; }
        }

        /// <summary>
        /// 接続点名
        /// </summary>
        public string LocationNo
        {
            get { return _pageSymbol.LocationNo ?? ""; }
        }

        /// <summary>
        /// シンボルのハンドル
        /// </summary>
        public string Handle
        {
            get { return _pageSymbol.Handle; }
        }

        /// <summary>
        /// ページノードのユニークID
        /// </summary>
        public long PageNodeId
        {
            get { return _pageSymbol.PageNodeId; }
        }

        /// <summary>
        /// シンボルのグループ種別
        /// </summary>
        public SymbolGroupType SymbolGroupType
        {
            get { return _pageSymbol.SymbolGroupType; }
        }

        /// <summary>
        /// 親シンボルかどうか
        /// </summary>
        public bool IsParent
        {
            get { return _pageSymbol.IsParent; }
        }

        /// <summary>
        /// 端子シンボルかどうか
        /// </summary>
        public bool IsTerminal
        {
            get { return _pageSymbol.IsTerminal; }
        }

        /// <summary>
        /// 接点状態列挙体
        /// </summary>
        public ContactType Contact
        {
            get { return _pageSymbol.Contact; }
        }

        /// <summary>
        /// X座標
        /// </summary>
        public double X
        {
            get { return _pageSymbol.X; }
        }

        /// <summary>
        /// Y座標
        /// </summary>
        public double Y
        {
            get { return _pageSymbol.Y; }
        }

        public WireInfoRecord WireInfoRecord
        {
            get { return _wireRecord; }
        }

        public PageSymbolRecord PageSymbol
        {
            get { return _pageSymbol; }
        }

        /// <summary>
        /// 自身を端子として、端子番号から文字列を取得する
        /// </summary>
        /// <param name="key">端子の属性キー</param>
        /// <returns>指定した属性キーで、端子番号に一致する属性文字列</returns>
        public string GetAsTerminalAttribute(string key)
        {
            // The terminal number comes from the wire end whose handle equals this symbol's. If
            // neither end does, a warning is logged and null is returned.
            int? terminalNo = null;

            // FromかToで処理わける
            if (this.Handle == _wireRecord.FromSymbolHandle)
            {
                terminalNo = _wireRecord.FromTerminalNo;
            }
            else if (this.Handle == _wireRecord.ToSymbolHandle)
            {
                terminalNo = _wireRecord.ToTerminalNo;
            }

            if (terminalNo == null)
            {
                SystemManager.Instance.LOGGER.WarnFormat("端子のINDEXが取得できません : handle={0}, key={1}", this.Handle, key);
                return null;
            }

            // indexが有れば属性キーを正しい形に代入して属性を取得
            string tKey = PageObject.Terminal.GetAttributeKey(terminalNo.Value);
            // TERMINAL, and any other key, uses the bare terminal key, while ADDR and DESC append
            // their own name to it before the row lookup.
            if (key == "ADDR" || key == "DESC") tKey += key;
            var ret = _pageSymbol.GetAttributeRow(tKey);
            SystemManager.Instance.LOGGER.InfoFormat("端子属性取得 : key={0}, value={1}", key, ret);
            return ret;
        }

        /// <summary>
        /// 属性値を取得する
        /// </summary>
        /// <param name="key">属性キー</param>
        /// <returns>属性キーに一致する属性値</returns>
        public string GetAttribute(string key)
        {
            // Symbol属性を探す
            string result = _pageSymbol.GetAttribute(key);
            // An empty symbol attribute counts as missing and falls through to the next source.
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            // Symbolから端子属性を探す
            if (terminalKeys.Contains(key))
            {
                return GetAsTerminalAttribute(key);
            }

            // Rowを探す
            result = _pageSymbol.GetAttributeRow(key);
            if(!string.IsNullOrEmpty(result))
            {
                return result;
            }

            // ワイヤの定数を探す
            return _wireRecord.GetWireDefValue(key);
        }

        /// <summary>
        /// Returns the symbol's catalog options, or null when there is no symbol record.
        /// </summary>
        public CatalogItemAttribute GetOptions()
            => this._pageSymbol?.GetOptions();

        /// <summary>
        /// 自身より小さい要素ならば-1、大きい要素ならば1、同じならば0を返す
        /// <remarks>比較方法はタグ名→接続点の名前→端子番号で比較する</remarks>
        /// </summary>
        /// <param name="other">比較する要素</param>
        /// <returns>比較した要素の値</returns>
        public int CompareTo(CircuitSymbolWirePairRecord other)
        {
            // Tag and location use culture-sensitive string comparison, and so do terminal
            // attributes. Terminal attributes are therefore ordered as text, so "10" sorts before
            // "2". A pair that has a terminal attribute sorts after one that has none, and two
            // missing values compare equal. other must not be null.
            int comparer;

            // タグ名
            comparer = this.Tag.CompareTo(other.Tag);
            if (comparer != 0)
            {
                return comparer;
            }

            // 接続点の名前
            comparer = this.LocationNo.CompareTo(other.LocationNo);
            if (comparer != 0)
            {
                return comparer;
            }

            // 端子番号
            var thisAtt = this.GetAttribute("TERMINAL");
            var otherAtt = other.GetAttribute("TERMINAL");
            if (thisAtt is null || otherAtt is null)
            {
                if (thisAtt != null) return 1;
                else if (otherAtt != null) return -1;
                else return 0;
            }
            else
            {
                return thisAtt.CompareTo(otherAtt);
            }
        }
    }
}
