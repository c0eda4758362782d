// Members of IModelImporter that its partial files call.
using System;
using System.Collections.Generic;
using System.Linq;
using Bentley.Geometry;
using Bentley.Geometry.Common;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel
{
    public partial class IModelImporter
    {
        /// <summary>The imported file's raw data block, added to the project the first time it is asked for; the
        /// partial files name it importedFile, importResult, parentObject, m_componentSerialNumbers and Alignment.</summary>
        private RawDataBlock importedFile
        {
            get
            {
                if (RawDataBlock == null)
                    RawDataBlock = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
                return RawDataBlock;
            }
        }

        private RawDataBlock importResult => importedFile;
        private RawDataBlock parentObject => importedFile;
        private RawDataBlock m_componentSerialNumbers => importedFile;
        private RawDataBlock Alignment => importedFile;

        /// <summary>The points of a curve (arcs in steps of at most a degree), in order.</summary>
        private static IEnumerable<DPoint3d> CurvePoints(IGeometry geometry)
        {
            switch (geometry)
            {
                case CurveChain chain:
                    return chain.Curves().SelectMany(CurvePoints);
                case LineString lineString:
                    return lineString.Points();
                case LineSegment segment:
                    segment.GetLineSegment(out DPoint3d start, out DPoint3d end);
                    return new[] { start, end };
                case CircularArc arc:
                    arc.GetCircularArc(out IPlacement placement, out double radius, out Bentley.Geometry.Common.Angle startAngle, out Bentley.Geometry.Common.Angle sweep);
                    placement.IsXYRotation(out DPoint3d origin, out Bentley.Geometry.Common.Angle rotation);
                    int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep.Radians) / (Math.PI / 180)));
                    return Enumerable.Range(0, steps + 1).Select(i =>
                    {
                        double a = rotation.Radians + startAngle.Radians + sweep.Radians * i / steps;
                        return new DPoint3d(origin.x + radius * Math.Cos(a), origin.y + radius * Math.Sin(a), origin.z);
                    });
                case BsplineCurve bspline:
                    return bspline.ControlPoints();
                default:
                    return Enumerable.Empty<DPoint3d>();
            }
        }

        /// <summary>Whether the geometry is a curve the importer reads (a line string, segment, arc, B-spline or a chain of them).</summary>
        private bool SetGeometry(AlignmentBase alignment, IGeometry geometry) => alignment != null && CurvePoints(geometry).Any();

        /// <summary>Gives the horizontal alignment the plan line of the geometry; false where the geometry has fewer than two points.</summary>
        private bool BuildAlignmentGeometry(HorizontalAlignment alignment, IGeometry geometry)
        {
            var points = CurvePoints(geometry).Select(p => new Point3D(p.x, p.y, p.z)).ToArray();
            if (points.Length < 2)
                return false;
            var polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            polySeg.Add(points);
            alignment.PolySeg = polySeg;
            return true;
        }

        /// <summary>Builds the horizontal alignment of the element's first profile view from the geometry; gives its
        /// start location and whether the geometry was read.</summary>
        private bool ImportHorizontalAlignment(IModelAlignment inAlignment, IGeometry primaryGeometry, ref Point3D startLocation, ref bool imported)
        {
            var view = inAlignment.SnapIns.OfType<ProfileView>().FirstOrDefault();
            if (view == null || !BuildAlignmentGeometry(view.HorizontalAlignment, primaryGeometry))
                return imported = false;
            startLocation = view.HorizontalAlignment.PolySeg.FirstNode.Point;
            view.HorizontalAlignment.ReferenceLocation = startLocation;
            return imported = true;
        }

        /// <summary>Adds to the element a line entity of the kind (a 3D polyline or a breakline) for each curve of the
        /// geometry, named after the element; false where none is made.</summary>
        private bool TryCreateAndMapAlignment<TLine>(IModelAlignment iModelAlignment, IGeometry geometry) where TLine : ISnapIn
        {
            var curves = geometry is CurveChain chain ? chain.Curves().Cast<IGeometry>().ToList() : new List<IGeometry> { geometry };
            string name = iModelAlignment.instance[ImportConstants.IModelAlignment_Name].StringValue;
            bool made = false;
            foreach (var curve in curves)
            {
                var points = CurvePoints(curve).Select(p => new Point3D(p.x, p.y, p.z)).ToList();
                if (points.Count < 2)
                    continue;
                ISnapIn line = project.GetMemberContainer(MandatoryContainers.Alignments).Add(typeof(TLine));
                if (!importedFile.RelatedObjects.Contains(line.SerialNumber))
                    importedFile.RelatedObjects.Add(line.SerialNumber);
                foreach (var point in points)
                {
                    if (line is ForeignCad.Poly3D poly)
                        poly.Append(point);
                    else if (line is Breakline breakline)
                        breakline.Append(point);
                }
                if (name != null && line is ISettableName named)
                    named.SetName = name;
                MapAdditionalAttributes(line as IViewMember, curve);
                iModelAlignment.SnapIns.Add(line);
                made = true;
            }
            return made;
        }

        /// <summary>Breaklines of the kind along the line string, added to the element.</summary>
        private bool CreateBreaklines<TLine>(IModelAlignment centerLine, LineString lineString) where TLine : ISnapIn
            => TryCreateAndMapAlignment<TLine>(centerLine, lineString);

        /// <summary>Puts the member on the layer the geometry's extended data names ("Layer"), if any.</summary>
        private void MapAdditionalAttributes(IViewMember member, IGeometry geometry)
        {
            if (member != null && geometry != null && geometry.ExtendedData.TryGetValue("Layer", out object layer) && layer != null)
                AssignLayer(member, layer.ToString());
        }

        /// <summary>A shape made from a mesh takes the mesh's extended data.</summary>
        private void SnapperShapeConversion(object shape, IGeometry geometry) => MapAdditionalAttributes(shape as IViewMember, geometry);
    }
}
