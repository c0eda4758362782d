/*
 * Detects which watari symbols on one page were added, deleted or changed between two moments.
 * Mark takes a snapshot of every symbol's state, keyed by handle. Evaluate later reloads the
 * symbols and compares them with that snapshot. GetNewlyAddedSymbolHandles reports only the
 * handles that are missing from the snapshot. The parameterless overloads open a page read
 * transaction for the stored document and page. The overloads that take a transaction throw if
 * Mark has not run. GetTracker builds a tracker and marks it in one step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using EVNETO.ProjectObject;
using EVNETO.PageObject;
using EVNETOApp = EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using Itjp.Ijcad.ApplicationServices;

namespace EVNETO.Command.Helper
{
    public class WatariSymbolTracker
    {
        /// <summary>
        /// Snapshot of one symbol's comparable state. The wire fields come from the linked
        /// wire-number symbol, and all of them are null when no such symbol is linked.
        /// </summary>
        internal class WatariStatus
        {
            public string SignalCode { get; private set; }
            public string WireNo { get; private set; }

            public WireDefinition WireDef { get; private set; }
            public int? WireColor { get; private set; }
            public string WireColorName { get; private set; }
            public bool? Kakutei { get; private set; }
            public List<bool> InvisibleList { get; private set; }

            public WatariStatus(WatariSymbol watari, WireNoSymbol wireNoSym)
            {
                SignalCode = watari.SignalCode;
                WireNo = watari.GetWireNo();

                WireDef = wireNoSym?.GetWireDef();
                WireColor = wireNoSym?.WireColor;
                WireColorName = wireNoSym?.WireColorName;
                Kakutei = wireNoSym?.Kakutei;
                InvisibleList = wireNoSym?.GetInvisibleList();
            }

            /// <summary>
            /// Compares the lists element by element. Two null lists count as equal, and one null
            /// list counts as unequal. For example, [true,false] and [true,false] are equal, while
            /// [true] and [true,false] differ by count.
            /// </summary>
            private bool EqualsList(List<bool> list1, List<bool> list2)
            {
                if (list1 == null && list2 == null) { return true; }
                if (list1 == null || list2 == null) { return false; }

                var len1 = list1.Count();
                var len2 = list2.Count();

                if (len1 != len2) { return false; }

                for (var i = 0; i < len1; i++)
                {
                    if (list1[i] != list2[i]) { return false; }
                }
                return true;
            }

            /// <summary>
            /// Compares all seven fields. WireDef uses its own Equals, and the nullable fields
            /// treat null compared with null as equal.
            /// </summary>
            protected bool Equals(WatariStatus other)
            {
                return string.Equals(SignalCode, other.SignalCode) && string.Equals(WireNo, other.WireNo) && Equals(WireDef, other.WireDef) &&
                    WireColor == other.WireColor && string.Equals(WireColorName, other.WireColorName) && Kakutei.Equals(other.Kakutei) &&
                    EqualsList(InvisibleList, other.InvisibleList);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != this.GetType()) return false;
                return Equals((WatariStatus)obj);
            }

            /// <summary>
            /// Mixes the field hashes by multiplying by 397 and XOR-ing. Unchecked keeps the
            /// multiply wrapping on overflow even in a checked build.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    var hashCode = (SignalCode != null ? SignalCode.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (WireNo != null ? WireNo.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (WireDef != null ? WireDef.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ WireColor.GetHashCode();
                    hashCode = (hashCode * 397) ^ (WireColorName != null ? WireColorName.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ Kakutei.GetHashCode();
                    hashCode = (hashCode * 397) ^ (InvisibleList != null ? InvisibleList.GetHashCode() : 0);
                    return hashCode;
                }
            }

            /// <summary>
            /// The static object.Equals returns true when both sides are the same reference or both
            /// are null, and false when only one side is null. Otherwise it calls the override.
            /// </summary>
            public static bool operator ==(WatariStatus left, WatariStatus right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(WatariStatus left, WatariStatus right)
            {
                return !Equals(left, right);
            }
        }

        /// <summary>
        /// Maps each handle to its snapshot from the last Mark. It stays null until Mark runs, and
        /// both comparison methods check it before doing anything.
        /// </summary>
        private IDictionary<string, WatariStatus> _handleToStatusMap;
        /// <summary>
        /// Holds the most recent symbol load. Evaluate always refreshes it, while
        /// GetNewlyAddedSymbolHandles reuses it once it has been set.
        /// </summary>
        private IEnumerable<WatariSymbol> _latestWatariSymbols;

        private readonly Document _doc;
        private readonly PageNode _currentPage;

        public static WatariSymbolTracker GetTracker(Document doc, PageNode currentPage)
        {
            var ret = new WatariSymbolTracker(doc, currentPage);
            ret.Mark();

            return ret;
        }

        internal WatariSymbolTracker(Document doc, PageNode currentPage)
        {
            _doc = doc;
            _currentPage = currentPage;
            _handleToStatusMap = null;
        }

        /// <summary>
        /// A null result from the factory becomes an empty sequence, so callers can enumerate
        /// without a null check.
        /// </summary>
        private static IEnumerable<WatariSymbol> GetAllWatariSymbols(Transaction tran, Database db, long pageNodeId)
        {
            var pof = new PageObjectFactory(tran, db, pageNodeId);
            var ret = pof.GetAllSymbols<WatariSymbol>(db);

            return ret ?? Enumerable.Empty<WatariSymbol>();
        }

        private IEnumerable<WatariSymbol> LoadLatestWatariSymbols(Transaction tran, Database db, long pageNodeId, bool forceReload = false)
        {
            // The non-short-circuit | evaluates both operands, but it gives the same result as ||
            // here.
            if (_latestWatariSymbols == null | forceReload)
            {
                _latestWatariSymbols = GetAllWatariSymbols(tran, db, pageNodeId);
            }

            return _latestWatariSymbols;
        }

        private int Mark(Transaction tran, Database db, long pageNodeId)
        {
            // ToDictionary throws if two symbols share a handle, so the snapshot needs handles to
            // be unique on the page.
            _handleToStatusMap = GetAllWatariSymbols(tran, db, pageNodeId).ToDictionary(sym => sym.Handle, sym => new WatariStatus(sym, sym.GetWireNoSymbol(tran, db)));
            var count = _handleToStatusMap.Count();

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("MARK 渡りシンボル個数 : {0}", count);

            return count;
        }

        /// <summary>
        /// Returns the deleted handles first, then the new or changed handles in load order. For
        /// example, snapshot {A,B} and current {B,C} with B unchanged gives [A,C]. It returns null
        /// rather than an empty list when nothing differs.
        /// </summary>
        private IEnumerable<string> Evaluate(Transaction tran, Database db, long pageNodeId)
        {
            if (_handleToStatusMap == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("Mark(..)が実行されていない");
                throw new Exception("Mark(..)を先に実行する必要有り");
            }

            // A forced reload ensures the comparison sees the page as it is now, not a cached
            // earlier load.
            var latestWatariSymbols = LoadLatestWatariSymbols(tran, db, pageNodeId, true);

            var ret = _handleToStatusMap.Keys.Except(latestWatariSymbols.Select(sym => sym.Handle)).ToList();

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("削除された渡りシンボル個数 : count={0}", ret.Count());

            foreach (var watary in latestWatariSymbols)
            {
                if (!_handleToStatusMap.ContainsKey(watary.Handle))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル状態変化有り : 新しい渡りシンボル handle={0}", watary.Handle);
                    ret.Add(watary.Handle);
                }
                else
                {
                    var prev = _handleToStatusMap[watary.Handle];

                    // SignalCode and WireNo are checked first because they are cheap. The
                    // wire-number symbol is fetched and the full status compared only when both
                    // match. Each handle is therefore added at most once.
                    if (prev.SignalCode != watary.SignalCode)
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル状態変化有り : SignalCode={0}=>{1} (handle={2})", prev.SignalCode, watary.SignalCode, watary.Handle);
                        ret.Add(watary.Handle);
                    }
                    else if (prev.WireNo != watary.GetWireNo())
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル状態変化有り : WireNo={0}=>{1} (handle={2})", prev.WireNo, watary.GetWireNo(), watary.Handle);
                        ret.Add(watary.Handle);
                    }
                    else
                    {
                        var wireNoSym = watary.GetWireNoSymbol(tran, db);
                        var now = new WatariStatus(watary, wireNoSym);

                        if (!prev.Equals(now))
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル状態変化有り : (handle={0})", watary.Handle);
                            ret.Add(watary.Handle);
                        }
                    }
                }
            }

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル状態数 : count={0}", ret.Count());

            // Callers must test for null, because null means no change at all.
            return ret.Any() ? ret : null;
        }

        public int Mark()
        {
            int count = 0;

            // The lambda writes count through the closure, and it is read after the call returns.
            PageTransactionManager.GetForCurrentPage(_doc, _currentPage).ReadThrowOnError((tran, db, pageId) =>
            {
                count = Mark(tran, db, pageId);
                return true;
            });

            return count;
        }

        public IEnumerable<string> Evaluate()
        {
            IEnumerable<string> ret = null;

            PageTransactionManager.GetForCurrentPage(_doc, _currentPage).ReadThrowOnError((tran, db, pageId) =>
            {
                ret = Evaluate(tran, db, pageId);
                return true;
            });

            return ret;
        }

        /// <summary>
        /// If an earlier Evaluate or call already loaded the symbols, this reuses that cached load
        /// instead of rereading the page. For example, snapshot {A} and latest {A,B} gives [B].
        /// Unlike Evaluate, it returns an empty list when nothing was added.
        /// </summary>
        public IEnumerable<string> GetNewlyAddedSymbolHandles(Transaction tran, Database db, long pageNodeId)
        {
            if (_handleToStatusMap == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("Mark(..)が実行されていない");
                throw new Exception("Mark(..)を先に実行する必要有り");
            }
            
            var latestWatariSymbols = LoadLatestWatariSymbols(tran, db, pageNodeId);

            var ret = latestWatariSymbols.Where(sym => !_handleToStatusMap.ContainsKey(sym.Handle)).Select(sym => sym.Handle).ToList();

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("新規追加渡りシンボル count={0}", ret.Count());

            return ret;
        }

        public IEnumerable<string> GetNewlyAddedSymbolHandles()
        {
            IEnumerable<string> ret = null;

            PageTransactionManager.GetForCurrentPage(_doc, _currentPage).ReadThrowOnError((tran, db, pageId) =>
            {
                ret = GetNewlyAddedSymbolHandles(tran, db, pageId);
                return true;
            });

            // Unlike the parameterless Evaluate, this never returns null, because a null ret
            // becomes an empty sequence.
            return ret ?? Enumerable.Empty<string>();
        }
    }
}
