/*
 * Converts one iModel mesh element, whose "Geometry" value must be an IndexedMesh, into project
 * objects according to the import mode. Surface builds a triangulated surface model with a
 * GemBatchBuilder, IfcShell fills point and count-prefixed index lists for one IFC shell, and
 * Faces creates one closed Poly3D per face. A single loop walks the flattened coordinate-index
 * stream, gathering each face's vertices and handling the face when a zero terminator arrives.
 * Errors are logged to importInformation and make the method return false; in Surface mode the
 * half-built surface model is removed from the project first.
 */
using Bentley.Geometry.Common;

using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel
{
    public partial class IModelImporter : IImporter {
        /// <summary>
        /// Returns true when the mesh was converted and false after logging an error; in Surface
        /// mode with debugging layers enabled it can call itself once in Faces mode.
        /// </summary>
        private bool ImportMesh( IModelMesh mesh,  ImportMode mode ) {
            // Declared outside the try so the catch block can remove a surface model that was
            // already added to the project.
            Gem.Model3D gem_model = null;

            try {
                // The element's Category string serves as the created objects' name or description
                // and as the argument of every error message.
                string name = mesh.instance["Category"].StringValue;

                IGeometry g = mesh.instance["Geometry"].NativeValue as IGeometry;
                if (g is IndexedMesh) {
                    IndexedMesh m = (IndexedMesh)g;

                    Gem.GemBatchBuilder gbb = null;
                    Construction.IFC.IFCMesh ifcMesh = null;
                    List<Brimeto.Vce.Geometry.Point3D> points = null;
                    List<int> indices = null;

                    // Surface mode adds every mesh coordinate to the batch builder up front in
                    // source order, so a zero-based coordinate position is also the builder's
                    // vertex index that the breaklines below refer to.
                    if (mode == ImportMode.Surface) {
                        gem_model = (Gem.Model3D)project.GetMemberContainer(default(MandatoryContainers)).Add(typeof(Gem.Model3D));
                        importedFile.RelatedObjects.Add(gem_model.SerialNumber);
                        gem_model.Name = Gem.Model3D.GetUniqueName(name, gem_model, project.GetMemberContainer(default(MandatoryContainers)));
                        gbb = gem_model.GetGemBatchBuilder();
                        foreach (var dp in m.Coords()) {
                            var vertex = new Geometry.Point3D(dp.x, dp.y, dp.z);
                            gbb.AddVertex(ref vertex);
                        }
                    }

                    // IfcShell mode copies every coordinate in the same order, so the zero-based
                    // positions collected in meshIndices are valid indices into points.
                    if (mode == ImportMode.IfcShell) {
                        ifcMesh = (Construction.IFC.IFCMesh)project.GetMemberContainer(default(MandatoryContainers)).Add(typeof(Construction.IFC.IFCMesh));
                        ifcMesh._Name = AssemblyContext.GetResourceString("ID_IFC_MESH", true);
                        ifcMesh._Description = name;
                        points = new List<Geometry.Point3D>();
                        indices = new List<int>();
                        foreach (var dp in m.Coords()) {
                            points.Add(new Geometry.Point3D(dp.x, dp.y, dp.z));
                        }
                    }

                    // Collects the zero-based coordinate positions of the face being read and is
                    // cleared after each face terminator.
                    List<int> meshIndices = new List<int>();

                    // The stream holds one-based coordinate numbers, with the sign ignored, and a
                    // 0 closes each face; for example 1, 2, 3, 0, -3, 4, 1, 0 gives the faces {0,
                    // 1, 2} and {2, 3, 0}.
                    foreach (int val in m.CoordIndexs()) {
                        int index = val;

                        if (index < 0)
                            index = -index;

                        // A nonzero number whose coordinate does not exist falls past both
                        // branches into the final else, which logs an invalid index and aborts the
                        // whole mesh.
                        if (index > 0) {
                            Bentley.Geometry.DPoint3d pt;

                            if (m.TryGetCoord(index - 1, out pt)) {
                                meshIndices.Add(index - 1);
                                continue;
                            }
                        }

                        // A zero terminator triggers processing of the gathered face in every mode
                        // enabled below.
                        if (index == 0) {
                            // The IFC index list stores each face as its vertex count followed by
                            // its positions, so a triangle on coordinates 0, 1, 2 appends 3, 0, 1,
                            // 2.
                            if (indices != null) {
                                indices.Add(meshIndices.Count);

                                foreach (int z in meshIndices) {
                                    indices.Add(z);
                                }
                            }

                            // A Poly3D is created and registered with the imported file before the
                            // vertex-count check, so a face with fewer than three vertices still
                            // leaves its shape behind when the method returns false.
                            if (mode == ImportMode.Faces) {
                                ForeignCad.Poly3D shape;
                                shape = project.GetMemberContainer(default(MandatoryContainers)).Add(typeof(ForeignCad.Poly3D)) as ForeignCad.Poly3D;
                                if (importedFile != null) {
                                    if (importedFile.RelatedObjects.Contains(shape.SerialNumber) == false) {
                                        importedFile.RelatedObjects.Add(shape.SerialNumber);
                                    }
                                }
                                SnapperShapeConversion(shape, m);

                                if (importSettings.EnableDebuggingLayers()) {
                                    AssignLayer(shape, "IfcFace");
                                }

                                shape.Name = name;

                                // The face outline is rebuilt from the stored positions and
                                // closed, so the first vertex is not repeated.
                                foreach (int item in meshIndices) {
                                    Bentley.Geometry.DPoint3d pd;
                                    m.TryGetCoord(item, out pd);
                                    shape.Append(new Geometry.Point3D(pd.x, pd.y, pd.z));
                                }

                                shape.Closed = true;

                                mesh.PolyEntities.Add(shape);
                            }

                            // A triangle needs only its three boundary edges as breaklines; all
                            // breaklines here use material 0.
                            if (meshIndices.Count == 3) {
                                if (gbb != null) {
                                    gbb.AddBreakline(0,
                                        meshIndices[0],
                                        meshIndices[1]);
                                    gbb.AddBreakline(0,
                                        meshIndices[1],
                                        meshIndices[2]);
                                    gbb.AddBreakline(0,
                                        meshIndices[2],
                                        meshIndices[0]);
                                }
                            }
                            else if (meshIndices.Count > 3) {
                                if (gbb != null) {
                                    bool fanCreated = false;
                                    // The centroid fan is tried only for quads and only when that
                                    // setting is on; on any failed check it falls through to the
                                    // methods below.
                                    if (importSettings.UseCentroidTriangulationFlag() && meshIndices.Count == 4) {
                                        List<Geometry.Point3D> pts = new List<Geometry.Point3D>();
                                        for (int i = 0; i < meshIndices.Count; i++) {
                                            Bentley.Geometry.DPoint3d pd;
                                            m.TryGetCoord(meshIndices[i], out pd);
                                            pts.Add(new Geometry.Point3D(pd.x, pd.y, pd.z));
                                        }
                                        bool success = false;
                                        Geometry.Point3D pt;
                                        Geometry.Plane3D plane;
                                        // A best-fit plane is fitted through the four corners; if
                                        // fitting fails, no centroid fan is made.
                                        Geometry.Polygon3D.FormBestFitPlane(pts.ToArray(), pts.Count, out pt, out plane, out success);
                                        if (success) {
                                            bool sameSide = true;
                                            foreach (Geometry.Point3D fitPoint in pts) {
                                                Geometry.Point3D testPoint = fitPoint;
                                                double distance;
                                                Geometry.Side side;
                                                plane.Distance2ToPoint(ref testPoint, out distance, out side);
                                                // The scan stops at the first corner that is not on
                                                // the plane's Center side, so the convexity test
                                                // below runs only when at least one corner lies off
                                                // the fitted plane.
                                                if (side != Geometry.Side.Center) {
                                                    sameSide = false;
                                                    break;
                                                }
                                            }

                                            if (!sameSide) {
                                                // Each consecutive corner triple, with wrap-around,
                                                // forms cross(C - B, B - A); the quad is rejected as
                                                // soon as that vector's dot product with the plane
                                                // normal is below the ResourceLoader.ReadDouble(3)
                                                // value.
                                                bool convex = true;
                                                for (int i = 0; i < meshIndices.Count; i++) {
                                                    // For corner 3 the wrap gives i1 = 0 and i2 = 1.
                                                    int i0 = i;
                                                    int i1 = i + 1;
                                                    int i2 = i + 2;

                                                    if (i1 >= meshIndices.Count) {
                                                        i1 -= meshIndices.Count;
                                                    }

                                                    if (i2 >= meshIndices.Count) {
                                                        i2 -= meshIndices.Count;
                                                    }

                                                    Bentley.Geometry.DPoint3d A, B, C;

                                                    m.TryGetCoord(meshIndices[i0], out A);
                                                    m.TryGetCoord(meshIndices[i1], out B);
                                                    m.TryGetCoord(meshIndices[i2], out C);

                                                    var A0 = new Geometry.Vector3D(B.x - A.x, B.y - A.y, B.z - A.z);
                                                    var A1 = new Geometry.Vector3D(C.x - B.x, C.y - B.y, C.z - B.z);
                                                    var A2 = Geometry.Vector3D.CrossProduct(ref A1, ref A0);

                                                    if (Geometry.Vector3D.DotProduct(ref A2, ref plane.Normal) < ResourceLoader.ReadDouble(3)) {
                                                        convex = false;
                                                        break;
                                                    }
                                                }

                                                if (convex) {
                                                    m.TryGetCoord(meshIndices[0], out Bentley.Geometry.DPoint3d p00);
                                                    m.TryGetCoord(meshIndices[1], out Bentley.Geometry.DPoint3d p11);
                                                    m.TryGetCoord(meshIndices[2], out Bentley.Geometry.DPoint3d p22);
                                                    m.TryGetCoord(meshIndices[3], out Bentley.Geometry.DPoint3d p33);

                                                    // The added vertex is the plain average of the four
                                                    // corners, for example (0,0,0), (2,0,0), (2,2,1),
                                                    // (0,2,1) gives (1,1,0.5).
                                                    double xCenter = (p00.x + p11.x + p22.x + p33.x) / 4.0;
                                                    double yCenter = (p00.y + p11.y + p22.y + p33.y) / 4.0;
                                                    double zCenter = (p00.z + p11.z + p22.z + p33.z) / 4.0;

                                                    var edgeCenter = new Geometry.Point3D(xCenter, yCenter, zCenter);
                                                    int centerIndex = gbb.AddVertex(ref edgeCenter);

                                                    // Each side adds its edge plus the two edges to the
                                                    // center, giving triangles (0,1,c), (1,2,c), (2,3,c)
                                                    // and (3,0,c) for new center vertex c; shared edges
                                                    // are added twice.
                                                    for (int i = 0; i < meshIndices.Count; i++) {
                                                        int i1 = i + 1;

                                                        if (i1 >= meshIndices.Count) {
                                                            i1 -= meshIndices.Count;
                                                        }

                                                        gbb.AddBreakline(0,
                                                            meshIndices[i],
                                                            meshIndices[i1]);
                                                        gbb.AddBreakline(0,
                                                            meshIndices[i1],
                                                            centerIndex);
                                                        gbb.AddBreakline(0,
                                                            centerIndex,
                                                            meshIndices[i]);
                                                    }
                                                    fanCreated = true;
                                                }
                                            }
                                        }
                                    }

                                    if (!fanCreated) {
                                        if (importSettings.EarMethodForFacesFlag()) {
                                            // dd holds positions into meshIndices, always starting
                                            // with 0 and keeping each later vertex only if it lies
                                            // farther than the ResourceLoader.ReadDouble(3) value
                                            // from the vertex just before it.
                                            List<int> dd = new List<int>();

                                            // skip coincident points
                                            dd.Add(0);
                                            for (int i = 1; i < meshIndices.Count; i++) {
                                                m.TryGetCoord(meshIndices[i - 1], out Bentley.Geometry.DPoint3d pd0);
                                                m.TryGetCoord(meshIndices[i], out Bentley.Geometry.DPoint3d pd1);

                                                var h = new Geometry.Vector3D(pd1.x - pd0.x, pd1.y - pd0.y, pd1.z - pd0.z);
                                                if (h.Length > ResourceLoader.ReadDouble(3)) {
                                                    dd.Add(i);
                                                }
                                            }

                                            // g2 sums the cross products of consecutive edge
                                            // pairs, giving a normal whose direction follows the
                                            // polygon's winding; the ear test below compares each
                                            // corner's turn with it.
                                            Geometry.Vector3D g2 = new Geometry.Vector3D();

                                            for (int i = 0; i < dd.Count; i++) {
                                                int i0 = i;
                                                int i1 = i + 1;
                                                int i2 = i + 2;

                                                if (i1 >= dd.Count) {
                                                    i1 -= dd.Count;
                                                }

                                                if (i2 >= dd.Count) {
                                                    i2 -= dd.Count;
                                                }

                                                m.TryGetCoord(meshIndices[dd[i0]], out Bentley.Geometry.DPoint3d center);
                                                m.TryGetCoord(meshIndices[dd[i1]], out Bentley.Geometry.DPoint3d a0);
                                                m.TryGetCoord(meshIndices[dd[i2]], out Bentley.Geometry.DPoint3d a1);

                                                var h999 = new Geometry.Vector3D(a0.x - center.x, a0.y - center.y, a0.z - center.z);
                                                var h222 = new Geometry.Vector3D(a1.x - a0.x, a1.y - a0.y, a1.z - a0.z);
                                                var h333 = Geometry.Vector3D.CrossProduct(ref h999, ref h222);
                                                g2 += h333;

                                                // The same loop adds every boundary edge of the
                                                // reduced polygon, including the closing edge from
                                                // the last kept vertex back to the first.
                                                gbb.AddBreakline(0,
                                                    meshIndices[dd[i0]],
                                                    meshIndices[dd[i1]]);
                                            }

                                            // Ear clipping: each clipped ear adds its diagonal and
                                            // drops its tip until a triangle remains, whose three
                                            // edges then already exist as boundary edges or
                                            // earlier diagonals.
                                            while (dd.Count > 3) {
                                                bool success = false;

                                                // Removing a vertex inside this pass shifts the
                                                // later entries, so the scan goes on over the
                                                // shortened list and stops once only three vertices
                                                // are left.
                                                for (int i = 0; i < dd.Count; i++) {
                                                    if (dd.Count < 4) {
                                                        break;
                                                    }

                                                    // For vertex i the neighbours are the previous and
                                                    // next remaining vertices with wrap-around; for i =
                                                    // 0 in a five-vertex list they are positions 4 and
                                                    // 1.
                                                    int i0 = i - 1;
                                                    int i1 = i + 1;
                                                    if (i0 < 0) {
                                                        i0 += dd.Count;
                                                    }

                                                    if (i1 >= dd.Count) {
                                                        i1 -= dd.Count;
                                                    }
                                                    m.TryGetCoord(meshIndices[dd[i0]], out Bentley.Geometry.DPoint3d a);
                                                    m.TryGetCoord(meshIndices[dd[i]], out Bentley.Geometry.DPoint3d v);
                                                    m.TryGetCoord(meshIndices[dd[i1]], out Bentley.Geometry.DPoint3d c);

                                                    var v2 = new Geometry.Vector3D(v.x - a.x, v.y - a.y, v.z - a.z);
                                                    var v3 = new Geometry.Vector3D(c.x - v.x, c.y - v.y, c.z - v.z);

                                                    var v4 = Geometry.Vector3D.CrossProduct(ref v2, ref v3);

                                                    // The corner counts as a candidate ear only when its
                                                    // turn agrees with the polygon normal g2 by more
                                                    // than the threshold, so reflex and nearly straight
                                                    // corners are skipped.
                                                    if (Geometry.Vector3D.DotProduct(ref v4, ref g2) > ResourceLoader.ReadDouble(3)) {
                                                        bool p_success2 = true;
                                                        // The dd.Count - 3 remaining vertices start two
                                                        // after i and wrap; with five vertices and i = 3
                                                        // they are positions 0 and 1, and any of them for
                                                        // which IsConvexQuad returns true blocks this ear.
                                                        for (int j = 0; j < dd.Count - 3; j++) {
                                                            int at = j + i + 2;
                                                            if (at >= dd.Count)
                                                                at -= dd.Count;

                                                            m.TryGetCoord(meshIndices[dd[at]], out Bentley.Geometry.DPoint3d kk);

                                                            if (IsConvexQuad(kk, a, v, c)) {
                                                                p_success2 = false;
                                                                break;
                                                            }
                                                        }

                                                        if (p_success2) {
                                                            // The ear's diagonal joins the two neighbours,
                                                            // cutting off the triangle a, v, c.
                                                            gbb.AddBreakline(0,
                                                                meshIndices[dd[i0]],
                                                                meshIndices[dd[i1]]);
                                                            dd.Remove(dd[i]);

                                                            success = true;
                                                        }
                                                    }
                                                }

                                                // A whole pass without any ear ends the clipping
                                                // with an error message, and the face stays only
                                                // partly triangulated.
                                                if (success == false) {
                                                    // this means that no ears were found.
                                                    importInformation.AddMessage(LogReportMessageType.Error,
                                                        AssemblyContext.GetResourceString("ID_BG_FAN_COULD_NOT_CLIP", true),
                                                        gem_model.SerialNumber);
                                                    break;
                                                }
                                            }
                                        } else {
                                            // this is the fan method...
                                            gbb.AddBreakline(0,
                                                        meshIndices[0],
                                                        meshIndices[1]);

                                            for (int i = 2; i < meshIndices.Count; i++) {
                                                gbb.AddBreakline(0,
                                                    meshIndices[i - 1],
                                                    meshIndices[i]);
                                                gbb.AddBreakline(0,
                                                    meshIndices[i],
                                                    meshIndices[0]);
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                // A face with fewer than three vertices aborts the whole mesh in
                                // every mode, and in Surface mode the surface model is removed as
                                // well.
                                importInformation.AddMessage(LogReportMessageType.Error,
                                    string.Format(
                                        AssemblyContext.GetResourceString("ID_INDEXED_MESH_NO_FACET", true),
                                        mesh.instance["Category"].StringValue), 0);
                                if (gem_model != null) {
                                    project.GetMemberContainer(default(MandatoryContainers)).Remove(gem_model.SerialNumber);
                                    gem_model = null;
                                }
                                return false;
                            }
                            // Clearing here starts the next face empty; the error branches return
                            // before reaching this line.
                            meshIndices.Clear();
                        }
                        else {
                            importInformation.AddMessage(LogReportMessageType.Error,
                                string.Format(
                                    AssemblyContext.GetResourceString(
                                        "ID_INVALID_INDEX_DETECTED_NOT_IMPORTING_SHAPE_WITH_ORIGINAL_ID", true),
                                        mesh.instance["Category"].StringValue), 0);
                            if (gem_model != null) {
                                project.GetMemberContainer(default(MandatoryContainers)).Remove(gem_model.SerialNumber);
                                gem_model = null;
                            }
                            return false;
                        }
                    }

                    if (ifcMesh != null) {
                        // The shell is built only after all faces are read, from the full point
                        // list and the count-prefixed index list, with an empty third point array
                        // and a trailing 0.
                        ifcMesh.CreateShell((int)((SnapInTransact)importedFile).SerialNumber, Guid.NewGuid(), points.ToArray(), indices.ToArray(),
                            new Brimeto.Vce.Geometry.Point3D[0], 0);
                        SnapperShapeConversion(ifcMesh, g);
                    }

                    if (mode == ImportMode.Surface) {
                        uint materialCurrent;
                        Gem.GemMaterialMap materialMap;

                        // The builder's current material is saved so the breakline triangles can
                        // get it later, after triangulation runs with material 0 and an empty map.
                        gbb.GetMaterialCurrent(out materialCurrent, out materialMap);

                        gbb.SetMaterialCurrent(0, new Gem.GemMaterialMap());

                        gbb.Construction();
                        gbb.CommitWarningFlags();

                        int coincidentLine;
                        int selfIntersection;
                        int groundHoles;

                        // A false result logs that the surface needs correction, but the build
                        // still goes on and the three counts are still reported.
                        if (!gbb.FormDrapelinesFromBreaklines(out coincidentLine, out selfIntersection, out groundHoles)) {
                            importInformation.AddMessage(LogReportMessageType.Error,
                                string.Format(AssemblyContext.GetResourceString("ID_TINS_REQUIRE_CORRECTION", true),
                                gem_model.Name), gem_model.SerialNumber);
                        }

                        if (coincidentLine != 0)
                        {
                            importInformation.AddMessage(LogReportMessageType.Info,
                                    string.Format(AssemblyContext.GetResourceString("ID_INFO_DUPLICATE_COORDS_IN_TIN", true),
                                        coincidentLine, gem_model.Name), gem_model.SerialNumber);
                        }
                        if (selfIntersection != 0)
                        {
                            importInformation.AddMessage(LogReportMessageType.Info,
                                    string.Format(AssemblyContext.GetResourceString("ID_INFO_DUPLICATE_LINES_IN_TIN", true),
                                        selfIntersection, gem_model.Name), gem_model.SerialNumber);
                        }

                        if (groundHoles != 0)
                        {
                            importInformation.AddMessage(LogReportMessageType.Info,
                                        string.Format(AssemblyContext.GetResourceString("ID_INFO_POINTS_DO_NOT_TIN", true),
                                            groundHoles, gem_model.Name), gem_model.SerialNumber);
                        }

                        // The saved material is put on the triangles formed from the breaklines,
                        // then restored as the current material before the final construction and
                        // commit.
                        gbb.SetMaterialToBreaklineTriangles(materialCurrent, ref materialMap, true);

                        gbb.SetMaterialCurrent(materialCurrent, materialMap);

                        gbb.Construction();
                        gbb.CommitGem();

                        // The committed surface model is attached to the mesh element only on the
                        // success path.
                        mesh.Model = gem_model;

                        if (importSettings.EnableDebuggingLayers())
                        {
                            // When triangulation reported coincident lines, self-intersections or
                            // holes, and no face shapes exist yet, the mesh is imported again in
                            // Faces mode, which fills PolyEntities with one Poly3D per face.
                            if (coincidentLine != 0 || selfIntersection != 0 || groundHoles != 0)
                            {
                                if (mesh.PolyEntities.Count == 0)
                                {
                                    ImportMesh(mesh, ImportMode.Faces);

                                    foreach (var item in mesh.PolyEntities)
                                    {
                                        var shape = item as IViewMember;
                                        if (shape != null)
                                        {
                                            // The layer name passed here is the literal string
                                            // shown, not a value looked up from it.
                                            AssignLayer(shape, "IMOX_BreaklineLayer.LayerName");
                                        }
                                    }
                                }
                            }
                        }
                    }
                } else {
                    // Any geometry other than an IndexedMesh is rejected without creating project
                    // objects.
                    importInformation.AddMessage(LogReportMessageType.Error,
                        string.Format(AssemblyContext.GetResourceString("ID_IIMODELIMPORTER_INVALID_DATA_TYPE", true),
                        mesh.instance["Category"].StringValue), 0);
                    return false;
                }
                return true;
            } catch {
                importInformation.AddMessage(LogReportMessageType.Error,
                    string.Format(AssemblyContext.GetResourceString("ID_IIMODELIMPORTER_IMPORT_FAILURE", true),
                    mesh.instance["Category"].StringValue), 0);
                if (gem_model != null) {
                    project.GetMemberContainer(default(MandatoryContainers)).Remove(gem_model.SerialNumber);
                }
                return false;
            }
        }
    }
}
