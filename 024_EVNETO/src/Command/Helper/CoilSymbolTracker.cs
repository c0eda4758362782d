/*
 * Detects changes to the Tag and Location of coil symbols, on the current page or on every page of
 * the current work database. GetTracker builds a tracker and at once calls Mark, which reads each
 * page in a read transaction and stores a snapshot of its coils, keyed by page node id and then by
 * handle. Evaluate later reads the pages again and compares a fresh snapshot with the stored one,
 * handle by handle. The stored map is the only state the two share, so Evaluate must follow a Mark
 * that visited at least one page.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.Helper
{

    public class CoilSymbolTracker
    {
        /// <summary>
        /// With ET_NONE, Mark and Evaluate visit no page: Mark returns 0 and Evaluate returns an
        /// empty map.
        /// </summary>
        public enum EXECUTE_TYPE
        {
            ET_NONE,
            ET_CURRENTONLY,   // 'CurrentOnly
            ET_ALL            // 'All
        }
        private EXECUTE_TYPE _executeType;

        /// <summary>
        /// Snapshot taken by Mark, from page node id to the coils found there; a page with no coils
        /// still gets an empty entry.
        /// </summary>
        Dictionary<long, CoilUpdatingDatas> _beforeUpdatingDataMap;

        internal CoilSymbolTracker(EXECUTE_TYPE executeType)
        {
            _executeType = executeType;
            _beforeUpdatingDataMap = new Dictionary<long, CoilUpdatingDatas>();
        }

        public static CoilSymbolTracker GetTracker(EXECUTE_TYPE executeType)
        {
            var tracker = new CoilSymbolTracker(executeType);
            tracker.Mark();
            return tracker;
        }

        /// <summary>
        /// Snapshots the pages chosen by the constructor's type, summing page counts for ET_ALL. A
        /// second call only appends handles not yet stored, so existing snapshots are kept, not
        /// refreshed.
        /// </summary>
        public int Mark()
        {

            int markedCnt = 0;

            if (_executeType == EXECUTE_TYPE.ET_CURRENTONLY)
            {
                var pageTran = PageTransactionManager.GetForCurrentPage(SystemManager.Instance.ProjectTreeManager.CurrentPage());
                pageTran.ReadThrowOnError((Tran, Db, PageId) =>
                {
                    markedCnt = Mark(Tran, Db, PageId, _beforeUpdatingDataMap);
                    return true;
                });
            }

            else if (_executeType == EXECUTE_TYPE.ET_ALL)
            {
                // Each page of the work database has its own transaction manager, and all of them
                // feed the same map.
                var pTranMgrs = PageTransactionManager.GetForAllPages(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);
                foreach (var pTranMgr in pTranMgrs)
                {
                    pTranMgr.ReadThrowOnError((Tran, Db, PageId) =>
                    {
                        markedCnt += Mark(Tran, Db, PageId, _beforeUpdatingDataMap);
                        return true;
                    });
                }
            }

            SystemManager.Instance.LOGGER.InfoFormat("MARK コイルシンボル個数 : {0}", markedCnt);

            return markedCnt;
        }

        /// <summary>
        /// Records the page's coils in statusCoils under pageNodeId. For a new page, one entry is
        /// added per coil and the count equals the number of coils, e.g. 3 coils give 3; for a
        /// known page only unseen handles are appended.
        /// </summary>
        private int Mark(Transaction tran, Database db, long pageNodeId, IDictionary<long, CoilUpdatingDatas> statusCoils)
        {

            int count = 0;

            var coilSymbols = GetAllCoilSymbols(tran, db, pageNodeId);
            // ToDictionary throws ArgumentException if two symbols share a handle; each CoilStatus
            // loads its symbol and copies Tag and Location.
            var statuses = coilSymbols.ToDictionary(sym => sym.Handle, sym => new CoilStatus(tran, db, sym));


            if (statusCoils.ContainsKey(pageNodeId))
            {
                foreach (var st in statuses)
                {
                    if (!statusCoils[pageNodeId].Contains(st.Key))
                    {
                        statusCoils[pageNodeId].Add(new CoilUpdatingData(st.Key, st.Value));
                    }

                    count += statusCoils[pageNodeId].Count;
                }
            }
            else
            {
                CoilUpdatingDatas coilUpdatingDatas = new CoilUpdatingDatas();
                foreach (var st in statuses)
                {
                    coilUpdatingDatas.Add(new CoilUpdatingData(st.Key, st.Value));
                    count++;
                }
                // Added even when empty, so a page without coils still counts as marked for
                // Evaluate.
                statusCoils.Add(pageNodeId, coilUpdatingDatas);
            }

            return count;
        }

        /// <summary>
        /// Builds new CircuitSymbol objects from object id and page id for symbols that load and
        /// whose Category equals the Coil kind's name; a null symbol list counts as empty.
        /// </summary>
        private static IEnumerable<CircuitSymbol> GetAllCoilSymbols(Transaction tran, Database db, long pageNodeId)
        {
            var pObjFct = new PageObjectFactory(tran, db, pageNodeId);

            List<CircuitSymbol> coils = new List<CircuitSymbol>();
            var symbols = pObjFct.GetAllSymbols<CircuitSymbol>(db);
            foreach (var sym in symbols ?? Enumerable.Empty<CircuitSymbol>())
            {
                if (sym.AppLoad(tran, db))
                {
                    if (sym.Category.Equals(PageSymbolXDataIO.SymbolKind.Coil.ToString()))
                    {
                        coils.Add(new CircuitSymbol(sym.GetObjectID(db), pageNodeId));
                    }
                }
            }
            return coils;
        }

        /// <summary>
        /// Returns page id to changed coils for the pages chosen by executeType, which may differ
        /// from the constructor's type; pages without changes are left out, and pages missing from
        /// the snapshot report nothing.
        /// </summary>
        public IDictionary<long, CoilUpdatingDatas> Evaluate(EXECUTE_TYPE executeType)
        {
            IDictionary<long, CoilUpdatingDatas> result = new Dictionary<long, CoilUpdatingDatas>();

            if (executeType == EXECUTE_TYPE.ET_CURRENTONLY)
            {
                var pageTran = PageTransactionManager.GetForCurrentPage(SystemManager.Instance.ProjectTreeManager.CurrentPage());
                pageTran.ReadThrowOnError((Tran, Db, PageId) =>
                {
                    CoilUpdatingDatas coilUpdatingDatas = Evaluate(Tran, Db, PageId);
                    if (coilUpdatingDatas.Count > 0)
                    {
                        result.Add(PageId, coilUpdatingDatas);
                    }
                    return true;
                });
            }

            else if (executeType == EXECUTE_TYPE.ET_ALL)
            {
                var pTranMgrs = PageTransactionManager.GetForAllPages(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);
                foreach (var pTranMgr in pTranMgrs)
                {
                    pTranMgr.ReadThrowOnError((Tran, Db, PageId) =>
                    {
                        CoilUpdatingDatas coilUpdatingDatas = Evaluate(Tran, Db, PageId);
                        // A page id seen again has its changes merged; Add drops handles already
                        // present, so the first result for a handle wins.
                        if (!result.ContainsKey(PageId))
                        {
                            if (coilUpdatingDatas.Count > 0)
                            {
                                result.Add(PageId, coilUpdatingDatas);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < coilUpdatingDatas.Count; i++)
                            {
                                result[PageId].Add(coilUpdatingDatas[i]);
                            }
                        }

                        return true;
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Re-marks the page into a temporary map and compares only handles present in both
        /// snapshots, so coils added or deleted since Mark are not reported. A coil marked as Tag
        /// K1 at Location A and now K2 at A gives originals K1 and A, NewTag K2 and NewLocation
        /// null.
        /// </summary>
        private CoilUpdatingDatas Evaluate(Transaction tran, Database db, long pageNodeId)
        {
            CoilUpdatingDatas markedCoilUpdatingDatas = null;

            // An empty snapshot means Mark visited no page, so the call order is enforced with an
            // exception.
            if (_beforeUpdatingDataMap.Count == 0)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("Mark(..)が実行されていない");
                throw new Exception("Mark(..)を先に実行する必要有り");
            }
            if (!_beforeUpdatingDataMap.Keys.Contains(pageNodeId))
            {
                return new CoilUpdatingDatas();
            }
            markedCoilUpdatingDatas = _beforeUpdatingDataMap[pageNodeId];

            CoilUpdatingDatas currentUpdatingData = null;

            CoilUpdatingDatas result = new CoilUpdatingDatas(); ;
            Dictionary<long, CoilUpdatingDatas> tempMarkDatas = new Dictionary<long, CoilUpdatingDatas>();

            Mark(tran, db, pageNodeId, tempMarkDatas);
            if (tempMarkDatas.Count == 0)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("Mark(..)が実行されていない");
                throw new Exception("Mark(..)を先に実行する必要有り");
            }
            if (!tempMarkDatas.Keys.Contains(pageNodeId))
            {
                return new CoilUpdatingDatas();
            }
            currentUpdatingData = tempMarkDatas[pageNodeId];

            result = new CoilUpdatingDatas(); ;

            // The fresh snapshot holds present values in its Original fields, so Original is
            // compared with Original.
            for (int i = 0; i < currentUpdatingData.Count; i++)
            {
                CoilUpdatingData currentDatum = currentUpdatingData[i];   // 現在のDBの状態
                if (markedCoilUpdatingDatas.Contains(currentDatum.Handle))
                {
                    CoilStatus markedStatus = markedCoilUpdatingDatas[currentDatum.Handle];     // 当該インスタンスを初期化した時点でのDBの状態

                    // Tag変更
                    string tag = null;
                    bool changed = false;
                    if (markedStatus.OriginalTag != currentDatum.CoilStatus.OriginalTag)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("コイルシンボル状態変化有り : Tag={0}=>{1} (handle={2})",
                            markedStatus.OriginalTag, currentDatum.CoilStatus.OriginalTag, currentDatum.Handle);

                        tag = currentDatum.CoilStatus.OriginalTag;
                        changed = true;
                    }

                    // Location変更
                    string location = null;
                    if (markedStatus.OriginalLocation != currentDatum.CoilStatus.OriginalLocation)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("コイルシンボル状態変化有り : Location={0}=>{1} (handle={2})",
                            markedStatus.OriginalLocation, currentDatum.CoilStatus.OriginalLocation, currentDatum.Handle);

                        location = currentDatum.CoilStatus.OriginalLocation;
                        changed = true;
                    }

                    // 1つでも変更項目があるなら、結果リストに追加
                    if (changed)
                    {
                        result.Add(new CoilUpdatingData(currentDatum.Handle,
                            new CoilStatus(markedStatus.OriginalTag, markedStatus.OriginalLocation, tag, location)));
                    }
                }
            }
            SystemManager.Instance.LOGGER.InfoFormat("コイルシンボル状態数 : count={0}", result.Count);

            return result;
        }
    }
}
