/*
 * Wraps drawing entities in symbol objects and creates new page symbols. The registered
 * application names in an entity's XData are matched against the simple class names of the known
 * symbol types. The matching type is built by reflection from the object id and page node id, then
 * filled by AppLoad, and entities with no known name or a failed load give null. New symbols come
 * from inserting a block from a DWG file or copying an existing symbol's block through the stored
 * transaction and database, followed by AppSave and AppLoad. Lookups by ObjectId open their own
 * transactions on the object's database instead of the stored one.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace EVNETO.PageObject
{
    public class PageObjectFactory
    {
        /// <summary>
        /// Page node id passed to every symbol this factory constructs.
        /// </summary>
        private readonly long _pageNodeId;
        private readonly Database _db;
        /// <summary>
        /// Transaction used for inserting and copying blocks; the read paths start their own
        /// transactions instead.
        /// </summary>
        private readonly Transaction _tran;

        public PageObjectFactory(Transaction tran, Database db, long pageId)
        {
            _tran = tran;
            _db = db;
            _pageNodeId = pageId;
        }

        #region シンボルCreate

        /// <summary>
        /// Each type's simple Name is the key looked up in XData, so it must equal the registered
        /// application name that symbol writes.
        /// </summary>
        public static readonly IList<Type> AllPageSymbolTypes = new List<Type>
        {
            typeof(DeviceSymbol), 
            typeof(CircuitSymbol), 
            typeof(CircuitWireSymbol), 
            typeof(WatariSymbol),
            typeof(StretchCircuitSymbol),
            typeof(DuctDeviceSymbol),
            typeof(RailDeviceSymbol),
            typeof(SimpleTwistSymbol)
        };

        /// <summary>
        /// CircuitWireSymbol and WatariSymbol are in both lists, which is why SymbolXDataNames
        /// applies Distinct.
        /// </summary>
        public static readonly IList<Type> AllWireElementTypes = new List<Type>
        {
            typeof(Segment), 
            typeof(CircuitWireSymbol),
            typeof(WatariSymbol)
        };

        /// <summary>
        /// シンボルのAutoCADでのObjectクラス名
        /// </summary>
        static readonly ISet<Type> pageSymbolAcDbClassNames = new HashSet<Type>{
            typeof(BlockReference)
        };

        /// <summary>
        /// Wire elements may also be plain lines, arcs and polylines, while page symbols are
        /// accepted by id only as block references.
        /// </summary>
        static readonly ISet<Type> allSymbolAcDbClassNames = new HashSet<Type>{
            typeof(BlockReference),
            typeof(Line),
            typeof(Arc),
            typeof(Polyline),
        };

        /// <summary>
        /// シンボルクラス情報
        /// Keyにはシンボルに書き込まれている
        /// "ACAD_XDICTIONARY"の場合の
        /// サブDictionaryのキー
        /// </summary>
        static readonly IDictionary<string, Type> pageSymbolClassMap 
            = AllPageSymbolTypes.ToDictionary((x) => x.Name, (x) => x);

        /// <summary>
        /// ToDictionary throws if two listed types share a simple name, even across namespaces.
        /// </summary>
        static readonly IDictionary<string, Type> wireElementClassMap 
            = AllWireElementTypes.ToDictionary((x) => x.Name, (x) => x);


        /// <summary>
        /// シンボルクラスが記録したRegAppName
        /// </summary>
        public static readonly IEnumerable<string> SymbolXDataNames
             = pageSymbolClassMap.Keys.Concat(wireElementClassMap.Keys).Distinct<string>();

        /// <summary>
        /// Used when only XData is at hand: the symbol gets an empty handle, so the caller must
        /// assign Handle afterwards, as CreatePageSymbolFromDwg does. Null or unrecognised XData
        /// gives null.
        /// </summary>
        public static PageSymbol CreateSymbolFromXData(PageSymbolXDataIO xData, long pageNodeId)
        {
            if (xData == null) return null;
            if (!pageSymbolClassMap.ContainsKey(xData.GetAppName())) return null;

            // The chosen type needs a public constructor taking a string and a long, otherwise
            // Activator throws.
            PageSymbol symbol = Activator.CreateInstance(pageSymbolClassMap[xData.GetAppName()], new object[] { string.Empty, pageNodeId }) as PageSymbol;
            symbol.CopyXDataFrom(xData);
            return symbol;
        }

        private Symbol InternalCreateSymbol(ObjectId objId, 
            ISet<Type> classNames,
            IDictionary<string, Type> typeMap)
        {
            // The class check runs on the id before anything is opened, so ids of other entity
            // kinds are rejected without a transaction.
            if (objId.IsNull || !classNames.Any(x => DwgInfoUtils.IsObjectClass(objId, x)))
                return null;

            using (var tr = objId.Database.TransactionManager.StartTransaction())
            {
                var obj = tr.GetObject(objId, OpenMode.ForRead) as Entity;
                return InternalCreateSymbol(obj, typeMap);
            }
        }

        private Symbol InternalCreateSymbol(Entity obj,
            IDictionary<string, Type> typeMap)
        {
            if (obj == null || obj.Database == null) return null;

            Symbol symbol = null;

            Type symbolType = null;
            // Only registered application name entries are considered, in stored order, and the
            // first name found in typeMap decides the type; a null buffer gives null.
            using (var buff = obj.GetXDataForApplication(string.Empty))
                if (buff == null) return null;
                else
                    foreach (string appName in buff.AsArray().Where(x => x.TypeCode == (int)DxfCode.ExtendedDataRegAppName).Select(x => x.Value.ToString()))
                        if (typeMap.TryGetValue(appName, out symbolType)) break;

            // TryGetValue resets symbolType to null on every miss, so it is non-null here only
            // when the loop broke on a match.
            if (symbolType == null)
                return null;

            // This constructor takes the ObjectId and page node id, unlike the string-based one
            // used in CreateSymbolFromXData.
            symbol = Activator.CreateInstance(symbolType, new object[] { obj.ObjectId, _pageNodeId }) as Symbol;
            bool IsSuccess = false;
            using (var tr = obj.Database.TransactionManager.StartTransaction())
            {
                IsSuccess = symbol.AppLoad(tr, obj.Database);
            }
            // A failed AppLoad is logged with the entity handle and the entity is treated as not
            // being a symbol.
            if (!IsSuccess)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("PageSymbol#AppLoad failed!, skip.. : handle={0}",
                    obj.ObjectId.Handle);
                symbol = null;
                return null;
            }
            // The layer is copied from the entity only after a successful load.
            symbol.Layer = obj.Layer;
            return symbol;
        }

        public PageSymbol CreatePageSymbolFromDwg(Matrix3d coordinateSystem, string blockPath, bool useAnonyousBlock = false)
        {
            PageSymbol symbol = null;
            // The block file is read into a separate database only to obtain its page symbol
            // dictionary.
            using (var db = new Database(false, true))
            {
                try
                {
                    db.ReadDwgFile(blockPath, FileShare.Read, true, string.Empty);
                    var xData = DwgDictionaryUtils.LoadPageSymbolDictionary(db);
                    symbol = CreateSymbolFromXData(xData, _pageNodeId);
                }
                catch (System.Exception e)
                {
                    // Any read failure is logged and returns before anything is inserted into the
                    // target drawing.
                    SystemManager.Instance.LOGGER.Error(e);
                    return null;
                }
            }


            // Called for object ids of the inserted block; each attribute definition gets a
            // matching attribute reference carrying its tag, default text and visibility, added in
            // its own committed transaction.
            var attDefProcess = new Action<BlockReference, ObjectId>(
                (blockReference, id) =>
                {
                    if (!DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition))) return;
                    using (var tr = blockReference.Database.TransactionManager.StartTransaction())
                    {
                        var attDef = tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                        using (var attRef = new AttributeReference())
                        {
                            attRef.SetDatabaseDefaults(blockReference.Database);
                            attRef.SetAttributeFromBlock(attDef, blockReference.BlockTransform);
                            attRef.LockPositionInBlock = false;
                            attRef.Invisible = attDef.Invisible;
                            attRef.Tag = attDef.Tag;
                            attRef.TextString = attDef.TextString;
                            blockReference.AttributeCollection.AppendAttribute(attRef);
                            tr.AddNewlyCreatedDBObject(attRef, true);
                        }

                        tr.Commit();
                    }
                });

            // With useAnonyousBlock the block is inserted under the "*U" name argument; either
            // call returns the new entity whose handle becomes the symbol's handle.
            string handle = useAnonyousBlock ? 
                            DwgInfoUtils.CreateSymbolFromDwg(_tran, _db, coordinateSystem, blockPath, "*U", attDefProcess, true).Handle.ToString()
                          : DwgInfoUtils.CreateSymbolFromDwg(_tran, _db, coordinateSystem, blockPath, attDefProcess, true).Handle.ToString();
            // When the file has no recognised symbol dictionary the block is still inserted and
            // wrapped as a plain DeviceSymbol.
            if (symbol == null)
            {
                symbol = new DeviceSymbol(handle, _pageNodeId);
            }
            else
            {
                symbol.Handle = handle;
            }
            // Save runs before load, both with the stored transaction and database, so the load
            // sees the data just written for the new handle.
            symbol.AppSave(_tran, _db);
            symbol.AppLoad(_tran, _db);
            return symbol;
        }

        public PageSymbol CopyPageSymbol(Matrix3d coordSystem, string blockName, PageSymbol src)
        {
            // Source attributes are keyed by tag; two attributes with the same tag would make
            // ToDictionary throw.
            var srcAttrs = src.GetAttributeList(_tran, _db).ToDictionary((attr) => attr.Tag);

            // Unlike the insert-from-file case, attributes are added through the shared _tran
            // without a commit here. Text, visibility and height come from the source attribute
            // with the same tag, falling back to the definition's defaults.
            var attDefProcess = new Action<BlockReference, ObjectId>(
                (blockReference, id) =>
                {
                    if (!DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition))) return;
                    var attDef = _tran.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                    using (var attRef = new AttributeReference())
                    {
                        attRef.SetAttributeFromBlock(attDef, blockReference.BlockTransform);
                        attRef.LockPositionInBlock = false;
                        attRef.Tag = attDef.Tag;
                        if (srcAttrs.ContainsKey(attDef.Tag))
                        {
                            var srcAttr = srcAttrs[attDef.Tag];
                            attRef.Invisible = srcAttr.Invisible;
                            attRef.TextString = srcAttr.TextString;
                            attRef.Height = srcAttr.Height;
                        }
                        else
                        {
                            attRef.Invisible = attDef.Invisible;
                            attRef.TextString = attDef.TextString;
                        }
                        blockReference.AttributeCollection.AppendAttribute(attRef);
                        _tran.AddNewlyCreatedDBObject(attRef, true);
                    }
                });

            var copiedId = DwgInfoUtils.CopySymbol(_tran, _db, coordSystem, blockName, attDefProcess, false);
            // CopySymbol returns a null id when the block name is not registered; this is logged
            // as a warning and null is returned.
            if (copiedId.IsNull)
            {
                SystemManager.Instance.LOGGER.WarnFormat("指定されたBlockNameのシンボルは未登録: blockName={0}", blockName);
                return null;
            }
            var srcBlock = _tran.GetObject(src.GetObjectID(_db), OpenMode.ForRead) as BlockReference;
            var srcAttRefs = new List<AttributeReference>();
            foreach (ObjectId attrId in srcBlock.AttributeCollection)
            {
                srcAttRefs.Add(_tran.GetObject(attrId, OpenMode.ForRead) as AttributeReference);
            }

            var copiedBlock = _tran.GetObject(copiedId, OpenMode.ForRead) as BlockReference;
            coordSystem.Inverse();

            bool isSameSymbol = srcBlock.Name == copiedBlock.Name;

            // Second pass over the copied attributes: visibility is copied again from the source
            // attribute with the same tag, and tags absent on the source keep their values.
            foreach (ObjectId attrId in copiedBlock.AttributeCollection)
            {
                var dstAttr = _tran.GetObject(attrId, OpenMode.ForWrite) as AttributeReference;
                var srcAttr = srcAttRefs.FirstOrDefault(s => s.Tag == dstAttr.Tag);
                if (srcAttr == null) continue;
                dstAttr.Invisible = srcAttr.Invisible;
                // Placement is copied only when both blocks share a name, keeping each attribute's
                // offset from the insertion point: a source at (100,50) with alignment (110,55)
                // gives offset (10,5), so a copy at (300,0) gets alignment (310,5).
                if (isSameSymbol)
                {
                    var v = srcAttr.AlignmentPoint - srcBlock.Position;
                    dstAttr.Justify = srcAttr.Justify;
                    dstAttr.AlignmentPoint = copiedBlock.Position + v;
                }
            }
            //Create object
            PageSymbol pageSym = Activator.CreateInstance(src.GetType(), new object[] { copiedId, _pageNodeId }) as PageSymbol;
            // The new symbol has src's runtime type and takes over its XData before being saved
            // and reloaded on the copied entity.
            pageSym.CopyXDataFrom(src);
            pageSym.AppSave(_tran, _db);
            pageSym.AppLoad(_tran, _db);
            return pageSym;
        }

        /// <summary>
        /// The ObjectId overloads check the entity class first; the Entity overloads below skip
        /// that check and rely on the XData lookup alone.
        /// </summary>
        public PageSymbol GetPageSymbol(ObjectId objId)
        {
            return InternalCreateSymbol(objId, pageSymbolAcDbClassNames, pageSymbolClassMap) as PageSymbol;
        }

        public WireElement GetWireElement(ObjectId objId)
        {
            return InternalCreateSymbol(objId, allSymbolAcDbClassNames, wireElementClassMap) as WireElement;
        }

        /// <summary>
        /// The map holds only T's simple name, so an entity matches only if its XData carries
        /// exactly that name; a derived type registered under another name is not found.
        /// </summary>
        public T GetSymbol<T>(ObjectId objId)
            where T : Symbol
        {
            Type t = typeof(T);
            var typeMap = new Dictionary<string, Type>
            {
                { t.Name, t }
            };
            return InternalCreateSymbol(objId, allSymbolAcDbClassNames, typeMap) as T;
        }


        public PageSymbol GetPageSymbol(Entity entity)
        {
            return InternalCreateSymbol(entity, pageSymbolClassMap) as PageSymbol;
        }

        public WireElement GetWireElement(Entity entity)
        {
            return InternalCreateSymbol(entity, wireElementClassMap) as WireElement;
        }

        public T GetSymbol<T>(Entity entity)
            where T : Symbol
        {
            Type t = typeof(T);
            var typeMap = new Dictionary<string, Type>
            {
                { t.Name, t }
            };
            return InternalCreateSymbol(entity, typeMap) as T;
        }

        /// <summary>
        /// Ids that are not symbols or fail to load are dropped, so the result can be shorter than
        /// the input while keeping input order.
        /// </summary>
        public IList<PageSymbol> GetPageSymbols(IEnumerable<ObjectId> objIds)
        {
            var psymbols = new List<PageSymbol>();
            foreach (ObjectId objId in objIds)
            {
                var symbol = InternalCreateSymbol(objId, pageSymbolAcDbClassNames, pageSymbolClassMap) as PageSymbol;
                if (symbol == null) continue;
                psymbols.Add(symbol);
            }
            return psymbols;
        }

        public IList<WireElement> GetWireElements(IEnumerable<ObjectId> objIds)
        {
            var wSymbols = new List<WireElement>();
            foreach (ObjectId objId in objIds)
            {
                var symbol = InternalCreateSymbol(objId, allSymbolAcDbClassNames, wireElementClassMap) as WireElement;
                if (symbol == null) continue;
                wSymbols.Add(symbol);
            }
            return wSymbols;
        }

        public IList<T> GetSymbols<T>(IEnumerable<ObjectId> objIds)
            where T :Symbol 
        {
            Type t = typeof(T);
            var typeMap = new Dictionary<string, Type>
            {
                { t.Name, t }
            };
            var symbols = new List<T>();
            foreach (ObjectId objId in objIds)
            {
                var symbol = InternalCreateSymbol(objId, allSymbolAcDbClassNames, typeMap) as T;
                if (symbol == null) continue;
                symbols.Add(symbol);
            }
            return symbols;
        }

        /// <summary>
        /// Scans model space in its own transaction on db and keeps the ids of entities carrying
        /// any target type's name; the symbols are built afterwards, each in a fresh transaction.
        /// </summary>
        private IEnumerable<ObjectId> GetAllSymbolIds(Database db, IEnumerable<Type> targetTypes)
        {
            var symIds = new List<ObjectId>();
            var targetNames = targetTypes.Select(x => x.Name);
            using (var tr = db.TransactionManager.StartTransaction())
                foreach (var symParaSpace in DwgInfoUtils.IterateModelSpace(tr, db, true))
                {
                    //対象クラスのシンボルかチェック（IDで）
                    if (XDataUtility.HasAnyRegAppName(symParaSpace, targetNames))
                        symIds.Add(symParaSpace.ObjectId);
                }
            return symIds;
        }

        public IList<T> GetAllSymbols<T>(Database db)
            where T : Symbol
        {
            IEnumerable<Type> targetTypes = new List<Type>() { typeof(T) };

            var typeMap = targetTypes.ToDictionary((x) => x.Name, (x) => x);
            var symbols = new List<T>();

            // The ids come from the given db, but each symbol is opened through its id's own
            // database.
            foreach (ObjectId objId in GetAllSymbolIds(db, targetTypes))
            {
                var symbol = InternalCreateSymbol(objId, allSymbolAcDbClassNames, typeMap) as T;
                if (symbol == null) continue;
                symbols.Add(symbol);
            }
            return symbols;
        }

        public IList<WireElement> GetAllWireElements(Database db)
        {
            var symbols = new List<WireElement>();

            SystemManager.Instance.LOGGER.Info("図面中のすべての配線の取得開始");
            // Ids are chosen by any wire element name, and InternalCreateSymbol still requires a
            // block reference, line, arc or polyline.
            foreach (ObjectId objId in GetAllSymbolIds(db, AllWireElementTypes))
            {
                var symbol = InternalCreateSymbol(objId, allSymbolAcDbClassNames, wireElementClassMap) as WireElement;
                if (symbol == null) continue;
                symbols.Add(symbol);
            }
            SystemManager.Instance.LOGGER.Info("図面中のすべての配線の取得完了");
            return symbols;
        }

        #endregion シンボルCreate
    }
}
