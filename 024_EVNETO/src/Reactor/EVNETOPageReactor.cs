/*
 * Builds and maintains an index of the EVNETO objects in a drawing that belongs to a project,
 * resolving each object's type from its xdata application names. Assign accepts a document only
 * when its owning project, project database path and page node id can all be found. It then scans
 * the entities of one block table record, recursing into inner board definitions, and queues a
 * one-time frame sync on idle. Append, modify and erase events keep the index current, and
 * GetEVNETOObjectIds with its typed wrappers answers queries from the index.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Cabinet;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.Command;
using EVNETO.Command.Cable;
using EVNETO.DBManager;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Reactor
{
    /// <summary>
    /// Per-drawing index mapping each EVNETO object id to its EVNETO type. It is built from the drawing
    /// at assignment and kept current from append, modify and erase events.
    /// </summary>
    internal class EVNETOPageReactor : DocumentReactor
    {
        /// <summary>
        /// Assign fails when this is negative, so a successful Assign leaves it at zero or above.
        /// </summary>
        public long PageNodeId
        {
            get;private set;
        }
        public string OwnerProjectName
        {
            get;private set;
        }
        public string ProjectDBPath
        {
            get;private set;
        }

        /// <summary>
        /// Maps each object id to its resolved type; a later event for the same id overwrites the
        /// stored type.
        /// </summary>
        Dictionary<ObjectId, Type> _evnetoObjects = new Dictionary<ObjectId, Type>();
        static List<Type> _evnetoObjectTypes = null;
        /// <summary>
        /// Built lazily on first use and held statically, so every reactor shares one list. It
        /// combines the factory's page symbol and wire element types with the types listed here.
        /// </summary>
        private static IEnumerable<Type> EVNETOObjectTypes
        {
            get
            {
                if (_evnetoObjectTypes is null)
                {
                    var srcTypes = PageObjectFactory.AllPageSymbolTypes.Concat(PageObjectFactory.AllWireElementTypes).Concat(
                        new List<System.Type>() {
                            typeof(CabinetShape),typeof(InnerBoard),typeof(CableSymbol)
                        });
                    _evnetoObjectTypes = srcTypes.Concat(
                        new List<System.Type>() {
                        typeof(ZuwakuSymbol),typeof(WireNoSymbol),typeof(Separator),typeof(LocationSymbol),typeof(Shield)
                    }).ToList();
                }
                return _evnetoObjectTypes;
            }
        }

        /// <summary>
        /// Compared using GetType, so only these exact classes qualify and a subclass of Line, for
        /// example, is rejected.
        /// </summary>
        static readonly Type[] DBObjectFilter = new Type[]
        {
            typeof(BlockReference),typeof(Line),typeof(Itjp.Ijcad.DatabaseServices.Arc)
        };


        public EVNETOPageReactor()
            : base()
        { }

        /// <summary>
        /// Each lookup depends on the one before, since the database path comes from the project
        /// name. A failure returns false after base.Assign has already hooked the database; the
        /// manager then disposes this reactor, which detaches those handlers.
        /// </summary>
        public override bool Assign(Document doc)
        {
            if (!base.Assign(doc))
            {
                return false;
            }
            OwnerProjectName = ProjectUtility.GetDWGOwnerProject(doc);
            if (string.IsNullOrEmpty(OwnerProjectName))
            {
                return false;
            }

            ProjectDBPath = ProjectUtility.GetProjectDBPath(OwnerProjectName);
            if (string.IsNullOrEmpty(ProjectDBPath))
            {
                return false;
            }
            PageNodeId = ProjectUtility.GetPageNodeId(doc);
            if (PageNodeId < 0)
            {
                return false;
            }
            // Only the record returned by the helper is scanned. When that id is invalid, the
            // index starts empty and fills from events.
            var btrId = DwgInfoUtils.GetBlockTableRecordId(doc.Database, null, false);
            if (btrId.IsValid)
            {
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    var btr = tr.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;
                    GetEVNETOObjectFromBlockTableRecord(tr, btr);
                    tr.Commit();
                }
            }
            // 図枠の状態をDwgに反映
            if (PageNodeId >= 0)
            {
                // The frame sync waits for the first idle tick. The handler removes itself first,
                // so it runs once; it skips a document that has since been disposed and logs
                // failures instead of throwing.
                EventHandler idleHandler = null;
                idleHandler = (s, eArgs) =>
                {
                    Application.Idle -= idleHandler;
                    try
                    {
                        if (doc != null && !doc.IsDisposed)
                        {
                            PageEditor.SyncDocumentZuwaku(doc);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemManager.Instance.LOGGER.Error("Idle中の図枠同期に失敗", ex);
                    }
                };
                Application.Idle += idleHandler;
            }
            return true;
        }

        /// <summary>
        /// 図面からIJEオブジェクトを取得しプロパティ _evnetoObjects にセット
        /// Xdataから判定
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="rec"></param>
        private void GetEVNETOObjectFromBlockTableRecord(Transaction tr, BlockTableRecord rec)
        {
            if (rec == null)
            {
                return;
            }
            // Entities without a resolvable EVNETO type are skipped. Each InnerBoard triggers a
            // recursive scan of its own block definition, so ids inside that definition also enter
            // the index.
            foreach (ObjectId id in rec)
            {
                var ent = tr.GetObject(id, OpenMode.ForRead);
                var evnetoType = GetEVNETOObjectType(ent);
                if (evnetoType == null)
                {
                    continue;
                }
                _evnetoObjects[id] = evnetoType;
                if (evnetoType == typeof(InnerBoard))
                {
                    var blockReference = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
                    // 面板図形をGetEVNETOObjectIdsの対象としている
                    // Xdata(InnerBoard)がついているけれどもキャビネットシンボルに対する面板図形であることを識別できるXdataがない
                    if (rec.IsLayout)
                    {
                        // Only boards placed directly in a layout are loaded, and a board that
                        // loads without attributes is saved to the database. Boards reached
                        // through recursion are only indexed.
                        var ib = InnerBoard.Load(blockReference, PageNodeId);
                        if (ib != null)
                        {
                            if (!ib.HasAttributes)
                            {
                                ib.Save(blockReference.Database);
                            }
                        }
                    }
                    var btr = tr.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                    GetEVNETOObjectFromBlockTableRecord(tr, btr);
                }
            }
        }
        private bool IsApplicable(DBObject obj)
        {
            if (obj == null)
            {
                return false;
            }
            return DBObjectFilter.Contains(obj.GetType());
        }
        /// <summary>
        /// EVNETOObjectか？
        /// IJEオブジェクトならばタイプを返す
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected Type? GetEVNETOObjectType(DBObject obj)
        {
            if (obj == null)
            {
                return null;
            }
            var x = obj.XData;
            if (x == null)
            {
                return null;
            }
            if (!IsApplicable(obj))
            {
                return null;
            }
            // Group code 1001 holds a registered application name. Each name is compared
            // case-insensitively with the simple class name of the known types, and the first name
            // in xdata order that matches wins. For example, names APP then innerboard resolve to
            // InnerBoard.
            var typeNames = x.AsArray().Where(
                 x => x.TypeCode == 1001
                ).Select(x => x.Value.ToString());
            foreach (var xdName in typeNames)
            {
                var evnetoObjectType = EVNETOObjectTypes.FirstOrDefault(t =>
                       string.Compare(t.Name, xdName, true) == 0
                    );
                if (evnetoObjectType != null)
                {
                    return evnetoObjectType;
                }
            }
            return null;
        }

        protected override void OnObjectAppended(object sender, ObjectEventArgs e)
        {
            base.OnObjectAppended(sender, e);
            // While the command in progress contains BEDIT or REFEDIT, appended objects are not
            // indexed.
            var cmdName = GetCmdNames();
            if (cmdName != null)
            {
                if (cmdName.Contains("BEDIT") || cmdName.Contains("REFEDIT"))
                {
                    return;
                }
            }
            var evnetoType = GetEVNETOObjectType(e.DBObject);
            if (evnetoType == null)
            {
                return;
            }
            _evnetoObjects[e.DBObject.ObjectId] = evnetoType;
        }
        protected override void OnObjectModified(object sender, ObjectEventArgs e)
        {
            base.OnObjectModified(sender, e);
            var cmdName = GetCmdNames();
            if (cmdName != null)
            {
                if (cmdName.Contains("BEDIT") || cmdName.Contains("REFEDIT"))
                {
                    return;
                }
            }
            // Re-resolving lets an object that gains EVNETO xdata join the index. An object whose
            // xdata no longer matches keeps its old entry, because this handler only adds or
            // overwrites.
            var evnetoType = GetEVNETOObjectType(e.DBObject);
            if (evnetoType == null)
            {
                return;
            }
            _evnetoObjects[e.DBObject.ObjectId] = evnetoType;
        }
        protected override void OnObjectErased(object sender, ObjectErasedEventArgs e)
        {
            Type t = null;
            // An indexed InnerBoard or CabinetShape is dropped from the index whether it is erased
            // or unerased, and the cabinet tree is rebuilt on idle. Other indexed types keep their
            // entry and are filtered out by the erased checks in GetEVNETOObjectIds.
            if (_evnetoObjects.TryGetValue(e.DBObject.ObjectId, out t))
            {
                if (t == typeof(InnerBoard) || t == typeof(CabinetShape))
                {
                    DBTreeManager.Instance.ResetCabinetTreeOnIdle(true);
                    _evnetoObjects.Remove(e.DBObject.ObjectId);
                }
            }
            else if (!e.Erased)
            {
                // An unindexed object returning from erasure (Erased is false) is indexed again,
                // and restoring a cabinet or inner board also queues a tree rebuild.
                var evnetoType = GetEVNETOObjectType(e.DBObject);
                if (evnetoType == null)
                {
                    return;
                }
                _evnetoObjects[e.DBObject.ObjectId] = evnetoType;
                if (evnetoType == typeof(InnerBoard) || evnetoType == typeof(CabinetShape))
                {
                    DBTreeManager.Instance.ResetCabinetTreeOnIdle(true,true);
                }
            }
        }
        /// <summary>
        /// A lazy iterator: the dictionary is read as the caller enumerates, not when the method is
        /// called. A null type yields every indexed id; otherwise it yields only entries whose type
        /// equals it exactly. With ignoreErased, ids that are erased or effectively erased are
        /// skipped.
        /// </summary>
        internal IEnumerable<ObjectId> GetEVNETOObjectIds(Type evnetoType, bool ignoreErased)
        {
            foreach (var pair in _evnetoObjects)
            {
                if (ignoreErased)
                {
                    if (pair.Key.IsErased)
                    {
                        continue;
                    }
                    if (pair.Key.IsEffectivelyErased)
                    {
                        continue;
                    }
                }
                if (evnetoType != null)
                {
                    if (pair.Value == evnetoType)
                    {
                        yield return pair.Key;
                    }
                }
                else
                {
                    yield return pair.Key;
                }
            }
        }
        /// <summary>
        /// 該当図面内の回路図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetCircuitSymbols(bool ignoreErased = true)
        {
            // Like the other wrappers below, this skips erased ids by default, and its results
            // reflect the index at the time they are enumerated.
            return GetEVNETOObjectIds(typeof(CircuitSymbol), ignoreErased);
        }

        /// <summary>
        /// 該当図面内の機器図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetDeviceSymbols(bool ignoreErased = true)
        {
            return GetEVNETOObjectIds(typeof(DeviceSymbol), ignoreErased);
        }
        /// <summary>
        /// 該当図面内の回路の線図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetCircuitWireSymbols(bool ignoreErased = true)
        {
            return GetEVNETOObjectIds(typeof(CircuitWireSymbol), ignoreErased);
        }

        /// <summary>
        /// 該当図面内のダクト図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetDuctDeviceSymbols(bool ignoreErased = true)
        {
            return GetEVNETOObjectIds(typeof(DuctDeviceSymbol), ignoreErased);
        }

        /// <summary>
        /// 該当図面内のレール図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetRailDeviceSymbols(bool ignoreErased = true)
        {
            return GetEVNETOObjectIds(typeof(RailDeviceSymbol), ignoreErased);
        }

        /// <summary>
        /// 該当図面内のセグメントのObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetSegments(bool ignoreErased = true)
        {
            return GetEVNETOObjectIds(typeof(Segment), ignoreErased);
        }

        /// <summary>
        /// 該当図面内のキャビネット図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetCabinetShapes(bool ignoreErased = true)
        {
            // While Enable is true, erasing a cabinet removes its entry at once, so erased
            // cabinets are not returned even when ignoreErased is false.
            return GetEVNETOObjectIds(typeof(CabinetShape), ignoreErased);
        }
        /// <summary>
        /// 該当図面内の面板図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetInnerBoards(bool ignoreErased = true)
        {
            // Includes boards found inside other inner board definitions during the initial scan,
            // as well as those placed in the layout.
            return GetEVNETOObjectIds(typeof(InnerBoard), ignoreErased);
        }

        /// <summary>
        /// 該当図面内の遮へい配線図形のObjectId一覧
        /// </summary>
        /// <returns>objedectIds</returns>
        public IEnumerable<ObjectId> GetShields(bool ignoreErased = true)
        {
            return GetEVNETOObjectIds(typeof(Shield), ignoreErased);
        }
    }

}
