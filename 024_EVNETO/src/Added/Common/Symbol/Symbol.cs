using System;
using System.Collections.Generic;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Common.Symbol
{
    /// <summary>
    /// A drawing symbol: an entity found by its handle, whose own data is kept in its extended data
    /// under the application name of the symbol class. The format version is kept beside it under
    /// <see cref="XDataVersion"/>.
    /// </summary>
    public abstract class Symbol
    {
        /// <summary>Application name of the extended data holding the format version.</summary>
        public const string XDataVersion = "EVNETO_VERSION";

        private ObjectId _objectId;
        private string _handle;
        private string _layer;

        protected Symbol()
        {
            _handle = string.Empty;
            CurrentVersion = string.Empty;
        }

        protected Symbol(ObjectId objId) : this()
        {
            _objectId = objId;
            _handle = objId.IsNull ? string.Empty : objId.Handle.ToString();
        }

        protected Symbol(string handle) : this()
        {
            _handle = handle ?? string.Empty;
        }

        /// <summary>Handle of the entity, as hexadecimal text.</summary>
        public virtual string Handle
        {
            get { return _handle; }
            set { _handle = value ?? string.Empty; }
        }

        /// <summary>Attribute texts of the block reference by tag, as last loaded or set.</summary>
        protected readonly Dictionary<string, string> CachedAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The text of the attribute with the tag, or "" when the block has none.</summary>
        public string GetAttribute(string tag)
        {
            string value;
            return tag != null && CachedAttributes.TryGetValue(tag, out value) ? value ?? string.Empty : string.Empty;
        }

        /// <summary>The block reference's attributes with the tag, read from the drawing.</summary>
        public IEnumerable<AttributeReference> GetAttribute(Transaction tran, Database db, string tag)
        {
            var list = new List<AttributeReference>();
            foreach (var attr in GetAttributeList(tran, db))
            {
                if (string.Equals(attr.Tag, tag, StringComparison.OrdinalIgnoreCase))
                {
                    list.Add(attr);
                }
            }
            return list;
        }

        /// <summary>The attributes of the block reference as fields.</summary>
        public IList<Attribute.AttributeField> GetAllAttributeFields(Transaction tran, Database db)
        {
            var list = new List<Attribute.AttributeField>();
            foreach (var attr in GetAttributeList(tran, db))
            {
                list.Add(new Attribute.AttributeField(attr));
            }
            return list;
        }

        /// <summary>The symbol is marked for deletion; saving it then erases its entity.</summary>
        public bool IsDeleted { get; private set; }

        /// <summary>Marks the symbol; the next save erases its entity (with a block's attributes).</summary>
        public void Delete()
        {
            IsDeleted = true;
        }

        /// <summary>Format version written with the extended data by InternalAppSave.</summary>
        protected string CurrentVersion { get; set; }

        /// <summary>
        /// Layer of the entity. Setting it moves the entity to the layer at once.
        /// </summary>
        public string Layer
        {
            get
            {
                var ent = _objectId.IsValid ? _objectId.GetObject(OpenMode.ForRead) as Entity : null;
                return ent != null ? ent.Layer : _layer;
            }
            set
            {
                _layer = value;
                var ent = _objectId.IsValid ? _objectId.GetObject(OpenMode.ForWrite) as Entity : null;
                if (ent != null)
                {
                    ent.Layer = value;
                }
            }
        }

        /// <summary>Reads the symbol from its entity.</summary>
        public virtual bool AppLoad(Transaction tran, Database db)
        {
            var obj = GetDBObject(tran, db, OpenMode.ForRead);
            return obj != null && InternalAppLoad(obj, GetType().Name);
        }

        /// <summary>Writes the symbol to its entity.</summary>
        public virtual bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }

        /// <summary>The extended data of the symbol, its application name first.</summary>
        protected virtual ResultBuffer CreateXData()
        {
            var rb = new ResultBuffer();
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, GetType().Name));
            return rb;
        }

        /// <summary>
        /// Takes one value of the extended data (the application name excluded). False stops reading.
        /// </summary>
        protected virtual bool ParseXData(string appName, int index, TypedValue value)
        {
            return true;
        }

        /// <summary>Called once the extended data has been read.</summary>
        protected virtual void OnAppLoad(Entity ent)
        {
        }

        /// <summary>The entity's id, resolved from the handle when needed.</summary>
        public ObjectId GetObjectID(Database db)
        {
            if ((_objectId.IsNull || _objectId.Database != db) && db != null && !string.IsNullOrEmpty(_handle))
            {
                _objectId = DwgInfoUtils.ToObjectId(db, _handle);
            }
            return _objectId;
        }

        public ObjectId GetObjectID()
        {
            return _objectId;
        }

        /// <summary>True when the handle names a live entity of the drawing.</summary>
        public bool IsValid(Database db)
        {
            var id = GetObjectID(db);
            return id.IsValid && !id.IsErased;
        }

        public DBObject GetDBObject(Transaction tran, Database db, OpenMode mode)
        {
            var id = GetObjectID(db);
            return id.IsValid ? tran.GetObject(id, mode) : null;
        }

        public BlockReference GetBlockReference(Transaction tran, Database db, OpenMode mode = OpenMode.ForRead)
        {
            return GetDBObject(tran, db, mode) as BlockReference;
        }

        /// <summary>True when the object is of the given class and holds this class's extended data.</summary>
        protected bool IsThisSymbol(DBObject obj, Type type)
        {
            return obj != null && type.IsInstanceOfType(obj);
        }

        /// <summary>
        /// True when the object is an entity holding this class's extended data (of any kind: the report form's
        /// clone symbols are its attribute definitions, frames and lines; callers that need a kind pass it).
        /// </summary>
        protected bool IsThisSymbol(DBObject obj)
        {
            return IsThisSymbol(obj, typeof(Entity)) && obj.GetXDataForApplication(GetType().Name) != null;
        }

        /// <summary>The attribute references of the symbol's block reference.</summary>
        public List<AttributeReference> GetAttributeList(Transaction tran, Database db)
        {
            return GetAttributeList(GetDBObject(tran, db, OpenMode.ForRead));
        }

        public List<AttributeReference> GetAttributeList(DBObject obj)
        {
            var list = new List<AttributeReference>();
            var blockRef = obj as BlockReference;
            if (blockRef == null)
            {
                return list;
            }
            foreach (ObjectId id in blockRef.AttributeCollection)
            {
                var attr = id.GetObject(OpenMode.ForRead) as AttributeReference;
                if (attr != null)
                {
                    list.Add(attr);
                }
            }
            return list;
        }

        /// <summary>The version stored with the object, or "" when none is stored.</summary>
        protected string GetVersion(DBObject obj)
        {
            var rb = obj?.GetXDataForApplication(XDataVersion);
            if (rb == null)
            {
                return string.Empty;
            }
            foreach (TypedValue tv in rb.AsArray())
            {
                if (tv.TypeCode == (int)DxfCode.ExtendedDataAsciiString)
                {
                    return tv.Value?.ToString() ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the extended data of appName value by value through ParseXData, then OnAppLoad.
        /// An object without it loads as new.
        /// </summary>
        protected bool InternalAppLoad(DBObject obj, string appName)
        {
            var ent = obj as Entity;
            if (ent == null)
            {
                return false;
            }
            _objectId = obj.ObjectId;
            _handle = obj.Handle.ToString();
            CachedAttributes.Clear();
            foreach (var attr in GetAttributeList(obj))
            {
                CachedAttributes[attr.Tag] = attr.TextString;
            }
            var rb = obj.GetXDataForApplication(appName);
            if (rb != null)
            {
                int index = 0;
                foreach (TypedValue tv in rb.AsArray())
                {
                    if (tv.TypeCode == (int)DxfCode.ExtendedDataRegAppName)
                    {
                        continue;
                    }
                    if (!ParseXData(appName, index, tv))
                    {
                        break;
                    }
                    index++;
                }
            }
            OnAppLoad(ent);
            return true;
        }

        /// <summary>
        /// Writes the buffer (its first value names the application) and the current version.
        /// </summary>
        protected bool InternalAppSave(Transaction tran, Database db, ResultBuffer rb)
        {
            var obj = GetDBObject(tran, db, OpenMode.ForWrite);
            if (obj != null && IsDeleted)
            {
                if (obj is BlockReference blockRef)
                {
                    foreach (ObjectId id in blockRef.AttributeCollection)
                    {
                        tran.GetObject(id, OpenMode.ForWrite).Erase();
                    }
                }
                if (!obj.IsErased)
                {
                    obj.Erase();
                }
                return true;
            }
            if (obj == null || rb == null)
            {
                return false;
            }
            if (!obj.IsWriteEnabled)
            {
                obj.UpgradeOpen();
            }
            foreach (TypedValue tv in rb.AsArray())
            {
                if (tv.TypeCode == (int)DxfCode.ExtendedDataRegAppName)
                {
                    XDataUtility.RegAppName(db, tv.Value.ToString());
                }
            }
            obj.XData = rb;
            XDataUtility.RegAppName(db, XDataVersion);
            var version = new ResultBuffer();
            version.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, XDataVersion));
            version.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, CurrentVersion ?? string.Empty));
            obj.XData = version;
            return true;
        }
    }
}
