/*
 * Groups the wire elements of one page under a single page node id and keeps the set of wire
 * numbers they carried when added. Elements arrive through AddElement, which rejects any from
 * another page. Sort can then order them, and every query and update walks the list in its current
 * order. SetWireNoSymbol attaches one wire-number symbol to each loadable element, and if no
 * segment ends up marked primary it marks the first segment. ResetWireNoSymbols detaches the
 * symbols and clears the primary flags. Both return the handles of symbols attached before the
 * change, so the caller can recount them.
 */
using System;
using System.Collections.Generic;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.Common.Symbol;
using Itjp.Ijcad.DatabaseServices;
using System.Linq;

namespace EVNETO.PageObject
{
    /// <summary>ページ配線を表す。</summary>
    public class PageWire
    {
        /// <summary>このページ配線のページノードＩＤ</summary>
        private readonly long _pageNodeId;
        /// <summary>このページ配線に属する配線要素のコレクション</summary>
        private readonly List<WireElement> _elements;
        /// <summary>このページ配線に属する線番のコレクション</summary>
        private readonly ISet<string> _wireNoSet;

        /// <summary>初期化する。</summary>
        /// <param name="pageNodeId">ページノードＩＤ</param>
        public PageWire(long pageNodeId)
        {
            _pageNodeId = pageNodeId;
            _elements = new List<WireElement>();
            _wireNoSet = new HashSet<string>();
        }

        /// <summary>初期化する。</summary>
        /// <param name="pageNodeId">ページノードＩＤ</param>
        /// <param name="elems">配線要素の列挙</param>
        public PageWire(long pageNodeId, IEnumerable<WireElement> elems) : this(pageNodeId)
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
            // Elements from another page are refused with ArgumentException, so every element in
            // the list shares _pageNodeId. Wire relies on this when it routes each element to the
            // PageWire for its page.
            if (elem.PageNodeId != this._pageNodeId)
            {
                throw new ArgumentException(string.Format("対象外のPageNodeIdの要素の追加 : pageNodeId={0} <- {1}", _pageNodeId, elem.PageNodeId));
            }

            _elements.Add(elem);
            // The set is filled only here, so it records wire numbers as they were when elements
            // were added. SetWireNoSymbol and ResetWireNoSymbols leave it unchanged.
            if (!_wireNoSet.Contains(elem.GetWireNo()))
            {
                _wireNoSet.Add(elem.GetWireNo());
            }
        }

        /// <summary>指定の順で要素をソートする</summary>
        /// <param name="order">作図順</param>
        public void Sort(OrderInPage order)
        {
            // List.Sort is not stable, so elements that CompareOrder reports as equal may end up
            // in any relative order.
            _elements.Sort((src, dst) => order.CompareOrder(src, dst));
        }

        /// <summary>当該ページの配線要素の数を返却する。</summary>
        /// <returns>配線要素の数</returns>
        public int Count()
        {
            return _elements.Count();
        }

        /// <summary>配線で使われている線番一覧を取得する。</summary>
        /// <returns>線番一覧</returns>
        public ISet<string> GetWireNoSet()
        {
            // Returns the live set, not a copy. Wire.GetWireNoSet unions these sets into a new
            // one.
            return _wireNoSet;
        }

        /// <summary>配線の線要素の配線要素を取得する</summary>
        /// <returns>配線の線要素一覧</returns>
        public IEnumerable<WireElement> GetElements()
        {
            return _elements;
        }

        /// <summary>当該ページ配線のページノードＩＤを返却する。</summary>
        /// <returns>ページ配線のページノードＩＤ</returns>
        public long GetPageNodeId()
        {
            return _pageNodeId;
        }

        public Segment GetFirstSegment(Transaction tran, Database db)
        {
            // Loads symbols in list order until one is a Segment and returns it, or null when no
            // element is a segment. Each call loads the symbols again.
            return _elements.Select(elem => elem.GetSymbol(tran, db) as Segment).FirstOrDefault(seg => seg != null);
        }

        public Segment GetPrimarySegment(Transaction tran, Database db)
        {
            // Same scan, but the segment must also have IsWireNoPrimary set. Gives null when no
            // segment is primary.
            return _elements.Select(elem => elem.GetSymbol(tran, db) as Segment).FirstOrDefault(seg => seg != null && seg.IsWireNoPrimary);
        }

