// Stand-in for Brimeto.Vce.Interfaces.SnapIn.TransformData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A move/rotate/scale applied to entities.</summary>
    public class TransformData
    {
        public Vector3D Translation { get; set; } = Vector3D.Zero;
        public double Rotation { get; set; }
        public Point3D RotationCenter { get; set; } = Point3D.Zero;
        public double Scale { get; set; } = 1;

        public Point3D Apply(Point3D p)
        {
            if (Matrix != null) return Matrix.Transform(p);
            double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
            double x = (p.X - RotationCenter.X) * Scale, y = (p.Y - RotationCenter.Y) * Scale;
            return new Point3D(RotationCenter.X + x * c - y * s + Translation.X, RotationCenter.Y + x * s + y * c + Translation.Y, p.Z + Translation.Z);
        }
    
        public TransformData() { }

        /// <summary>A transform given by a matrix (row vectors: its translation is the last row).</summary>
        public TransformData(Matrix4D matrix, Matrix4D inverse)
        {
            Translation = new Vector3D(matrix[3, 0], matrix[3, 1], matrix[3, 2]);
            Matrix = matrix;
        }

        /// <summary>The whole transform of the matrix it was built from (row vectors, translation in the last row), or null for the
        /// plain move/rotate/scale above.</summary>
        public Matrix4D Matrix { get; set; }

        /// <summary>Whether the transform mirrors (turns the entities over).</summary>
        public bool IsMirrored { get; set; }

        /// <summary>A transform given by a matrix alone.</summary>
        public TransformData(Matrix4D matrix) : this(matrix, null) { }
}
}
