using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace StandardContents.CreateContents
{
    /// <summary>
    /// Block definition of one standard part: collects its entities, which enter the drawing
    /// with the definition when it is added to the block table.
    /// </summary>
    public class StandardContentsBlock : BlockTableRecord
    {
        /// <summary>Suffix of the block name when center lines are drawn.</summary>
        public const string CenterLine = "_CL";

        /// <summary>Linetype of the center lines.</summary>
        public const string CenterLinetype = "CENTER";

        public StandardContentsBlock(Transaction trans, StandardContentsParameter param)
        {
            Trans = trans;
            Parameter = param;
            Origin = Point3d.Origin;
        }

        protected Transaction Trans { get; set; }

        protected StandardContentsParameter Parameter { get; set; }

        protected void Append(params Entity[] entities)
        {
            foreach (var entity in entities) AppendEntity(entity);
        }

        protected void Append(Matrix3d mat, params Entity[] entities)
        {
            foreach (var entity in entities)
            {
                entity.TransformBy(mat);
                AppendEntity(entity);
            }
        }

        protected void Append(Entity centerLine, Entity[] entities) => Append(new[] { AsCenterLine(centerLine) }.Concat(entities).ToArray());

        protected void Append(Entity centerLine1, Entity centerLine2, Entity[] entities)
            => Append(new[] { AsCenterLine(centerLine1), AsCenterLine(centerLine2) }.Concat(entities).ToArray());

        protected void Append(Matrix3d mat, Entity centerLine, Entity[] entities)
            => Append(mat, new[] { AsCenterLine(centerLine) }.Concat(entities).ToArray());

        private static Entity AsCenterLine(Entity entity)
        {
            entity.Linetype = CenterLinetype;
            return entity;
        }

        /// <summary>左右反転 (about the vertical line through center)</summary>
        protected static Point3d MirrorX(Point3d p, Point3d center) => new Point3d(2 * center.X - p.X, p.Y, p.Z);

        /// <summary>上下反転 (about the horizontal line through center)</summary>
        protected static Point3d MirrorY(Point3d p, Point3d center) => new Point3d(p.X, 2 * center.Y - p.Y, p.Z);

        /// <summary>点対称 (half turn about center)</summary>
        protected static Point3d MirrorXY(Point3d p, Point3d center) => new Point3d(2 * center.X - p.X, 2 * center.Y - p.Y, p.Z);
    }
}
