// Stand-in for the CAD library's Teigha.DatabaseServices.ObjectId: refers to an object of an in-memory drawing.
using System;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public struct ObjectId : IEquatable<ObjectId>, IComparable<ObjectId>
    {
        internal ObjectId(DBObject obj) { Target = obj; }

        internal DBObject Target { get; }

        public static ObjectId Null => default;

        public bool IsNull => Target == null;
        public bool IsValid => Target != null;
        public bool IsErased => Target != null && Target.IsErased;
        public bool IsEffectivelyErased => IsErased;
        public Handle Handle => Target?.Handle ?? default;
        public Database Database => Target?.Database;
        public long OldId => Target?.Handle.Value ?? 0;
        public RXClass ObjectClass => Target == null ? null : RXClass.GetClass(Target.GetType());

        public DBObject GetObject(OpenMode mode) => GetObject(mode, false);
        /// <summary>
        /// Opens with no transaction here; the library throws unless a transaction is active.
        /// </summary>
        public DBObject GetObject(OpenMode mode, bool openErased)
        {
            if (Target == null) throw new Exception(ErrorStatus.NullObjectId);
            if (Target.IsErased && !openErased) throw new Exception(ErrorStatus.WasErased);
            Target.Open(mode);
            return Target;
        }

        public bool Equals(ObjectId o) => ReferenceEquals(Target, o.Target);
        public override bool Equals(object obj) => obj is ObjectId id && Equals(id);
        public override int GetHashCode() => Target?.GetHashCode() ?? 0;
        public int CompareTo(ObjectId o) => OldId.CompareTo(o.OldId);
        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);
        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);
        public override string ToString() => Target == null ? "(0)" : $"({Handle})";
    }
}
