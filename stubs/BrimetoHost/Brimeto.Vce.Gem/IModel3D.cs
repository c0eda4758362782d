// Stand-in for Brimeto.Vce.Gem.IModel3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Gem
{
    /// <summary>A surface model (a triangulated terrain).</summary>
    public interface IModel3D
    {
        uint SerialNumber { get; }
    
        /// <summary>The surface's name, whether its triangles are built, and building them.</summary>
        string Name { get; }
        bool IsConstructed { get; }
        void ConstructSurface();
        /// <summary>The triangle under a plan position: what was hit, the triangle, its nearest corner and the point on the surface.</summary>
        bool PickSurface(Brimeto.Vce.Geometry.Point3D position, out Brimeto.Vce.Geometry.Primitive primitive, out int triangleIndex, out byte vertex, out Brimeto.Vce.Geometry.Point3D surfacePoint);
        bool IsTriangleMaterialPresent(int triangleIndex);
        int GetTriangleMaterial(int triangleIndex);
        /// <summary>A corner (0 to 2) of a triangle: the vertex's index and position.</summary>
        void GetTriangleVertex(int triangleIndex, int corner, out int vertexIndex, out Brimeto.Vce.Geometry.Point3D position);
        int GetTriangleIVertex(int triangleIndex, byte corner);
        void GetTriangleDrapeLine(int triangleIndex, byte edge, ref bool isDrape, ref bool isBreak);
        void GetTriangleBreakLine(int triangleIndex, byte edge, ref bool isBreakDrape, ref bool isBreak, ref byte drapeVertex);
        void GetTriangleLeftCorner(int triangleIndex, byte edge, ref int leftCorner, ref byte rightCorner);
        /// <summary>How many triangles the surface has, whether one is there, the material serial of a material index.</summary>
        int NumberOfTriangles { get; }
        bool IsTrianglePresent(int triangleIndex);
        uint MaterialFromIndex(int materialIndex);
        /// <summary>What a pick searches, and picking through it.</summary>
        object GetLocator();
        bool PickSurface(object locator, Brimeto.Vce.Geometry.Point3D position, ref Brimeto.Vce.Geometry.Primitive primitive, ref int triangleIndex, ref byte vertex, ref Brimeto.Vce.Geometry.Point3D surfacePoint);
        /// <summary>The corners of the box round the surface's vertices.</summary>
        void GetLimits(out Brimeto.Vce.Geometry.Point3D minimum, out Brimeto.Vce.Geometry.Point3D maximum);
        /// <summary>The surface's triangles as a terrain model.</summary>
        Gem Gem { get; }
        /// <summary>The surface's profile under a plan line (its nodes at the surface's elevation).</summary>
        Brimeto.Vce.Geometry.PolySeg.PolySeg Profile(Brimeto.Vce.Geometry.PolySeg.PolySeg line, bool flag);
        /// <summary>The plan and surface areas of the triangles (inside a closed boundary, when given).</summary>
        Model3D.SurfaceStats GetStatistics(Brimeto.Vce.Geometry.PolySeg.PolySeg boundary, double[] elevations);
}
}
