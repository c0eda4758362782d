// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.BlockReference: an insert of a block definition.
using System.Collections.Generic;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
            AttributeCollection = new AttributeCollection(this);
        }

        public Point3d Position { get; set; }
        public ObjectId BlockTableRecord { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1);
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public AttributeCollection AttributeCollection { get; private set; }
        public string Name => BlockTableRecord.Target is BlockTableRecord b ? b.Name : "";
        public ObjectId DynamicBlockTableRecord => BlockTableRecord;
        /// <summary>
        /// This is always false here, so DynamicBlockTableRecord is the plain definition, whereas
        /// the real host reports dynamic inserts.
        /// </summary>
        public bool IsDynamicBlock => false;

        /// <summary>Block space to world: scale about the base point, rotate, then move to Position.</summary>
        public Matrix3d BlockTransform
        {
            get
            {
                var origin = BlockTableRecord.Target is BlockTableRecord b ? b.Origin : Point3d.Origin;
                var s = ScaleFactors;
                var scale = new Matrix3d(new double[] { s.X, 0, 0, 0, 0, s.Y, 0, 0, 0, 0, s.Z, 0, 0, 0, 0, 1 });
                // Normal is left out here, whereas the real transform also maps from the insert's
                // own plane.
                return Matrix3d.Displacement(Position.GetAsVector())
                       * Matrix3d.Rotation(Rotation, Vector3d.ZAxis, Point3d.Origin)
                       * scale
                       * Matrix3d.Displacement(-origin.GetAsVector());
            }
        }

        /// <summary>The outline of the block's geometry (the block is placed without skew here).</summary>
        public Extents3d GeometryExtentsBestFit() => GeometricExtents;

        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                if (BlockTableRecord.Target is BlockTableRecord b)
                {
                    var m = BlockTransform;
                    foreach (ObjectId id in b)
                    {
                        if (!(id.Target is Entity ent) || ent is AttributeDefinition) continue;
                        try { e.AddExtents(ent.GetTransformedCopy(m).GeometricExtents); }
                        catch (Runtime.Exception) { }
                    }
                }
                foreach (ObjectId id in AttributeCollection)
                {
                    try { e.AddExtents(((Entity)id.Target).GeometricExtents); }
                    catch (Runtime.Exception) { }
                }
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            var dir = Vector3d.XAxis.RotateBy(Rotation, Vector3d.ZAxis).TransformBy(m);
            var k = dir.Length;
            Position = Position.TransformBy(m);
            Rotation = System.Math.Atan2(dir.Y, dir.X);
            ScaleFactors = new Scale3d(ScaleFactors.X * k, ScaleFactors.Y * k, ScaleFactors.Z * k);
            foreach (ObjectId id in AttributeCollection) ((Entity)id.Target).TransformBy(m);
        }

        protected override void CloneFieldsFrom(DBObject source) => AttributeCollection = new AttributeCollection(this);

        /// <summary>Copies of the block's entities placed in world space.</summary>
        protected override void ExplodeInto(DBObjectCollection set)
        {
            if (!(BlockTableRecord.Target is BlockTableRecord b)) return;
            var m = BlockTransform;
            foreach (ObjectId id in b)
            {
                if (!(id.Target is Entity ent) || ent is AttributeDefinition) continue;
                set.Add(ent.GetTransformedCopy(m));
            }
        }
    }
}
