// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DBObject: an object of the in-memory drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public abstract class DBObject : RXObject, IDisposable
    {
        private readonly List<TypedValue> _xdata = new List<TypedValue>();
        private readonly ObjectIdCollection _reactors = new ObjectIdCollection();
        private OpenMode _mode = OpenMode.ForWrite;

        public ObjectId ObjectId => Database == null ? ObjectId.Null : new ObjectId(this);
        public ObjectId Id => ObjectId;
        public Handle Handle { get; internal set; }
        public Database Database { get; internal set; }
        public ObjectId OwnerId { get; internal set; }
        public bool IsErased { get; private set; }
        public bool IsNewObject => Database == null;
        public bool IsWriteEnabled => _mode == OpenMode.ForWrite;
        public bool IsReadEnabled => true;
        public ObjectId ExtensionDictionary { get; private set; }

        internal void Open(OpenMode mode)
        {
            _mode = mode;
            if (mode == OpenMode.ForWrite) Database?.TransactionManager.NoteOpenedForWrite(this);
        }

        public void UpgradeOpen()
        {
            _mode = OpenMode.ForWrite;
            Database?.TransactionManager.NoteOpenedForWrite(this);
        }
        public void DowngradeOpen() { _mode = OpenMode.ForRead; }

        public void Erase() => Erase(true);

        /// <summary>
        /// Exchanges identity with another object of the same drawing: each takes the other's
        /// handle, so a lookup by handle finds the other object. (In this stand-in an ObjectId
        /// already held keeps naming the same object.) The flags also exchange the extended data
        /// and the extension dictionaries.
        /// </summary>
        public void SwapIdWith(ObjectId otherId, bool swapXdata, bool swapExtDict)
        {
            var other = otherId.Target;
            if (other == null || other.Database != Database || Database == null) throw new Exception(ErrorStatus.WrongDatabase);
            Database.SwapHandles(this, other);
            if (swapXdata)
            {
                var mine = XData;
                XData = other.XData;
                other.XData = mine;
            }
            if (swapExtDict)
            {
                var dict = ExtensionDictionary;
                ExtensionDictionary = other.ExtensionDictionary;
                other.ExtensionDictionary = dict;
            }
        }

        public void Erase(bool erasing)
        {
            if (IsErased == erasing) return;
            if (Database == null) throw new Exception(ErrorStatus.NotInDatabase);
            SetErased(erasing);
            if (erasing) Database.TransactionManager.NoteErased(this);
            Database.RaiseErased(this, erasing);
        }

        internal void SetErased(bool value) { IsErased = value; }

        /// <summary>Extended data. Setting it replaces the entries of each application named in the new buffer.</summary>
        public ResultBuffer XData
        {
            get => _xdata.Count == 0 ? null : new ResultBuffer(_xdata.ToArray());
            set
            {
                if (value == null) return;
                var groups = Split(value.AsArray());
                foreach (var g in groups)
                {
                    var app = (string)g[0].Value;
                    RemoveApp(app);
                    // A lone application name clears that application's data.
                    if (g.Count > 1) _xdata.AddRange(g.Select(Stored));
                }
            }
        }

        /// <summary>The extended data of one application; an empty name gives that of every application.</summary>
        public ResultBuffer GetXDataForApplication(string appName)
        {
            if (string.IsNullOrEmpty(appName)) return XData;
            var g = Split(_xdata.ToArray()).FirstOrDefault(x => string.Equals((string)x[0].Value, appName, StringComparison.OrdinalIgnoreCase));
            return g == null ? null : new ResultBuffer(g.ToArray());
        }

        private void RemoveApp(string app)
        {
            var groups = Split(_xdata.ToArray());
            _xdata.Clear();
            foreach (var g in groups)
                if (!string.Equals((string)g[0].Value, app, StringComparison.OrdinalIgnoreCase)) _xdata.AddRange(g);
        }

        private static List<List<TypedValue>> Split(TypedValue[] values)
        {
            var res = new List<List<TypedValue>>();
            List<TypedValue> cur = null;
            foreach (var v in values)
            {
                if (v.TypeCode == (short)DxfCode.ExtendedDataRegAppName)
                {
                    cur = new List<TypedValue> { v };
                    res.Add(cur);
                }
                else
                {
                    if (cur == null) throw new Exception(ErrorStatus.BadDxfSequence);
                    cur.Add(v);
                }
            }
            return res;
        }

        public ObjectIdCollection GetPersistentReactorIds() => _reactors;
        public void AddPersistentReactor(ObjectId id) { if (!_reactors.Contains(id)) _reactors.Add(id); }
        public void RemovePersistentReactor(ObjectId id) => _reactors.Remove(id);

        public void CreateExtensionDictionary()
        {
            if (!ExtensionDictionary.IsNull) return;
            if (Database == null) throw new Exception(ErrorStatus.NotInDatabase);
            var d = new DBDictionary();
            Database.AddObject(d, ObjectId);
            ExtensionDictionary = d.ObjectId;
        }

        /// <summary>A member-wise copy outside any drawing.</summary>
        public override object Clone()
        {
            var c = (DBObject)MemberwiseClone();
            c.Database = null;
            c.Handle = default;
            c.OwnerId = ObjectId.Null;
            c.IsErased = false;
            c.ExtensionDictionary = ObjectId.Null;
            c.CloneFieldsFrom(this);
            return c;
        }

        /// <summary>Lets a subclass deep-copy its lists after MemberwiseClone.</summary>
        protected virtual void CloneFieldsFrom(DBObject source)
        {
        }

        internal void CopyXDataTo(DBObject target)
        {
            target._xdata.Clear();
            target._xdata.AddRange(_xdata);
        }

        public virtual void Dispose() { }

        /// <summary>
        /// A value as the drawing stores it: whole numbers under 1070 as 16-bit, under 1071 as 32-bit, and reals
        /// (1040-1042) as doubles, whatever numeric type the caller gave.
        /// </summary>
        private static TypedValue Stored(TypedValue value)
        {
            if (value.Value == null || value.Value is string) return value;
            switch (value.TypeCode)
            {
                case 1070: return new TypedValue(value.TypeCode, Convert.ToInt16(value.Value));
                case 1071: return new TypedValue(value.TypeCode, Convert.ToInt32(value.Value));
                case 1040: case 1041: case 1042: return new TypedValue(value.TypeCode, Convert.ToDouble(value.Value));
                default: return value;
            }
        }
    }
}
