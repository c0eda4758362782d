/*
 * Wraps a native SketchUp face handle, passing calls through FaceAPI and DrawingElementAPI and
 * converting Brimeto points and vectors to and from the native point and vector structs. A face is
 * either built from a point loop through CreateSimple or wrapped from an existing handle. Layer
 * and hidden state go through the face's drawing-element view, and edges are read with a
 * count-then-fill pair of calls. Layer, NumEdges and GetEdges report a failed native call as null,
 * 0 or an empty array rather than throwing.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal class Face : SKPEntity
    {
        /// <summary>
        /// Wraps an existing native handle as it is.
        /// </summary>
        internal Face(IntPtr handle)
        {
            m_Handle = handle;
        }

        public Face(Brimeto.Vce.Geometry.Point3D[] points)
        {
            List<SkpPoint3D> list = new List<SkpPoint3D>();
            for (int i = 0; i < points.Length; i++)
            {
                Brimeto.Vce.Geometry.Point3D point = points[i];
                SkpPoint3D item = default(SkpPoint3D);
                item.X = point.X;
                item.Z = point.Z;
                item.Y = point.Y;
                list.Add(item);
            }
            // The vertex count is passed alongside the array, and the new face's handle is written
            // into m_Handle.
            FaceAPI.CreateSimple(out m_Handle, list.ToArray(), Convert.ToUInt32(list.Count));
        }

        public override Layer Layer
        {
            set
            {
                // A null layer is ignored rather than clearing the face's layer.
                if (value != null)
                {
                    DrawingElementAPI.SetLayer(FaceAPI.ToDrawingElement(m_Handle), value.Handle);
                }
            }
            get
            {
                IntPtr layer;
                // Returns null when the native lookup fails.
                return (DrawingElementAPI.GetLayer(FaceAPI.ToDrawingElement(m_Handle), out layer) == SKPResult.SU_ERROR_NONE) ? new Layer(layer) : null;
            }
        }

        public override bool HiddenFlag
        {
            set
            {
                DrawingElementAPI.SetHidden(FaceAPI.ToDrawingElement(m_Handle), value);
            }
            get
            {
                // The native result is not checked; the out value is returned as it stands.
                DrawingElementAPI.GetHidden(FaceAPI.ToDrawingElement(m_Handle), out bool isHidden);
                return isHidden;
            }
        }

        public Brimeto.Vce.Geometry.Vector3D Normal
        {
            get
            {
                FaceAPI.GetNormal(m_Handle, out SkpVector3D normal);
                // Copies the native normal's components one to one.
                return new Brimeto.Vce.Geometry.Vector3D(normal.X, normal.Y, normal.Z);
            }
        }

        public Material FrontMaterial
        {
            get
            {
                FaceAPI.GetFrontMaterial(m_Handle, out IntPtr material);
                // The native result is not checked; whatever handle comes back is wrapped.
                return new Material(material);
            }
        }

        public bool SetFrontMaterial(Material material, Brimeto.Vce.Geometry.Point3D[] vertices, Brimeto.Vce.Geometry.Vector3D[] textureCoordinates)
        {
            List<SkpPoint3D> vertexList = new List<SkpPoint3D>();
            for (int i = 0; i < vertices.Length; i++)
            {
                Brimeto.Vce.Geometry.Point3D point3D = vertices[i];
                SkpPoint3D item = default(SkpPoint3D);
                item.X = point3D.X;
                item.Y = point3D.Y;
                item.Z = point3D.Z;
                vertexList.Add(item);
            }
            List<SkpPoint2D> textureList = new List<SkpPoint2D>();
            for (int i = 0; i < textureCoordinates.Length; i++)
            {
                Brimeto.Vce.Geometry.Vector3D vector3D = textureCoordinates[i];
                SkpPoint2D item2 = default(SkpPoint2D);
                item2.X = vector3D.X;
                item2.Y = vector3D.Y;
                textureList.Add(item2);
            }
            // Only the material handle reaches the native call; the method returns true when that
            // call reports SU_ERROR_NONE.
            return FaceAPI.SetFrontMaterial(m_Handle, material.Handle) == SKPResult.SU_ERROR_NONE;
        }

        public Material BackMaterial
        {
            get
            {
                FaceAPI.GetBackMaterial(m_Handle, out IntPtr material);
                return new Material(material);
            }
        }

        public bool SetBackMaterial(Material material, Brimeto.Vce.Geometry.Point3D[] vertices, Brimeto.Vce.Geometry.Vector3D[] textureCoordinates)
        {
            List<SkpPoint3D> vertexList = new List<SkpPoint3D>();
            for (int i = 0; i < vertices.Length; i++)
            {
                Brimeto.Vce.Geometry.Point3D point3D = vertices[i];
                SkpPoint3D item = default(SkpPoint3D);
                item.X = point3D.X;
                item.Y = point3D.Y;
                item.Z = point3D.Z;
                vertexList.Add(item);
            }
            List<SkpPoint2D> textureList = new List<SkpPoint2D>();
            for (int i = 0; i < textureCoordinates.Length; i++)
            {
                Brimeto.Vce.Geometry.Vector3D vector3D = textureCoordinates[i];
                SkpPoint2D item2 = default(SkpPoint2D);
                item2.X = vector3D.X;
                item2.Y = vector3D.Y;
                textureList.Add(item2);
            }
            // As with the front side, only the material handle is passed, and success means
            // SU_ERROR_NONE.
            return FaceAPI.SetBackMaterial(m_Handle, material.Handle) == SKPResult.SU_ERROR_NONE;
        }

        public Edge[] GetEdges()
        {
            uint num = 0;
            // The count is fetched first so the handle array can be sized for the second call.
            if (FaceAPI.GetNumEdges(m_Handle, out num) == SKPResult.SU_ERROR_NONE)
            {
                IntPtr[] array = new IntPtr[(int)num];
                if (FaceAPI.GetEdges(m_Handle, num, array, out num) == SKPResult.SU_ERROR_NONE)
                {
                    List<Edge> list = new List<Edge>();
                    // Each returned handle becomes an Edge wrapper; the loop runs over the array
                    // as sized from the first count.
                    for (int i = 0; i < array.Length; i++)
                    {
                        IntPtr edgeHandle = array[i];
                        list.Add(new Edge(edgeHandle));
                    }
                    return list.ToArray();
                }
            }
            // A failure in either native call gives an empty array, not null.
            return new Edge[0];
        }

        public uint NumEdges
        {
            get
            {
                uint num = 0;
                // A failed count reads as 0, the same as a face with no edges.
                return (FaceAPI.GetNumEdges(m_Handle, out num) != SKPResult.SU_ERROR_NONE) ? 0u : num;
            }
        }

        public override void Dispose()
        {
            // Only forgets the handle; no native call is made here.
            m_Handle = IntPtr.Zero;
        }
    }
}
