using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data.Skp.SkpLib;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// A class representing a mesh of a face.
    /// </summary>
    internal class Mesh : SKPObject
    {
        #region Accessor
        /// <summary>
        /// The number of triangles comprising the mesh.
        /// </summary>
        public uint NumTriangles
        {
            get
            {
                uint pNumTriangles = 0;
                if (MeshAPI.NumTriangles(m_Handle, out pNumTriangles) == SketchupAPI.SketchupAPI.Success)
                {
                    return pNumTriangles;
                }
                return 0;
            }
        }
        /// <summary>
        /// The number of vertices comprising the mesh.
        /// </summary>
        public uint NumVertices
        {
            get
            {
                uint pNumVertices = 0;
                if (MeshAPI.NumVertices(m_Handle, out pNumVertices) == SketchupAPI.SketchupAPI.Success)
                {
                    return pNumVertices;
                }
                return 0;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// This constructor creates a mesh.
        /// </summary>
        /// <param name="Face">The face that the mesh interpolates.</param>
        /// <returns>A Mesh object.</returns>
        public Mesh(Face Face)
        {
            MeshAPI.CreateMesh(out this.m_Handle, Face.Handle);
        }
        /// <summary>
        /// An internal constructor to assign handle
        /// </summary>
        /// <param name="Mesh">The sketchup mesh handle</param>
        internal Mesh(IntPtr Mesh)
        {
            this.m_Handle = Mesh;
        }
        /// <summary>
        /// Gets the mesh vertices.
        /// </summary>
        /// <returns>An array of vertices</returns>
        public Point3D[] GetVertices()
        {
            uint numVertices = NumVertices;
            if (numVertices > 0)
            {
                SkpPoint3D[] sketchupVertices = new SkpPoint3D[(int)numVertices];

                if (MeshAPI.GetVertices(this.m_Handle, numVertices, sketchupVertices, out numVertices) == SketchupAPI.SketchupAPI.Success)
                {
                    List<Point3D> vertices = new List<Point3D>();
                    {
                        foreach (SkpPoint3D point in sketchupVertices)
                        {
                            vertices.Add(new Point3D(point.X, point.Y, point.Z));
                        }
                    }

                    return vertices.ToArray();
                }

            }

            return new Point3D[0];
        }
        /// <summary>
        /// Gets the mesh vertex indices.
        /// </summary>
        /// <returns>An array of unsigned integer indices corresponding to GetVertices.</returns>
        public uint[] GetVertexIndices()
        {
            uint[] skpIndices = null;
            uint len = (NumTriangles * 3);
            if (len > 0)
            {
                skpIndices = new uint[(int)len];

                if (MeshAPI.GetVertexIndices(this.m_Handle, len, skpIndices, out len) == SketchupAPI.SketchupAPI.Success)
                {
                    uint[] indices = new uint[(int)len];

                    for (uint i = 0; i < len; i++)
                    {
                        indices[i] = skpIndices[i];
                    }

                    return indices;
                }
            }

            return new uint[0];

        }
        #endregion
        /// <summary>
        /// Overridden Dispose
        /// </summary>
        public override void Dispose()
        {
            if (m_Handle != IntPtr.Zero)
            {
                MeshAPI.ReleaseMesh(ref m_Handle);
            }
            m_Handle = IntPtr.Zero;
        }
    }
}
