// Stand-in for Brimeto.Vce.ForeignCad.UCSHelper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>How two coordinate planes lie to each other, found from their normals.</summary>
    public static class UCSHelper
    {
        /// <summary>Same normal; normals opposite (the plane seen from below); or the planes cross.</summary>
        public enum UcsTilt
        {
            Aligned = 0,
            None = Aligned,
            UcsTiltedDownwards = 1,
            Tilted = 2,
            DifferentDirection = UcsTiltedDownwards,
            AntiParallel = UcsTiltedDownwards,
        }

        private const double Tolerance = 1e-9;

        /// <summary>Compares two plane normals.</summary>
        public static UcsTilt GetUcsTiltToEachOther(Vector3D normal, Vector3D otherNormal)
        {
            double a = normal.Length, b = otherNormal.Length;
            if (!(a > 0) || !(b > 0)) return UcsTilt.Aligned;
            double cos = Vector3D.DotProduct(normal, otherNormal) / (a * b);
            if (cos >= 1 - Tolerance) return UcsTilt.Aligned;
            if (cos <= -1 + Tolerance) return UcsTilt.UcsTiltedDownwards;
            return UcsTilt.Tilted;
        }

        /// <summary>Compares a plane normal with the plane of a UCS matrix (its third row is the normal); no matrix means the world plane.</summary>
        public static UcsTilt GetUcsTiltToEachOther(Vector3D normal, Matrix4D ucsToWorld)
            => GetUcsTiltToEachOther(normal, ucsToWorld == null ? new Vector3D(0, 0, 1) : ucsToWorld.Row(2));

        /// <summary>Compares a plane normal with the world's XY plane.</summary>
        public static UcsTilt GetUcsTiltToWorld(Vector3D normal) => GetUcsTiltToEachOther(normal, new Vector3D(0, 0, 1));

        /// <summary>Compares the plane of an entity with the plane of a UCS matrix.</summary>
        public static UcsTilt GetUcsTiltTo(Brimeto.Vce.Interfaces.SnapIn.IHaveUcs entity, Matrix4D ucsToWorld)
            => GetUcsTiltToEachOther(entity.Normal, ucsToWorld);

        /// <summary>Compares the plane an entity lies in with the world's XY plane; no entity lies in it.</summary>
        public static UcsTilt GetUcsTiltToWorld(Brimeto.Vce.Interfaces.SnapIn.IHaveUcs entity)
            => entity == null ? UcsTilt.Aligned : GetUcsTiltToWorld(entity.Normal);
    

        /// <summary>The UCS's rotation alone (no move): the plane whose normal is the UCS's Z axis.</summary>
        public static Matrix4D MakeNormalColinearMatrix(Matrix4D ucs)
        {
            Vector3D x = ucs.Row(0).Direction, y = ucs.Row(1).Direction, z = ucs.Row(2).Direction;
            return new Matrix4D(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
        }

        /// <summary>How far the plane of a UCS matrix lies from the world origin along its normal (its third row); its origin is the
        /// last row.</summary>
        public static double PlanarOffset(Matrix4D ucsToWorld)
        {
            Vector3D normal = ucsToWorld.Row(2);
            double length = normal.Length;
            return length > 0 ? Vector3D.DotProduct(ucsToWorld.Row(3), normal) / length : 0;
        }

        /// <summary>The tilt values under the other name the callers use.</summary>
        public static class UcsTilts
        {
            public const UcsTilt Aligned = UcsTilt.Aligned;
            public const UcsTilt Tilted = UcsTilt.Tilted;
        }

        /// <summary>Compares the planes of two entities.</summary>
        public static UcsTilt GetUcsTiltTo(Brimeto.Vce.Interfaces.SnapIn.IHaveUcs entity, Brimeto.Vce.Interfaces.SnapIn.IHaveUcs other)
            => GetUcsTiltToEachOther(entity.Normal, other.Normal);

        /// <summary>The line-string helpers' names for the tilt values: a plane seen edge-on (crossing the other) is "horizontal".</summary>
        public static class UCSPositions
        {
            public const UcsTilt Aligned = UcsTilt.Aligned;
            public const UcsTilt Horizontal = UcsTilt.Tilted;
        }
}
}
