// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.BlockTableRecord: a block definition or
// space holding entities in the in-memory drawing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>, IOwnerOfObjects
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        private readonly List<ObjectId> _entities = new List<ObjectId>();

        public Point3d Origin { get; set; }
        public string Comments { get; set; } = "";
        public bool Explodable { get; set; } = true;
        public UnitsValue Units { get; set; } = UnitsValue.Undefined;
        public bool IsLayout => Name == ModelSpace || Name == PaperSpace;
        public bool IsAnonymous => Name != null && Name.StartsWith("*") && !IsLayout;
        public bool IsFromExternalReference => false;
        public bool HasAttributeDefinitions => _entities.Any(i => !i.IsErased && i.Target is AttributeDefinition);

        private readonly List<Entity> _pending = new List<Entity>();

        private ObjectId _drawOrderTableId;
        private ObjectId _layoutId;

        /// <summary>The block's draw order table, made when first asked for.</summary>
        public ObjectId DrawOrderTableId
        {
            get
            {
                if (_drawOrderTableId.IsNull && Database != null)
                    _drawOrderTableId = Database.AddObject(new DrawOrderTable { Owner = this }, ObjectId);
                return _drawOrderTableId;
            }
        }

        /// <summary>
        /// The layout of a model or paper space block ("Model" / "Layout1"), kept in the layout
        /// dictionary; a new drawing makes both, other drawings when first asked for. Null for other blocks.
        /// </summary>
        public ObjectId LayoutId
        {
            get
            {
                if (_layoutId.IsNull && Database != null && IsLayout)
                {
                    var layout = new Layout
                    {
                        LayoutName = Name == ModelSpace ? "Model" : "Layout1",
                        TabOrder = Name == ModelSpace ? 0 : 1,
                    };
                    layout.ModelType = Name == ModelSpace;
                    _layoutId = Database.AddObject(layout, Database.LayoutDictionaryId);
                    layout.BlockTableRecordId = ObjectId;
                    ((DBDictionary)Database.LayoutDictionaryId.Target).SetAtInternal(layout.LayoutName, _layoutId);
                }
                return _layoutId;
            }
            set => _layoutId = value;
        }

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
