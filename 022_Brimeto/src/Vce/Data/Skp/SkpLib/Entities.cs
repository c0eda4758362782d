/*
 * Wraps a native SketchUp entities handle so that callers can read and add guide points, edges,
 * faces, curves, groups and component instances, and query the bounding box. Each method first
 * checks IsValid and does nothing, or returns an empty result, when that check fails. Getters ask
 * the native API for a count, allocate a handle array of that size, fill it with a second call,
 * and wrap each handle in a managed object. Adders keep only the handles of valid wrappers and
 * pass them in one native call. Dispose only clears the stored handle.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// A wrapper class to native SketchUp SDK entities.
    /// </summary>
    internal class Entities : SKPObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Entities"/> class.
        /// </summary>
        /// <param name="handle">The entities handle.</param>
        internal Entities(IntPtr handle)
        {
            // The handle is stored without any check; each method tests IsValid before passing it
            // to the native API.
            m_Handle = handle;
        }

        /// <summary>
        /// Gets the bounding box.
        /// </summary>
        /// <param name="minPt">The bounding box minimal point.</param>
        /// <param name="maxPt">The bounding box maximal point.</param>
        /// <returns>True if succeed.</returns>
        public bool GetBoundingBox(out Geometry.Point3D minPt, out Geometry.Point3D maxPt)
        {
            // C# requires both out values to be assigned on every path, so they start as Undefined
            // and stay that way when the method returns false.
            minPt = Geometry.Point3D.Undefined;
            maxPt = Geometry.Point3D.Undefined;

            if (IsValid == true)
            {
                SkpboundingBox3D boundingBox;

                // Success is judged only by the SU_ERROR_NONE result code; the native box is then
                // copied field by field into managed points.
                if (EntitiesAPI.GetBoundingBox(m_Handle, out boundingBox) == SKPEntities.SU_ERROR_NONE)
                {
                    minPt = new Geometry.Point3D(boundingBox.Min.X, boundingBox.Min.Y, boundingBox.Min.Z);
                    maxPt = new Geometry.Point3D(boundingBox.Max.X, boundingBox.Max.Y, boundingBox.Max.Z);
                    return true;
                }
            }
            // Reached when the wrapper is invalid or the native query fails, so callers should
            // check the result before using minPt or maxPt.
            return false;
        }

        /// <summary>
        /// Adds the instance.
        /// </summary>
        /// <param name="inst">The instance.</param>
        /// <param name="name">The name.</param>
        public void AddInstance(ComponentInstance inst, string name)
        {
            if (IsValid == true)
            {
                IntPtr instName;
                // A native string is created to pass as the name argument of AddInstance, and it
                // is released again once the call has finished.
                UtilAPI.CreateString(out instName);
                EntitiesAPI.AddInstance(m_Handle, inst.Handle, ref instName);

                // The name is applied to the instance after it has been added; a null or empty
                // name leaves the instance's existing name unchanged.
                if (!String.IsNullOrEmpty(name))
                {
                    inst.Name = name;
                }

                // Runs whether or not a name was set, so the temporary native string is released
                // on every path inside the valid branch.
                UtilAPI.ReleaseString(ref instName);
            }
        }

        /// <summary>
        /// Gets the instances.
        /// </summary>
        /// <returns>The instances.</returns>
        public ComponentInstance[] GetInstances()
        {
            if (IsValid == true)
            {
                uint count = 0;
                // This is the first of two native calls: the count sizes the buffer that the
                // second call fills.
                if (EntitiesAPI.GetNumInstances(m_Handle, out count) == SKPEntities.SU_ERROR_NONE)
                {
                    IntPtr[] insts = new IntPtr[count];
                    // The count is passed in as the buffer capacity and is overwritten with the
                    // number of handles actually returned, while the loop walks the whole array.
                    if (EntitiesAPI.GetInstances(m_Handle, count, insts, out count) == SKPEntities.SU_ERROR_NONE)
                    {
                        List<ComponentInstance> instObjs = new List<ComponentInstance>();
                        foreach (IntPtr inst in insts)
                        {
                            instObjs.Add(new ComponentInstance(inst));
                        }

                        return instObjs.ToArray();
                    }
                }
            }

            // An empty array rather than null is returned when the wrapper is invalid or either
            // native call fails, so callers can iterate without a null check.
            return new ComponentInstance[0];
        }

        /// <summary>
        /// Adds the points.
        /// </summary>
        /// <param name="points">The points.</param>
        public void AddPoints(GuidePoint[] points)
        {
            if (IsValid == true)
            {
                List<IntPtr> pts = new List<IntPtr>();
                // Invalid wrappers are skipped silently. For example, three points with one
                // invalid send a count of 2 and a two-element array. A null array throws at
                // points.Length.
                for (int i = 0; i < points.Length; i++)
                {
                    if (true == points[i].IsValid)
                    {
                        pts.Add(points[i].Handle);
                    }
                }
                // When no valid points remain, the native call is skipped entirely, so the API
                // never receives a zero count.
                if (pts.Count > 0)
                {
                    EntitiesAPI.AddPoints(m_Handle, (uint)pts.Count, pts.ToArray());
                }
            }
        }

        /// <summary>
        /// Adds the edges.
        /// </summary>
        /// <param name="edges">The edges.</param>
        public void AddEdges(Edge[] edges)
        {
            if (IsValid == true)
            {
                // This follows the same filtering as AddPoints: only handles of valid edges are
                // collected, and invalid ones are dropped without notice.
                List<IntPtr> pts = new List<IntPtr>();
                for (int i = 0; i < edges.Length; i++)
                {
                    if (true == edges[i].IsValid)
                    {
                        pts.Add(edges[i].Handle);
                    }
                }
                if (pts.Count > 0)
                {
                    EntitiesAPI.AddEdges(m_Handle, (uint)pts.Count, pts.ToArray());
                }
            }
        }

        /// <summary>
        /// Gets the guide points.
        /// </summary>
        /// <returns>Guide point array.</returns>
        public GuidePoint[] GetPoints()
        {
            if (IsValid == true)
            {
                uint count = 0;
                // This uses the count-then-fill pattern. Failure in either step yields an empty
                // array.
                if (EntitiesAPI.GetNumGuidePoints(m_Handle, out count) == SKPEntities.SU_ERROR_NONE)
                {
                    IntPtr[] pts = new IntPtr[count];
                    if (EntitiesAPI.GetGuidePoints(m_Handle, count, pts, out count) == SKPEntities.SU_ERROR_NONE)
                    {
                        List<GuidePoint> ptObjs = new List<GuidePoint>();
                        foreach (IntPtr pt in pts)
                        {
                            ptObjs.Add(new GuidePoint(pt));
                        }

                        return ptObjs.ToArray();
                    }
                }
            }

            return new GuidePoint[0];
        }

        /// <summary>
        /// Gets the edges.
        /// </summary>
        /// <returns>Edge array.</returns>
        public Edge[] GetEdges()
        {
            if (IsValid == true)
            {
                uint count = 0;
                // The same boolean argument is passed to both the count call and the fetch call,
                // so that the buffer size matches what GetEdges fills.
                if (EntitiesAPI.GetNumEdges(m_Handle, true, out count) == SKPEntities.SU_ERROR_NONE)
                {
                    IntPtr[] pts = new IntPtr[count];
                    if (EntitiesAPI.GetEdges(m_Handle, true, count, pts, out count) == SKPEntities.SU_ERROR_NONE)
                    {
                        List<Edge> edges = new List<Edge>();
                        foreach (IntPtr edge in pts)
                        {
                            edges.Add(new Edge(edge));
                        }

                        return edges.ToArray();
                    }
                }
            }

            return new Edge[0];
        }

        /// <summary>
        /// Adds the face.
        /// </summary>
        /// <param name="faces">The faces.</param>
        public void AddFace(Face[] faces)
        {
            if (IsValid == true)
            {
                List<IntPtr> faceList = new List<IntPtr>();
                // Only valid faces are forwarded. For example, if two of five faces are invalid,
                // AddFaces receives a count of 3.
                for (int i = 0; i < faces.Length; i++)
                {
                    if (true == faces[i].IsValid)
                    {
                        faceList.Add(faces[i].Handle);
                    }
                }
                if (faceList.Count > 0)
                {
                    EntitiesAPI.AddFaces(m_Handle, (uint)faceList.Count, faceList.ToArray());
                }
            }
        }

        /// <summary>
        /// Gets the faces.
        /// </summary>
        /// <returns>Face array.</returns>
        public Face[] GetFaces()
        {
            if (IsValid == true)
            {
                uint count = 0;
                // Each returned handle is wrapped in a new Face, so repeated calls produce new
                // wrapper objects for the same native faces.
                if (EntitiesAPI.GetNumFaces(m_Handle, out count) == SKPEntities.SU_ERROR_NONE)
                {
                    IntPtr[] pts = new IntPtr[count];
                    if (EntitiesAPI.GetFaces(m_Handle, count, pts, out count) == SKPEntities.SU_ERROR_NONE)
                    {
                        List<Face> faces = new List<Face>();
                        foreach (IntPtr face in pts)
                        {
                            faces.Add(new Face(face));
                        }

                        return faces.ToArray();
                    }
                }
            }

            return new Face[0];
        }

        /// <summary>
        /// Adds the curves.
        /// </summary>
        /// <param name="curves">The curves.</param>
        public void AddCureves(Curve[] curves)
        {
            if (IsValid == true)
            {
                List<IntPtr> curveList = new List<IntPtr>();
                // Valid curves are collected into one array, and the native call is made only if
                // at least one is found.
                for (int i = 0; i < curves.Length; i++)
                {
                    if (true == curves[i].IsValid)
                    {
                        curveList.Add(curves[i].Handle);
                    }
                }
                if (curveList.Count > 0)
                {
                    EntitiesAPI.AddCurves(m_Handle, (uint)curveList.Count, curveList.ToArray());
                }
            }
        }

        /// <summary>
        /// Gets the curves.
        /// </summary>
        /// <returns>Curve array.</returns>
        public Curve[] GetCurves()
        {
            if (IsValid == true)
            {
                uint count = 0;
                // Curves are read with the same two-call pattern as the other getters, and an
                // empty array is returned on any failure.
                if (EntitiesAPI.GetNumCurves(m_Handle, out count) == SKPEntities.SU_ERROR_NONE)
                {
                    IntPtr[] pts = new IntPtr[count];
                    if (EntitiesAPI.GetCurves(m_Handle, count, pts, out count) == SKPEntities.SU_ERROR_NONE)
                    {
                        List<Curve> curves = new List<Curve>();
                        foreach (IntPtr curve in pts)
                        {
                            curves.Add(new Curve(curve));
                        }

                        return curves.ToArray();
                    }
                }
            }

            return new Curve[0];
        }

        /// <summary>
        /// Adds the group.
        /// </summary>
        /// <param name="group">The group.</param>
        public void AddGroup(Group group)
        {
            if (IsValid == true)
            {
                // Unlike the array adders, the group's own validity is not tested here, and a null
                // group throws when its Handle is read.
                EntitiesAPI.AddGroup(m_Handle, group.Handle);
            }
        }

        /// <summary>
        /// Gets the groups.
        /// </summary>
        /// <returns>Group array.</returns>
        public Group[] GetGroups()
        {
            if (IsValid == true)
            {
                uint count = 0;
                // This follows the count-then-fill pattern. Each returned handle becomes a new
                // Group wrapper.
                if (EntitiesAPI.GetNumGroups(m_Handle, out count) == SKPEntities.SU_ERROR_NONE)
                {
                    IntPtr[] pts = new IntPtr[count];
                    if (EntitiesAPI.GetGroups(m_Handle, count, pts, out count) == SKPEntities.SU_ERROR_NONE)
                    {
                        List<Group> groups = new List<Group>();
                        foreach (IntPtr group in pts)
                        {
                            groups.Add(new Group(group));
                        }

                        return groups.ToArray();
                    }
                }
            }

            return new Group[0];
        }

        /// <summary>
        /// Clears the entities handle.
        /// </summary>
        public override void Dispose()
        {
            // Only the stored handle is cleared; IntPtr is a value type, so wrappers already
            // returned by the getters keep their own handle copies.
            m_Handle = System.IntPtr.Zero;
        }
    }
}
