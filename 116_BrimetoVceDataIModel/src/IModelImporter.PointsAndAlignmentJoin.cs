/*
 * Converts iModel point, alignment and mesh records into project entities. A point becomes a
 * coordinate point carrying its name and raw description. An alignment becomes a polyline or
 * breakline, and when one record yields several entities they are joined into linestrings. Points,
 * alignment entities and joined linestrings each add their serial number once to the related
 * objects of Alignment when that property is set. Mesh import picks a solid or line mode from the
 * mesh's closed state and the shell setting, and two helpers test point sides with cross products.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Util.DataSources;
using Brimeto.Vce.Data.Visualization;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using ForeignCad = Brimeto.Vce.ForeignCad;
using Brimeto.Vce.ForeignCad.EntityBase;
using Brimeto.Vce.ForeignCad.Point;
using GeomCommon = Bentley.Geometry.Common;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Data.Terrain;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.IModel
{
    public partial class IModelImporter : IImporter
    {
        bool ImportPoint(IModelPoint iModelPoint)
        {
            Bentley.Geometry.Common.IGeometry geom = iModelPoint.instance[ImportConstants.IModelPoint_Geometry].NativeValue as Bentley.Geometry.Common.IGeometry;
            // Only coordinate geometry is imported; any other geometry, or a missing one, returns
            // false before any entity is created.
            Bentley.Geometry.Common.Coordinate coord = geom as Bentley.Geometry.Common.Coordinate;
            if (coord == null)
                return false;

            string pointName = iModelPoint.instance[ImportConstants.IModelPoint_PointName].StringValue;
            string rawdescr = iModelPoint.instance[ImportConstants.IModelPoint_RawDescription].StringValue;

            CoordinatePointData pt = new CoordinatePointData();
            pt.SetNameAndDescription(pointName, rawdescr);

            coord.GetCoordinate(out Bentley.Geometry.DPoint3d dpt);
            // For 2D records z is dropped by using the two-argument Point3D constructor.
            if (iModelPoint.Is2D)
                pt.m_Point0 = new Point3D(dpt.x, dpt.y);
            else
                pt.m_Point0 = new Point3D(dpt.x, dpt.y, dpt.z);

            ISnapIn point = pt.CreateEntity(project.GetMemberContainer(MandatoryContainers.Points));

            // Attributes are mapped after the entity exists in the Points container, since mapping
            // needs the created view member.
            MapAdditionalAttributes((IViewMember)point, geom);

            // The Contains check keeps each serial number in the related objects at most once.
            if (Alignment != null && !Alignment.RelatedObjects.Contains(point.SerialNumber))
                Alignment.RelatedObjects.Add(point.SerialNumber);

            return true;
        }

        private void JoinAlignmentSnapIns(IModelAlignment target_alignment)
        {
            // Serial numbers are collected in a transient selection that is disposed when the
            // block ends, and it is the input to Linestring.Join with a 0.0 value and a null
            // argument.
            using (TransientSelection source_sel = TransientSelection.NewSelection(project))
            {
                foreach (ISnapIn si in target_alignment.SnapIns)
                    source_sel.Add(si.SerialNumber);

                int open_count, closed_count;
                List<uint> newpolys = Brimeto.Vce.Alignment.Linestring.Linestring.Join(source_sel, out open_count, out closed_count, 0.0, null);

                // The snap-in list is rebuilt from the selection after the join, so it holds what
                // the join left there plus every polyline it created.
                target_alignment.SnapIns.Clear();

                foreach (ISnapIn si in source_sel)
                {
                    target_alignment.SnapIns.Add(si);
                    if (Alignment != null && !Alignment.RelatedObjects.Contains(si.SerialNumber))
                        Alignment.RelatedObjects.Add(si.SerialNumber);
                }

                foreach (uint newpoly in newpolys)
                {
                    // Join returns serial numbers, which are resolved to entities through the
                    // project concordance.
                    target_alignment.SnapIns.Add(project.Concordance[newpoly]);
                    if (Alignment != null && !Alignment.RelatedObjects.Contains(newpoly))
                        Alignment.RelatedObjects.Add(newpoly);
                }
            }
        }

        bool ImportAlignment(IModelAlignment iModelAlignment)
        {
            Bentley.Geometry.Common.IGeometry geom = iModelAlignment.instance[ImportConstants.IModelAlignment_Geometry].NativeValue as Bentley.Geometry.Common.IGeometry;

            if (!TryCreateAndMapAlignment<ForeignCad.Poly3D>(iModelAlignment, geom))
                return false;

            // Joining runs only for two or more entities, since a single entity has nothing to
            // join with.
            if (iModelAlignment.SnapIns.Count > 1)
                JoinAlignmentSnapIns(iModelAlignment);
            return true;
        }

        TPolyD CreateEntity2<TPolyD>(IModelAlignment iModelAlignment, Bentley.Geometry.Common.IGeometry geom) where TPolyD : ForeignCad.Poly3D
        {
            // create the polyline entity
            ISnapIn ret = project.GetMemberContainer(MandatoryContainers.Alignments).Add(typeof(TPolyD)); 
            
            if (Alignment != null && !Alignment.RelatedObjects.Contains(ret.SerialNumber))
                Alignment.RelatedObjects.Add(ret.SerialNumber);

            TPolyD line = (TPolyD)ret;

            string name = iModelAlignment.instance[ImportConstants.IModelAlignment_Name].StringValue;
            // A null name leaves the entity's default name unchanged.
            if (name != null)
                line.Name = name;

            // geom must not be null, because its extended data is read here, and attributes are
            // mapped only when that data has entries.
            if (geom.ExtendedData.Count > 0)
                MapAdditionalAttributes(line, geom);


            return line;
        }

        bool ApplyBreaklineSharpness(IModelAlignment iModelAlignment, Bentley.Geometry.Common.IGeometry geom, DTMSharpness sharpness)
        {
            if (TryCreateAndMapAlignment<Breakline>(iModelAlignment, geom))
            {
                // Each snap-in of the record is cast to Breakline, so they must all be breaklines
                // to receive the sharpness.
                foreach (Breakline bl in iModelAlignment.SnapIns)
                    bl.Sharpness = sharpness;
            }

            return false;
        }

        bool ImportMesh(IModelMesh iModelMesh)
        {
            // create brimeto object
            bool isclosed = false;
            ImportMode solidflags = importSettings.SolidMeshesAsShellFlag() ? ImportMode.AlwaysSolidAsShell : ImportMode.AlwaysSolid;
            // Closed meshes use the solid mode (solid as shell when that setting is on) and open
            // ones use NoSolidAlwaysLine. If the closed state cannot be queried, the solid mode is
            // used.
            if (iModelMesh.QueryIsClosed(out isclosed))
                return ImportMesh(iModelMesh, isclosed ? solidflags : ImportMode.NoSolidAlwaysLine);
            else
                return ImportMesh(iModelMesh, solidflags);
        }

        /// <summary>
        /// Tests whether quad0 and quad1 lie on the same side of the line through quad2 and quad3
        /// by comparing their cross products with that edge. For example, edge (0,0,0)-(1,0,0) with
        /// points (0,1,0) and (1,1,0) gives crosses (0,0,1) and (0,0,1) and a dot of 1, so true. A
        /// point on the line gives a zero cross and also passes.
        /// </summary>
        bool IsCoplanarSameSide(Bentley.Geometry.DPoint3d quad0, Bentley.Geometry.DPoint3d quad1, Bentley.Geometry.DPoint3d quad2, Bentley.Geometry.DPoint3d quad3)
        {
            Brimeto.Vce.Geometry.Vector3D edge = new Brimeto.Vce.Geometry.Vector3D(quad3.x - quad2.x, quad3.y - quad2.y, quad3.z - quad2.z);
            Brimeto.Vce.Geometry.Vector3D toFirst = new Brimeto.Vce.Geometry.Vector3D(quad0.x - quad2.x, quad0.y - quad2.y, quad0.z - quad2.z);
            Brimeto.Vce.Geometry.Vector3D toSecond = new Brimeto.Vce.Geometry.Vector3D(quad1.x - quad2.x, quad1.y - quad2.y, quad1.z - quad2.z);
            Brimeto.Vce.Geometry.Vector3D cross0 = Brimeto.Vce.Geometry.Vector3D.CrossProduct(ref edge, ref toFirst);
            Brimeto.Vce.Geometry.Vector3D cross1 = Brimeto.Vce.Geometry.Vector3D.CrossProduct(ref edge, ref toSecond);
            return Brimeto.Vce.Geometry.Vector3D.DotProduct(ref cross0, ref cross1) >= 0.0;
        }

        bool IsConvexQuad(Bentley.Geometry.DPoint3d quad0, Bentley.Geometry.DPoint3d quad1, Bentley.Geometry.DPoint3d quad2, Bentley.Geometry.DPoint3d quad3)
        {
            
            if (!IsCoplanarSameSide(quad0, quad1, quad2, quad3))
                return false;

            if (!IsCoplanarSameSide(quad0, quad2, quad1, quad3))
                return false;

            if (!IsCoplanarSameSide(quad0, quad3, quad1, quad2))
                return false;

            return true;
        }
    }
}
