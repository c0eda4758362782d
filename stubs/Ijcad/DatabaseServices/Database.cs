// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Database: a drawing held in memory
// (symbol tables, model and paper space, objects by handle). Reading or writing DWG files is not possible:
// SaveAs writes the in-memory drawing in the stand-in's own XML format (DrawingFile), and ReadDwgFile
// reads such files back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Database : IDisposable
    {
        private readonly Dictionary<long, DBObject> _objects = new Dictionary<long, DBObject>();
        private long _nextHandle = 1;

        public Database() : this(true, true) { }

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            BlockTableId = AddObject(new BlockTable(), ObjectId.Null);
            LayerTableId = AddObject(new LayerTable(), ObjectId.Null);
            TextStyleTableId = AddObject(new TextStyleTable(), ObjectId.Null);
            LinetypeTableId = AddObject(new LinetypeTable(), ObjectId.Null);
            RegAppTableId = AddObject(new RegAppTable(), ObjectId.Null);
            DimStyleTableId = AddObject(new DimStyleTable(), ObjectId.Null);
            NamedObjectsDictionaryId = AddObject(new DBDictionary(), ObjectId.Null);
            var groups = new DBDictionary();
            GroupDictionaryId = AddObject(groups, NamedObjectsDictionaryId);
            ((DBDictionary)NamedObjectsDictionaryId.Target).SetAtInternal("ACAD_GROUP", GroupDictionaryId);
            if (!buildDefaultDrawing) return;

            var bt = (BlockTable)BlockTableId.Target;
            var ms = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };
            var ps = new BlockTableRecord { Name = BlockTableRecord.PaperSpace };
            bt.AddInternal(ms);
            bt.AddInternal(ps);
            CurrentSpaceId = ms.ObjectId;
            // A new drawing has its "Model" and "Layout1" layouts.
            _ = ms.LayoutId;
            _ = ps.LayoutId;

            var layer0 = new LayerTableRecord { Name = "0" };
            ((LayerTable)LayerTableId.Target).AddInternal(layer0);
            Clayer = layer0.ObjectId;
            var standard = new TextStyleTableRecord { Name = "Standard" };
            ((TextStyleTable)TextStyleTableId.Target).AddInternal(standard);
            Textstyle = standard.ObjectId;
            var lt = (LinetypeTable)LinetypeTableId.Target;
            foreach (var n in new[] { "ByBlock", "ByLayer", "Continuous" }) lt.AddInternal(new LinetypeTableRecord { Name = n });
            Celtype = lt["ByLayer"];
            ((RegAppTable)RegAppTableId.Target).AddInternal(new RegAppTableRecord { Name = "ACAD" });
            var dim = new DimStyleTableRecord { Name = "Standard" };
            ((DimStyleTable)DimStyleTableId.Target).AddInternal(dim);
            Dimstyle = dim.ObjectId;
            // Like the dimension style, a new drawing has its Standard multileader style current.
            var mleader = new MLeaderStyle();
            var mleaderId = AddObject(mleader, MLeaderStyleDictionaryId);
            ((DBDictionary)MLeaderStyleDictionaryId.Target).SetAtInternal(mleader.Name, mleaderId);
            MLeaderstyle = mleaderId;
        }

        public TransactionManager TransactionManager { get; }
        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId TextStyleTableId { get; }
        public ObjectId LinetypeTableId { get; }
        public ObjectId RegAppTableId { get; }
        public ObjectId DimStyleTableId { get; }
        public ObjectId NamedObjectsDictionaryId { get; }
        public ObjectId GroupDictionaryId { get; }
        public ObjectId CurrentSpaceId { get; set; }
        public ObjectId Clayer { get; set; }
        public ObjectId Textstyle { get; set; }
        public ObjectId Celtype { get; set; }
        public ObjectId Dimstyle { get; set; }
        public string Filename { get; private set; } = "";
        public string OriginalFileName => Filename;

        public int Dimlunit { get; set; } = 2;
        public int Lunits { get; set; } = 2;
        public int Aunits { get; set; } = 0;
        public int Luprec { get; set; } = 4;
        public int Auprec { get; set; } = 0;
        public double Dimscale { get; set; } = 1.0;
        public double Ltscale { get; set; } = 1.0;

        /// <summary>Copies the dimension style's values into the current dimension variables.</summary>
        public void SetDimstyleData(DimStyleTableRecord style)
        {
            // Only Dimscale is copied in this stub; the CAD system copies every dimension variable
            // the style holds.
            Dimscale = style.Dimscale;
        }
        public double Textsize { get; set; } = 2.5;
        public UnitsValue Insunits { get; set; } = UnitsValue.Millimeters;
        public Vector3d Ucsxdir { get; set; } = Vector3d.XAxis;
        public Vector3d Ucsydir { get; set; } = Vector3d.YAxis;
        public Point3d Ucsorg { get; set; } = Point3d.Origin;
        public Point3d Extmin { get; set; }
        public Point3d Extmax { get; set; }

        public static Database WorkingDatabase { get; set; }

        public event ObjectEventHandler ObjectAppended;
        public event ObjectEventHandler ObjectModified;
        public event ObjectEventHandler ObjectReappended;
        public event EventHandler<ObjectErasedEventArgs> ObjectErased;
        public event EventHandler<DatabaseIOEventArgs> BeginSave;
        public event EventHandler<DatabaseIOEventArgs> SaveComplete;
        public event EventHandler<SystemVariableChangedEventArgs> SystemVariableChanged;

        internal void RaiseSystemVariableChanged(string name) => SystemVariableChanged?.Invoke(this, new SystemVariableChangedEventArgs(name, true));

        internal void RaiseModified(DBObject o) => ObjectModified?.Invoke(this, new ObjectEventArgs(o));
        internal void RaiseReappended(DBObject o) => ObjectReappended?.Invoke(this, new ObjectEventArgs(o));
        internal void RaiseErased(DBObject o, bool erased) => ObjectErased?.Invoke(this, new ObjectErasedEventArgs(o, erased));

        /// <summary>Gives obj a handle and puts it in the drawing.</summary>
        internal ObjectId AddObject(DBObject obj, ObjectId owner)
        {
            if (obj.Database != null) throw new Exception(ErrorStatus.AlreadyInDb);
            obj.Database = this;
            obj.Handle = new Handle(_nextHandle++);
            obj.OwnerId = owner;
            _objects[obj.Handle.Value] = obj;
            TransactionManager.NoteAdded(obj);
            ObjectAppended?.Invoke(this, new ObjectEventArgs(obj));
            return obj.ObjectId;
        }

        /// <summary>Gives each of the two objects the other's handle.</summary>
        internal void SwapHandles(DBObject a, DBObject b)
        {
            var ha = a.Handle;
            a.Handle = b.Handle;
            b.Handle = ha;
            _objects[a.Handle.Value] = a;
            _objects[b.Handle.Value] = b;
        }

        internal void Remove(DBObject obj)
        {
            if (obj.Database != this) return;
            if (!obj.OwnerId.IsNull && obj.OwnerId.Target is IOwnerOfObjects owner) owner.Forget(obj.ObjectId);
            _objects.Remove(obj.Handle.Value);
            obj.SetErased(true);
        }

        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            if (_objects.TryGetValue(objHandle.Value, out var obj)) return obj.ObjectId;
            // Asking to create an id for an unknown handle throws here, unlike the CAD system,
            // which makes a new id for that handle.
            if (createIfNotFound) throw new Exception(ErrorStatus.NotImplementedYet);
            return ObjectId.Null;
        }

        public bool TryGetObjectId(Handle objHandle, out ObjectId id)
        {
            id = GetObjectId(false, objHandle, 0);
            return id.IsValid;
        }

        /// <summary>Copies the model space of source into a new block named blockName.</summary>
        public ObjectId Insert(string blockName, Database source, bool preserveSourceDatabase)
        {
            var bt = (BlockTable)BlockTableId.Target;
            if (bt.Has(blockName)) return bt[blockName];
            var srcMs = (BlockTableRecord)((BlockTable)source.BlockTableId.Target)[BlockTableRecord.ModelSpace].Target;
            var btr = new BlockTableRecord { Name = blockName, Origin = Point3d.Origin };
            bt.AddInternal(btr);
            foreach (ObjectId id in srcMs)
            {
                if (id.IsErased) continue;
                btr.AppendEntity((Entity)id.Target.Clone());
            }
            return btr.ObjectId;
        }

        public void ReadDwgFile(string fileName, FileShare share, bool allowCPConversion, string password)
        {
            if (!File.Exists(fileName)) throw new Exception(ErrorStatus.FileNotFound);
            // DWG is a closed format; the stand-in reads back only the drawings it wrote itself.
            if (!DrawingFile.IsStandInDrawing(fileName))
                throw new Exception(ErrorStatus.NotImplementedYet, "The stand-in cannot read DWG files: " + fileName);
            var objects = DrawingFile.Read(this, fileName);
            _objects.Clear();
            foreach (var pair in objects) _objects[pair.Key] = pair.Value;
            _nextHandle = _objects.Count == 0 ? 1 : _objects.Keys.Max() + 1;
            Filename = Path.GetFullPath(fileName);
        }

        /// <summary>Reads a DXF file into this database. The stand-in reads no DXF, so an existing file fails
        /// with NotImplementedYet (and a missing one with FileNotFound).</summary>
        public void DxfIn(string fileName, string logFilename)
        {
            if (!File.Exists(fileName)) throw new Exception(ErrorStatus.FileNotFound);
            throw new Exception(ErrorStatus.NotImplementedYet, "The stand-in cannot read DXF files: " + fileName);
        }

        public void SaveAs(string fileName, DwgVersion version)
        {
            BeginSave?.Invoke(this, new DatabaseIOEventArgs(fileName));
            DrawingFile.Write(this, _objects, fileName);
            Filename = Path.GetFullPath(fileName);
            LastSavedAsVersion = version;
            SaveComplete?.Invoke(this, new DatabaseIOEventArgs(fileName));
        }

        public IEnumerable<DBObject> Objects => _objects.Values;

        public bool Orthomode { get; set; }
        public bool TileMode { get; set; } = true;
        public DwgVersion LastSavedAsVersion { get; private set; } = DwgVersion.Current;
        public object SecurityParameters => null;
        public System.Drawing.Bitmap ThumbnailBitmap { get; set; }
        public ObjectId MLeaderstyle { get; set; }

        public ObjectId LayerZero => ((LayerTable)LayerTableId.Target).Has("0") ? ((LayerTable)LayerTableId.Target)["0"] : ObjectId.Null;
        public ObjectId ContinuousLinetype => LinetypeId("Continuous");
        public ObjectId ByBlockLinetype => LinetypeId("ByBlock");
        public ObjectId ByLayerLinetype => LinetypeId("ByLayer");

        private ObjectId LinetypeId(string name)
        {
            var lt = (LinetypeTable)LinetypeTableId.Target;
            return lt.Has(name) ? lt[name] : ObjectId.Null;
        }

        public ObjectId MLStyleDictionaryId => NamedDictionary("ACAD_MLINESTYLE");
        public ObjectId PlotSettingsDictionaryId => NamedDictionary("ACAD_PLOTSETTINGS");
        public ObjectId MaterialDictionaryId => NamedDictionary("ACAD_MATERIAL");
        public ObjectId MLeaderStyleDictionaryId => NamedDictionary("ACAD_MLEADERSTYLE");
        public ObjectId VisualStyleDictionaryId => NamedDictionary("ACAD_VISUALSTYLE");
        public ObjectId TableStyleDictionaryId => NamedDictionary("ACAD_TABLESTYLE");
        public ObjectId PlotStyleNameDictionaryId => NamedDictionary("ACAD_PLOTSTYLENAME");
        public ObjectId LayoutDictionaryId => NamedDictionary("ACAD_LAYOUT");

        private ObjectId _viewportTableId;

        /// <summary>The viewport table, made with its "*Active" viewport when first asked for.</summary>
        public ObjectId ViewportTableId
        {
            get
            {
                if (_viewportTableId.IsNull)
                {
                    var table = new ViewportTable();
                    var active = new ViewportTableRecord { Name = "*Active" };
                    _viewportTableId = AddObject(table, ObjectId.Null);
                    table.AddInternal(active);
                    // Part of the drawing, not of the transaction that first asked: an abort keeps it.
                    TransactionManager.Forget(table);
                    TransactionManager.Forget(active);
                }
                return _viewportTableId;
            }
        }

        /// <summary>The named-object dictionary's sub-dictionary of that name, made when first asked for.</summary>
        private ObjectId NamedDictionary(string key)
        {
            var nod = (DBDictionary)NamedObjectsDictionaryId.Target;
            if (nod.Contains(key)) return nod.GetAt(key);
            var id = AddObject(new DBDictionary(), NamedObjectsDictionaryId);
            nod.SetAtInternal(key, id);
            return id;
        }

        public event ObjectEventHandler ObjectOpenedForModify;
        public event BeginInsertEventHandler BeginInsert;
        public event IdMappingEventHandler InsertMappingAvailable;
        public event IdMappingEventHandler WblockMappingAvailable;

        internal void RaiseOpenedForModify(DBObject o) => ObjectOpenedForModify?.Invoke(this, new ObjectEventArgs(o));

        /// <summary>
        /// Copies the objects into the owner (a block of this or another drawing), filling the
        /// mapping from each source id to its copy. The destination raises BeginInsert and then
        /// InsertMappingAvailable; this drawing raises WblockMappingAvailable.
        /// </summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mappingObject, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            var destination = id.Database ?? throw new Exception(ErrorStatus.NullObjectId);
            mappingObject.OriginalDatabase = this;
            mappingObject.DestinationDatabase = destination;
            destination.BeginInsert?.Invoke(destination, new BeginInsertEventArgs(this, ""));
            var owner = id.Target as BlockTableRecord ?? throw new Exception(ErrorStatus.WrongObjectType);
            // Only entities and their attributes are copied here, and cloning and deferTranslation
            // are ignored; the CAD system also brings over the layers, styles and blocks they
            // refer to.
            foreach (ObjectId src in identifiers)
            {
                if (!src.IsValid || src.IsErased || !(src.Target is Entity e)) continue;
                var copy = (Entity)e.Clone();
                e.CopyXDataTo(copy);
                var newId = owner.AppendEntity(copy);
                mappingObject.Add(new IdPair(src, newId, true));
                if (e is BlockReference br && copy is BlockReference cbr)
                {
                    foreach (ObjectId aid in br.AttributeCollection)
                    {
                        if (!(aid.Target is AttributeReference ar)) continue;
                        var acopy = (AttributeReference)ar.Clone();
                        var newAttr = cbr.AttributeCollection.AppendAttribute(acopy);
                        mappingObject.Add(new IdPair(aid, newAttr, true));
                    }
                }
            }
            WblockMappingAvailable?.Invoke(this, new IdMappingEventArgs(mappingObject));
            destination.InsertMappingAvailable?.Invoke(destination, new IdMappingEventArgs(mappingObject));
        }

        /// <summary>A new drawing holding copies of the objects, moved so the base point is the origin.</summary>
        public Database Wblock(ObjectIdCollection outObjIds, Point3d basePoint)
        {
            var db = new Database(true, true);
            var ms = ((BlockTable)db.BlockTableId.Target)[BlockTableRecord.ModelSpace];
            var map = new IdMapping();
            WblockCloneObjects(outObjIds, ms, map, DuplicateRecordCloning.Ignore, false);
            var move = Matrix3d.Displacement(Point3d.Origin - basePoint);
            foreach (var pair in map)
                if (pair.Value.Target is Entity e && !(e is AttributeReference)) e.TransformBy(move);
            return db;
        }

        /// <summary>Takes out of the collection every id something in the drawing still uses; what stays can be erased.</summary>
        public void Purge(ObjectIdCollection ids)
        {
            // Only these defaults and the references counted below keep an id in this stub; the
            // CAD system counts every reference an object holds.
            var used = new HashSet<ObjectId> { LayerZero, Clayer, Textstyle, Celtype, Dimstyle, ContinuousLinetype, ByBlockLinetype, ByLayerLinetype };
            foreach (var o in _objects.Values)
            {
                if (o.IsErased) continue;
                if (o is Entity e)
                {
                    if (e.LayerId.IsValid) used.Add(e.LayerId);
                    var lt = LinetypeId(e.Linetype ?? "");
                    if (lt.IsValid) used.Add(lt);
                    if (e is BlockReference br) used.Add(br.BlockTableRecord);
                    if (e is DBText t && t.TextStyleId.IsValid) used.Add(t.TextStyleId);
                }
                if (o is BlockTableRecord b && (b.IsLayout || b.Name == BlockTableRecord.ModelSpace)) used.Add(b.ObjectId);
                var x = o.XData;
                if (x != null)
                    foreach (var tv in x.AsArray())
                        if (tv.TypeCode == (short)DxfCode.ExtendedDataRegAppName && ((RegAppTable)RegAppTableId.Target).Has((string)tv.Value))
                            used.Add(((RegAppTable)RegAppTableId.Target)[(string)tv.Value]);
            }
            foreach (var id in ids.Cast<ObjectId>().Where(used.Contains).ToList()) ids.Remove(id);
        }

        /// <summary>Reads everything into memory and lets the file go; the stand-in's drawings are always in memory.</summary>
        public void CloseInput(bool closeFile) { }

        /// <summary>Recomputes Extmin and Extmax from the entities of model space.</summary>
        public void UpdateExt(bool bestFit)
        {
            var ms = (BlockTableRecord)((BlockTable)BlockTableId.Target)[BlockTableRecord.ModelSpace].Target;
            Extents3d? all = null;
            foreach (ObjectId id in ms)
            {
                if (!(id.Target is Entity e) || !(e.Bounds is Extents3d b)) continue;
                if (all == null) all = b; else { var a = all.Value; a.AddExtents(b); all = a; }
            }
            if (all != null) { Extmin = all.Value.MinPoint; Extmax = all.Value.MaxPoint; }
        }

        /// <summary>
        /// bBakAndRename and security are ignored here, so no backup of an existing file is kept;
        /// the CAD system renames that file to a .bak first.
        /// </summary>
        public void SaveAs(string fileName, bool bBakAndRename, DwgVersion version, object security = null) => SaveAs(fileName, version);

        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
            => ReadDwgFile(fileName, FileShare.Read, allowCPConversion, password);

        public void Save() => SaveAs(Filename, LastSavedAsVersion);

        public void SaveAs(string fileName, DwgVersion version, bool bakAndRename) => SaveAs(fileName, version);

        public void Dispose() { }
    }
}
