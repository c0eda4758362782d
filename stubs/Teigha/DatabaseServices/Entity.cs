// Stand-in for the CAD library's Teigha.DatabaseServices.Entity: a drawn object with layer, colour and geometry.
using Teigha.Colors;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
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
                var db = Database ?? HostApplicationServices.WorkingDatabase;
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

        public ObjectId LinetypeId
        {
            get
            {
                var db = Database ?? HostApplicationServices.WorkingDatabase;
                if (db == null) return ObjectId.Null;
                var lt = (LinetypeTable)db.LinetypeTableId.Target;
                return lt.Has(Linetype) ? lt[Linetype] : ObjectId.Null;
            }
            set => Linetype = value.IsNull ? "ByLayer" : ((LinetypeTableRecord)value.Target).Name;
        }

        public Teigha.Colors.Transparency Transparency { get; set; }
        public double Thickness { get; set; }

        /// <summary>Takes layer, colour, line type, line weight and transparency from another entity.</summary>
        public void SetPropertiesFrom(Entity entity)
        {
            entity.CopyPropertiesTo(this);
            LinetypeScale = entity.LinetypeScale;
            Transparency = entity.Transparency;
        }
        public double LinetypeScale { get; set; } = 1.0;
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;
        public bool Visible { get; set; } = true;
        public ObjectId BlockId => OwnerId;
        public string BlockName => OwnerId.Target is BlockTableRecord b ? b.Name : "";

        public void SetDatabaseDefaults() => SetDatabaseDefaults(Database ?? HostApplicationServices.WorkingDatabase);

        /// <summary>
        /// Only the current layer is set here; the library also sets colour, line type, line type
        /// scale and line weight from the database.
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
        /// Does nothing in this stub; in the library it highlights the entity on screen.
        /// </summary>
        public void Highlight() { }
        public void Unhighlight() { }

        internal void CopyPropertiesTo(Entity e)
        {
            e._layer = _layer;
            e.Color = Color;
            e.Linetype = Linetype;
            e.LineWeight = LineWeight;
        }
    }
}
