// Stand-in for the CAD library's Teigha.DatabaseServices.BlockTableRecord: a block definition or
// space holding entities in the in-memory drawing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>, IOwnerOfObjects
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        private readonly List<ObjectId> _entities = new List<ObjectId>();

        public Point3d Origin { get; set; }
        public string Comments { get; set; } = "";
        public bool Explodable { get; set; } = true;
        public UnitsValue Units { get; set; } = UnitsValue.Undefined;
        public bool IsLayout => !LayoutId.IsNull || Name == ModelSpace || Name == PaperSpace;
        /// <summary>The layout this space block belongs to; null for ordinary blocks.</summary>
        public ObjectId LayoutId { get; internal set; }
        /// <summary>The referenced drawing's path for an xref block; empty for ordinary blocks.</summary>
        public string PathName { get; set; } = "";
        public bool IsAnonymous => Name != null && Name.StartsWith("*") && !IsLayout;
        public bool IsFromExternalReference => !string.IsNullOrEmpty(PathName);
        public bool HasAttributeDefinitions => _entities.Any(i => !i.IsErased && i.Target is AttributeDefinition);

        private readonly List<Entity> _pending = new List<Entity>();

        /// <summary>
        /// Adds the entity to this block. A block not yet in a drawing keeps it and adds it when
        /// the block itself is added; its id is null until then.
        /// </summary>
        public ObjectId AppendEntity(Entity entity)
        {
            if (Database == null)
            {
                _pending.Add(entity);
                return ObjectId.Null;
            }
            var id = Database.AddObject(entity, ObjectId);
            _entities.Add(id);
            return id;
        }

        internal void AddPending()
        {
            foreach (var e in _pending) AppendEntity(e);
            _pending.Clear();
        }

        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool includeErased)
        {
            var res = new ObjectIdCollection();
            foreach (var o in Database.Objects.ToList())
                if (o is BlockReference br && br.BlockTableRecord == ObjectId && (includeErased || !br.IsErased)) res.Add(br.ObjectId);
            return res;
        }

        void IOwnerOfObjects.Forget(ObjectId id) => _entities.Remove(id);

        public IEnumerator<ObjectId> GetEnumerator() => _entities.Where(i => !i.IsErased).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