        public IEnumerable<string> GetWireNoSymbolHandles()
        {
            // Handles come from the stored element values without loading symbols. Blank handles
            // are dropped and duplicates are collapsed, because several elements can point to the
            // same wire-number symbol.
            return _elements.Select(elem => elem.GetWireNoSymbolHandle()).Where(handle => !string.IsNullOrWhiteSpace(handle)).Distinct();
        }

        /// <summary>ＤＢから線番要素を読む</summary>
        public IEnumerable<WireNoSymbol> GetWireNoSymbols(Transaction tran, Database db)
        {
            SystemManager.Instance.LOGGER.Info("配線が持つ線番のハンドル取得開始");
            // The query is lazy, so handles.Any() and the foreach below each walk _elements again.
            IEnumerable<string> handles = GetWireNoSymbolHandles();
            if (!handles.Any())
            {
                SystemManager.Instance.LOGGER.Info("配線が持つ線番のハンドル取得完了");
                return Enumerable.Empty<WireNoSymbol>();
            }

            SystemManager.Instance.LOGGER.Info("配線が持つ線番のハンドル取得完了");

            SystemManager.Instance.LOGGER.Info("配線が持つ線番の読み込み開始");
            var ret = new List<WireNoSymbol>();
            foreach (string handle in handles)
            {
                // Each handle is wrapped in a new WireNoSymbol and loaded. A handle that fails to
                // load is logged and left out, so the result can be shorter than the handle list.
                WireNoSymbol wireNoSym = new WireNoSymbol(handle);
                if (wireNoSym.AppLoad(tran, db))
                {
                    ret.Add(wireNoSym);
                }
                else
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("線番シンボル取得失敗（図面とワークDBの不整合？）: pageNodeId={0}, handle={1}", _pageNodeId, handle);
                }
            }
            SystemManager.Instance.LOGGER.Info("配線が持つ線番の読み込み完了");
            
