// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Entity: a drawn object with layer, colour and geometry.
using Itjp.Ijcad.Colors;
using System;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public abstract class Entity : DBObject
    {
        private string _layer = "0";

        public string Layer
        {
            get => _layer;
            set
            {
                if (Database != null && !((LayerTable)Database.LayerTableId.Target).Has(value))
                    throw new Exception(ErrorStatus.KeyNotFound, value);
                _layer = value;
            }
        }

        public ObjectId LayerId
        {
            get
            {
                var db = Database ?? Database.WorkingDatabase;
                if (db == null) return ObjectId.Null;
                var lt = (LayerTable)db.LayerTableId.Target;
                return lt.Has(_layer) ? lt[_layer] : ObjectId.Null;
            }
            set => _layer = ((LayerTableRecord)value.Target).Name;
        }

        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);

        public int ColorIndex
        {
            get => Color.ColorIndex;
            set => Color = Color.FromColorIndex(ColorMethod.ByAci, (short)value);
        }

        public string Linetype { get; set; } = "ByLayer";

        /// <summary>The linetype record of Linetype in the entity's drawing; setting it takes the record's name.</summary>
        public ObjectId LinetypeId
        {
            get
            {
                var db = Database ?? Database.WorkingDatabase;
                if (db == null) return ObjectId.Null;
                var lt = (LinetypeTable)db.LinetypeTableId.Target;
                return lt.Has(Linetype ?? "") ? lt[Linetype] : ObjectId.Null;
            }
            set
            {
                if (value.Target is LinetypeTableRecord r) Linetype = r.Name;
            }
        }
        public double LinetypeScale { get; set; } = 1.0;
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;
        public bool Visible { get; set; } = true;
        public ObjectId BlockId => OwnerId;
        public string BlockName => OwnerId.Target is BlockTableRecord b ? b.Name : "";

        public void SetDatabaseDefaults() => SetDatabaseDefaults(Database ?? Database.WorkingDatabase);

        /// <summary>
        /// Only the layer is taken from the drawing's current layer here, whereas the real method
        /// also sets the colour, linetype, linetype scale, lineweight and the other defaults from
        /// the drawing's current settings.
        /// </summary>
        public void SetDatabaseDefaults(Database db)
        {
            if (db == null) return;
            _layer = ((LayerTableRecord)db.Clayer.Target).Name;
        }

        internal bool OnLockedLayer()
        {
            var id = LayerId;
            return id.IsValid && ((LayerTableRecord)id.Target).IsLocked;
        }

        /// <summary>Bounding box of the geometry.</summary>
        public virtual Extents3d GeometricExtents => throw new Exception(ErrorStatus.InvalidExtents);

        /// <summary>Tells the drawing the entity's graphics changed (there is no display to refresh here).</summary>
        public void RecordGraphicsModified(bool setModified)
        {
            if (setModified) { Database?.RaiseModified(this); }
        }

        /// <summary>Extents, or null when the entity has none.</summary>
        public Extents3d? Bounds
        {
            get
            {
                try { return GeometricExtents; }
                catch (Exception) { return null; }
            }
        }

        public void TransformBy(Matrix3d m) => TransformGeometry(m);

        /// <summary>
        /// An entity type that does not override this throws NotApplicable in this stub, whereas
        /// the real TransformBy transforms entities of every type.
        /// </summary>
        protected virtual void TransformGeometry(Matrix3d m) => throw new Exception(ErrorStatus.NotApplicable);

        public Entity GetTransformedCopy(Matrix3d m)
        {
            var c = (Entity)Clone();
            c.TransformBy(m);
            return c;
        }

        /// <summary>Splits the entity into simpler ones; entities that are already simple add nothing.</summary>
        public void Explode(DBObjectCollection entitySet) => ExplodeInto(entitySet);

        protected virtual void ExplodeInto(DBObjectCollection entitySet) => throw new Exception(ErrorStatus.NotApplicable);

        /// <summary>
        /// Both bodies are empty in this stub, whereas the real methods highlight the entity on
        /// screen and then remove that highlight.
        /// </summary>
        public void Highlight() { }
        public void Unhighlight() { }

        /// <summary>
        /// Adds to points where this entity meets the other in the XY plane. Lines, polylines (as
        /// straight pieces), circles and arcs are handled; extend says which lines count as infinite.
        /// </summary>
        public void IntersectWith(Entity other, Intersect extend, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
        {
            bool extendThis = extend == Intersect.ExtendThis || extend == Intersect.ExtendBoth;
            bool extendOther = extend == Intersect.ExtendArgument || extend == Intersect.ExtendBoth;
            foreach (var a in Pieces.Of(this, extendThis))
                foreach (var b in Pieces.Of(other, extendOther))
                    foreach (var p in Pieces.Intersect(a, b))
                        if (!points.Cast<Point3d>().Any(q => q.IsEqualTo(p))) points.Add(p);
        }

        /// <summary>
        /// This stub ignores the projection plane and both markers, whereas the real overload
        /// projects both entities onto that plane before it intersects them.
        /// </summary>
        public void IntersectWith(Entity other, Intersect extend, Plane projectionPlane, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
            => IntersectWith(other, extend, points, thisGraphicSystemMarker, otherGraphicSystemMarker);

        internal void CopyPropertiesTo(Entity e)
        {
            e._layer = _layer;
            e.Color = Color;
            e.Linetype = Linetype;
            e.LineWeight = LineWeight;
        }
    }
}
