/*
 * Collects wire elements across pages, holding one PageWire per page node id. AddElement creates
 * the PageWire for a page on first use and hands the element to it, so each page's list keeps
 * insertion order. The counting and listing methods combine the results of all page wires.
 * GetAsPageWires hands out the dictionary itself, so changes made through it affect this wire.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Itjp.Ijcad.DatabaseServices;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;

namespace EVNETO.PageObject
{
    /// <summary>配線を表す。</summary>
    public class Wire
    {
        /// <summary>ページ配線コレクション</summary>
        private readonly Dictionary<long, PageWire> _pageWires;

        /// <summary>初期化する。</summary>
        public Wire()
        {
            _pageWires = new Dictionary<long, PageWire>();
        }

        /// <summary>初期化する。</summary>
        /// <param name="elems">配線要素一覧</param>
        public Wire(IEnumerable<WireElement> elems): this()
        {
            foreach (WireElement elem in elems)
            {
                AddElement(elem);
            }
        }

        /// <summary>配線要素を追加する。</summary>
        /// <param name="elem">配線要素</param>
        public void AddElement(WireElement elem)
        {
            // The first element of a page creates its PageWire from the element's own id, so the
            // page check in PageWire.AddElement passes.
            if (!_pageWires.ContainsKey(elem.PageNodeId))
            {
                _pageWires[elem.PageNodeId] = new PageWire(elem.PageNodeId);
            }

            _pageWires[elem.PageNodeId].AddElement(elem);
        }

        /// <summary>当該ページの配線要素の数を返却する。</summary>
        /// <returns>配線要素の数</returns>
        public int Count()
        {
            // Sums the element counts of all pages; gives 0 when there are no pages.
            return _pageWires.Values.Sum(pageWire => pageWire.Count());
        }

        /// <summary>配線で使われている線番一覧を取得する。</summary>
        /// <returns>線番一覧</returns>
        public ISet<string> GetWireNoSet()
        {
            SystemManager.Instance.LOGGER.Info("配線に振り分けられた配線番号を取得開始");
            HashSet<string> ret = new HashSet<string>();
            foreach (var pair in _pageWires)
            {
                // UnionWith builds a new set, so changing the result does not touch the PageWire
                // sets. A wire number used on several pages appears once.
                ret.UnionWith(pair.Value.GetWireNoSet());
            }
            SystemManager.Instance.LOGGER.Info("配線に振り分けられた配線番号を取得完了");
            return ret;
        }

        /// <summary>配線の線要素の配線要素を取得する</summary>
        /// <returns>配線の線要素一覧</returns>
        public IEnumerable<WireElement> GetElements()
        {
            // Lazy. Pages follow the dictionary's enumeration order, which is not guaranteed to
            // match the order they were added.
            return _pageWires.Values.SelectMany(pageWire => pageWire.GetElements());
        }

        /// <summary>当該配線が存在するページの一覧を返却する。</summary>
        /// <returns>ページノードＩＤ一覧</returns>
        public ISet<long> GetPageNodeIds()
        {
            // Returns a copy of the keys, so callers can modify it without affecting the
            // dictionary.
            return new HashSet<long>(_pageWires.Keys);
        }

        /// <summary>指定のページの配線を返却する。</summary>
        /// <param name="pageNodeId">ページのページノードＩＤ</param>
        /// <returns>指定のページの配線</returns>
        public PageWire GetPageWire(long pageNodeId)
        {
            // An unknown page gives null rather than throwing KeyNotFoundException.
            return _pageWires.ContainsKey(pageNodeId) ? _pageWires[pageNodeId] : null;
        }

        /// <summary>ページ配線の辞書表現を返却する。</summary>
        /// <returns>ページ配線の辞書</returns>
        public IDictionary<long, PageWire> GetAsPageWires()
        {
            return _pageWires;
        }
    }
}
