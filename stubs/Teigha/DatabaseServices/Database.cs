// Stand-in for the CAD library's Teigha.DatabaseServices.Database: a drawing held in memory
// (symbol tables, model space and layouts, objects by handle). It cannot read or write real DWG or DXF
// files: Save, SaveAs and DxfOut write the drawing in the stand-in's own file form (a header line, then
// the objects serialized), and ReadDwgFile reads only that form back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Database : IDisposable
    {
        private readonly Dictionary<long, DBObject> _objects = new Dictionary<long, DBObject>();
        private long _nextHandle = 1;

        public Database() : this(true, true) { }

        /// <summary>
        /// noDocument is not used here; in the library it decides whether the new drawing is tied
        /// to the current document.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            _transactionManager = new TransactionManager(this);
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
            ViewportTableId = AddObject(new ViewportTable(), ObjectId.Null);
            LayoutDictionaryId = AddNamedDictionary("ACAD_LAYOUT");
            MLeaderStyleDictionaryId = AddNamedDictionary("ACAD_MLEADERSTYLE");
            MLStyleDictionaryId = AddNamedDictionary("ACAD_MLINESTYLE");
            if (!buildDefaultDrawing) return;

            var bt = (BlockTable)BlockTableId.Target;
            var ms = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };
            var ps = new BlockTableRecord { Name = BlockTableRecord.PaperSpace };
            bt.AddInternal(ms);
            bt.AddInternal(ps);
            CurrentSpaceId = ms.ObjectId;
            AddLayout("Model", ms, 0);
            AddLayout("Layout1", ps, 1);
            ((ViewportTable)ViewportTableId.Target).AddInternal(new ViewportTableRecord { Name = "*Active" });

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
        }

        private ObjectId AddNamedDictionary(string key)
        {
            var id = AddObject(new DBDictionary(), NamedObjectsDictionaryId);
            ((DBDictionary)NamedObjectsDictionaryId.Target).SetAtInternal(key, id);
            return id;
        }

        /// <summary>Adds a layout for the given space block under the layout dictionary.</summary>
        internal ObjectId AddLayout(string name, BlockTableRecord block, int tabOrder)
        {
            var layout = new Layout { LayoutName = name, TabOrder = tabOrder };
            var id = AddObject(layout, LayoutDictionaryId);
            layout.BlockTableRecordId = block.ObjectId;
            block.LayoutId = id;
            ((DBDictionary)LayoutDictionaryId.Target).SetAtInternal(name, id);
            return id;
        }

        [NonSerialized] private TransactionManager _transactionManager;
        public TransactionManager TransactionManager => _transactionManager;
        public ObjectId BlockTableId { get; private set; }
        public ObjectId LayerTableId { get; private set; }
        public ObjectId TextStyleTableId { get; private set; }
        public ObjectId LinetypeTableId { get; private set; }
        public ObjectId RegAppTableId { get; private set; }
        public ObjectId DimStyleTableId { get; private set; }
        public ObjectId ViewportTableId { get; private set; }
        public ObjectId NamedObjectsDictionaryId { get; private set; }
        public ObjectId GroupDictionaryId { get; private set; }
        public ObjectId LayoutDictionaryId { get; private set; }
        public ObjectId MLeaderStyleDictionaryId { get; private set; }
        public ObjectId MLStyleDictionaryId { get; private set; }
        /// <summary>True when model space is the active space.</summary>
        public bool TileMode { get; set; } = true;
        public MeasurementValue Measurement { get; set; } = MeasurementValue.Metric;
        /// <summary>The active model view record ("*Active").</summary>
        public ObjectId CurrentViewportTableRecordId
        {
            get
            {
                var vt = (ViewportTable)ViewportTableId.Target;
                return vt.Has("*Active") ? vt["*Active"] : ObjectId.Null;
            }
        }
        public ObjectId CurrentSpaceId { get; set; }
        public ObjectId Clayer { get; set; }
        public ObjectId Textstyle { get; set; }
        public ObjectId Celtype { get; set; }
        public ObjectId Dimstyle { get; set; }
        public string Filename { get; private set; } = "";
        public DwgVersion OriginalFileVersion { get; private set; } = DwgVersion.Current;
        public string OriginalFileName => Filename;

        public int Dimlunit { get; set; } = 2;
        public int Lunits { get; set; } = 2;
        public int Aunits { get; set; } = 0;
        public int Luprec { get; set; } = 4;
        public int Auprec { get; set; } = 0;
        public double Dimscale { get; set; } = 1.0;
        public double Ltscale { get; set; } = 1.0;
        public double Textsize { get; set; } = 2.5;
        public UnitsValue Insunits { get; set; } = UnitsValue.Millimeters;
        public Vector3d Ucsxdir { get; set; } = Vector3d.XAxis;
        public Vector3d Ucsydir { get; set; } = Vector3d.YAxis;
        public Point3d Ucsorg { get; set; } = Point3d.Origin;
        public Point3d Extmin { get; set; }
        public Point3d Extmax { get; set; }

        public static Database WorkingDatabase { get; set; }

        [field: NonSerialized] public event EventHandler<ObjectEventArgs> ObjectAppended;
        [field: NonSerialized] public event EventHandler<ObjectEventArgs> ObjectModified;
        [field: NonSerialized] public event EventHandler<ObjectEventArgs> ObjectReappended;
        [field: NonSerialized] public event EventHandler<ObjectErasedEventArgs> ObjectErased;
        [field: NonSerialized] public event EventHandler<DatabaseIOEventArgs> BeginSave;
        [field: NonSerialized] public event EventHandler<DatabaseIOEventArgs> SaveComplete;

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
            // The library makes a new id for an unknown handle when createIfNotFound is true; this
            // stub throws instead.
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
            // Only the model-space entities are copied, and preserveSourceDatabase is ignored; the
            // library also brings over the layers, styles and blocks those entities refer to.
            foreach (ObjectId id in srcMs)
            {
                if (id.IsErased) continue;
                btr.AppendEntity((Entity)id.Target.Clone());
            }
            return btr.ObjectId;
        }

        private const string FileHeader = "TEIGHA-STAND-IN DRAWING";

        /// <summary>Reads a drawing written by this stand-in's Save, SaveAs or DxfOut into this database.</summary>
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
        {
            if (!File.Exists(fileName)) throw new Exception(ErrorStatus.FileNotFound, fileName);
            Database loaded;
            DwgVersion version;
            using (var stream = File.OpenRead(fileName))
            {
                var header = ReadLine(stream).Split(' ');
                if (header.Length != 2 || header[0] != FileHeader.Replace(' ', '_') || !Enum.TryParse(header[1], out version))
                    throw new Exception(ErrorStatus.NotImplementedYet, "not a drawing written by the stand-in (it reads no real DWG or DXF): " + fileName);
                loaded = (Database)new BinaryFormatter().Deserialize(stream);
            }
            // The loaded drawing's state becomes this database's; its objects are handed over.
            foreach (var f in typeof(Database).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (f.IsNotSerialized) continue;
                f.SetValue(this, f.GetValue(loaded));
            }
            foreach (var o in _objects.Values) o.Database = this;
            Filename = fileName;
            OriginalFileVersion = version;
        }

        private static string ReadLine(Stream stream)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n' && sb.Length < 64) sb.Append((char)b);
            return sb.ToString();
        }

        private void Write(string fileName, DwgVersion version)
        {
            BeginSave?.Invoke(this, new DatabaseIOEventArgs(fileName));
            using (var stream = File.Create(fileName))
            {
                var header = Encoding.ASCII.GetBytes(FileHeader.Replace(' ', '_') + " " + version + "\n");
                stream.Write(header, 0, header.Length);
                new BinaryFormatter().Serialize(stream, this);
            }
            Filename = fileName;
            SaveComplete?.Invoke(this, new DatabaseIOEventArgs(fileName));
        }

        public void SaveAs(string fileName, DwgVersion version) => Write(fileName, version);

        /// <summary>Writes the drawing; the security parameter form of the call, with no security applied.</summary>
        public void SaveAs(string fileName, DwgVersion version, bool bSaveThumbnailImage) => Write(fileName, version);

        /// <summary>Writes the drawing back to the file it was read from, in its version.</summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(Filename)) throw new Exception(ErrorStatus.InvalidInput, "the drawing has no file name");
            Write(Filename, OriginalFileVersion);
        }

        /// <summary>The stand-in writes no real DXF: the drawing goes out in its own file form; precision is not used.</summary>
        public void DxfOut(string fileName, int precision, DwgVersion version) => Write(fileName, version);

        /// <summary>Sets Extmin and Extmax to the bounds of the model-space entities that have extents.</summary>
        public void UpdateExt(bool bBestFit)
        {
            // bBestFit is ignored here; in the library it asks for extents calculated more
            // precisely.
            var ms = (BlockTableRecord)((BlockTable)BlockTableId.Target)[BlockTableRecord.ModelSpace].Target;
            var ext = new Extents3d();
            var any = false;
            foreach (ObjectId id in ms)
            {
                var b = ((Entity)id.Target).Bounds;
                if (!b.HasValue) continue;
                if (!any) ext = b.Value; else ext.AddExtents(b.Value);
                any = true;
            }
            if (!any) return;
            Extmin = ext.MinPoint;
            Extmax = ext.MaxPoint;
        }

        /// <summary>Removes from ids every object that the drawing still uses; what is left can be erased.</summary>
        public void Purge(ObjectIdCollection ids)
        {
            var used = new HashSet<DBObject>();
            foreach (var o in _objects.Values)
            {
                if (o.IsErased) continue;
                if (o is Entity e)
                {
                    var lt = (LayerTable)LayerTableId.Target;
                    if (lt.Has(e.Layer)) used.Add(lt[e.Layer].Target);
                    var ltt = (LinetypeTable)LinetypeTableId.Target;
                    if (ltt.Has(e.Linetype)) used.Add(ltt[e.Linetype].Target);
                }
                // Any id an object holds in its own properties (a block, style or definition it names) is a use.
                foreach (var prop in o.GetType().GetProperties())
                {
                    if (prop.PropertyType != typeof(ObjectId) || prop.DeclaringType == typeof(DBObject) || prop.DeclaringType == typeof(Entity) || prop.GetIndexParameters().Length > 0) continue;
                    var r = (ObjectId)prop.GetValue(o);
                    if (!r.IsNull) used.Add(r.Target);
                }
            }
            foreach (var id in new[] { Clayer, Textstyle, Celtype, Dimstyle, CurrentSpaceId }) if (!id.IsNull) used.Add(id.Target);
            foreach (var o in _objects.Values)
            {
                // Layer 0, the fixed line types, the spaces and layout blocks, and the Standard styles always stay.
                if (o is SymbolTableRecord r && (r.Name == "0" || r.Name.StartsWith("*") || r.Name.Equals("ByBlock", StringComparison.OrdinalIgnoreCase)
                    || r.Name.Equals("ByLayer", StringComparison.OrdinalIgnoreCase) || r.Name.Equals("Continuous", StringComparison.OrdinalIgnoreCase)
                    || r.Name.Equals("Standard", StringComparison.OrdinalIgnoreCase))) used.Add(o);
                if (o is BlockTableRecord btr && !btr.LayoutId.IsNull) used.Add(o);
            }
            foreach (var id in ids.Cast<ObjectId>().ToList())
                if (id.IsNull || used.Contains(id.Target)) ids.Remove(id);
        }

        /// <summary>The stand-in cannot read the referenced drawings, so reloading leaves the xref blocks as they are.</summary>
        public void ReloadXrefs(ObjectIdCollection xrefIds) { }

        /// <summary>Makes the xref blocks ordinary blocks of this drawing.</summary>
        public void BindXrefs(ObjectIdCollection xrefIds, bool insertBind)
        {
            // Only the path is cleared; the library also merges the xref's layers and styles into
            // this drawing, renaming them unless insertBind is true.
            foreach (ObjectId id in xrefIds) ((BlockTableRecord)id.Target).PathName = "";
        }

        /// <summary>Erases an xref block and the references to it.</summary>
        public void DetachXref(ObjectId xrefId)
        {
            var btr = (BlockTableRecord)xrefId.Target;
            foreach (ObjectId r in btr.GetBlockReferenceIds(true, false)) r.Target.Erase();
            btr.Erase();
        }

        public IEnumerable<DBObject> Objects => _objects.Values;

        public void Dispose() { }
    }
}