            return ret;
        }

        /// <summary>全線要素に対して線番属性をリセットする。</summary>
        /// <returns>セットした線番シンボルのハンドル</returns>
        public IEnumerable<string> ResetWireNoSymbols(Transaction tran, Database db)
        {
            // Counts only the elements whose symbol was actually reset, for the closing log line.
            int segCnt = 0;

            var ret = new HashSet<string>();

            foreach (WireElement elem in _elements)
            {
                SystemManager.Instance.LOGGER.Info("リセット対象の線番の取得開始");
                // The handle is read from the list element before its symbol is loaded. It is
                // collected even if loading fails below, so the returned set holds every
                // previously attached handle.
                string handle = elem.GetWireNoSymbolHandle();
                if (string.IsNullOrWhiteSpace(handle))
                {
                    // 線番なかっちゃー
                    SystemManager.Instance.LOGGER.Info("リセット対象の線番の取得完了");
                    continue;
                }

                if (!ret.Contains(handle))
                {
                    ret.Add(handle);
                }
                SystemManager.Instance.LOGGER.Info("リセット対象の線番の取得完了");



                SystemManager.Instance.LOGGER.Info("WireElementの取得開始");
                Symbol symbol = elem.GetSymbol(tran, db);
                WireElement elemSym = symbol as WireElement;
                // An element whose drawing object cannot be loaded, or is not a WireElement, is
                // logged and skipped, and its stored link stays as it was.
                if (symbol == null || elemSym == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("図面中のオブジェクト取得失敗（DBと図面の不整合等？）: pageNodeId={0}, handle={1}", _pageNodeId, elem.Handle);
                    // 次のシンボルへ
                    continue;
                }
                SystemManager.Instance.LOGGER.Info("WireElementの取得完了");


                SystemManager.Instance.LOGGER.Info("線番のリセット開始");
                // Passing null detaches the wire-number symbol. For Segment symbols the primary
                // flag is cleared too.
                elemSym.SetWireNoSymbol(tran, db, null);

                Segment seg = symbol as Segment;
                if (seg != null)
                {
                    seg.IsWireNoPrimary = false;
                }
                // Writes the detached link and the cleared flag back within the caller's
                // transaction.
                symbol.AppSave(tran, db);
                segCnt++;
                SystemManager.Instance.LOGGER.Info("線番のリセット完了");
            }
            SystemManager.Instance.LOGGER.InfoFormat("線番リセット : 対象セグメント数={0}", segCnt);

            return ret;
        }

        /// <summary>ページ配線の各要素に線番を設定する。</summary>
        /// <returns>変更した線番シンボルのハンドル</returns>
        public IEnumerable<string> SetWireNoSymbol(Transaction tran, Database db, WireNoSymbol wireNo, string primarySegmentHandle = null)
        {
            // wireNoがnullの場合は、線番の参照を取り外すので、それ用のメソッドへ投げる
            if (wireNo == null)
            {
                // In this branch primarySegmentHandle is ignored.
                return ResetWireNoSymbols(tran, db);
            }

            var ret = new HashSet<string>();

            // primarySegmentSet records whether any loaded segment ended the loop marked primary.
            // firstSegment keeps the first Segment in list order as the fallback.
            bool primarySegmentSet = false;
            Segment firstSegment = null;
            foreach (WireElement elem in _elements)
            {
                SystemManager.Instance.LOGGER.Info("WireElementの取得開始");
                Symbol symbol = elem.GetSymbol(tran, db);
                WireElement elemSym = symbol as WireElement;
                if (symbol == null || elemSym == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("図面中のオブジェクト取得失敗（DBと図面の不整合等？）: pageNodeId={0}, handle={1}", _pageNodeId, elem.Handle);
                    // 次のシンボルへ
                    continue;
                }
                SystemManager.Instance.LOGGER.Info("WireElementの取得完了");



                // 置き換え後に不要になる可能性のあるシンボルのハンドルを再カウント対象にする
                SystemManager.Instance.LOGGER.Info("置換前の線番シンボルのハンドルの取得開始");
                // Unlike ResetWireNoSymbols, the previous handle is read from the loaded symbol,
                // so an element whose symbol fails to load adds no handle. A handle equal to the
                // new wireNo's is collected as well.
                string handle = elemSym.GetWireNoSymbolHandle();
                if (!string.IsNullOrWhiteSpace(handle) && !ret.Contains(handle))
                    {
                        ret.Add(handle);
                    }
                SystemManager.Instance.LOGGER.Info("置換前の線番シンボルのハンドルの取得完了");



                SystemManager.Instance.LOGGER.Info("新しい線番をset開始");
                elemSym.SetWireNoSymbol(tran, db, wireNo);


                Segment seg = symbol as Segment;
                if (seg != null)
                {
                    if (firstSegment == null)
                    {
                        firstSegment = seg;
                    }

                    // With a handle given, only the matching segment stays primary and every other
                    // loaded segment is cleared. Without one, each segment keeps its existing
                    // flag. Example: with segments A, B, C and handle "B", A is false, B is true,
                    // C is false, and primarySegmentSet becomes true.
                    if(primarySegmentHandle != null)
                    {
                        seg.IsWireNoPrimary = seg.Handle == primarySegmentHandle;
                    }

                    primarySegmentSet = primarySegmentSet || seg.IsWireNoPrimary;
                }
                symbol.AppSave(tran, db);
                SystemManager.Instance.LOGGER.Info("新しい線番をset完了");

            }

            SystemManager.Instance.LOGGER.Info("プライマリの設定開始");
            // 配線の件数が０、Segmentが０の場合は、Primaryの設定対象が無いので無視
            if (!primarySegmentSet)
            {
                // This is the fallback, reached for example when the given handle matched no
                // segment: the first segment is marked primary and saved a second time. With no
                // segments at all, only a warning is logged.
                if (firstSegment != null)
                {
                    firstSegment.IsWireNoPrimary = true;
                    firstSegment.AppSave(tran, db);
                    SystemManager.Instance.LOGGER.DebugFormat("最初のセグメントをプライマリに設定 : pageNodeId={0}, handle={1}", _pageNodeId, firstSegment.Handle);
                }
                else
                {
                    SystemManager.Instance.LOGGER.WarnFormat("Segment無しの配線、プライマリ設定無し : pageNodeId={0}", _pageNodeId);
                }
                
            }
            SystemManager.Instance.LOGGER.Info("プライマリの設定完了");

            // Returns the handles from before the change, not the handle of wireNo.
            return ret;
        }
    }
}
