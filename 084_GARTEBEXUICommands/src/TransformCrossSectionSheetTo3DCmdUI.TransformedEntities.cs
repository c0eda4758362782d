/*
 * Builds 3D copies of entities taken from a flat cross-section sheet and stands them upright at a
 * point along an alignment. CreateTransformedSheetAutoDetectionObjects takes the point where the
 * CL and DL reference lines cross as the sheet origin, finds the plan point and direction at the
 * station distance, and builds one matrix that maps sheet coordinates there using the horizontal
 * and vertical scales. It then walks the target ids, writes a new entity into the given
 * transaction for each supported type, and counts them. Lines, polylines and leaders become
 * polylines, arcs pass through CreateTransformedArc, and dimensions are duplicated, exploded,
 * transformed piece by piece and then removed. Layer and color come either from the layer control
 * or from the source entity, depending on transformModeRadioButton1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using Brimeto.Vce.Interfaces.Configuration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.LibraryInfo;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Units;
using Brimeto.Vce.Utilities;

using Brimeto.Il.LandXml;

using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Surface;

using Brimeto.Vce.Surface.IO.LandXml.Data;
using Brimeto.Vce.Root;
using Brimeto.Vce.UI.Configuration;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Core.Context;

using Brimeto.Vce.Data.DWG;

using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Transport.FeatureExtraction;
using Brimeto.Vce.ForeignCad;
using System.Xml.Linq;
using GARTEBEX.UI.Commands.TargetExtraction;



namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Source entities are only read; every new entity goes into _transaction. The count rises
        /// by one per source entity handled, so a dimension that explodes into many pieces still
        /// adds one. Ids that look up to null or to an unsupported type add nothing, and neither
        /// does a dimension whose explosion fails.
        /// </summary>
        private void CreateTransformedSheetAutoDetectionObjects(IMemberManagement _transaction, AutoDetectionResultData _result_data, out int _line_count) {

            // The out value is set first so that each early return below reports zero created
            // entities.
            _line_count = 0;
            Project Prj = GetCurrentProject();
            if (Prj == null) { return; }
            if ((_transaction == null) || (_result_data == null)) {
                return;
            }
            IMemberManagement basic_sheet = _result_data.BasicSheet;
            if (basic_sheet == null) {
                return;
            }

            Point3D CL_point0;
            // Each reference object is reduced to a point and a direction so the two can be
            // intersected as infinite lines.
            Vector3D CL_vector = GetPlanVector(_result_data.CLObject, out CL_point0);

            Point3D DL_point0;
            Vector3D DL_vector = GetPlanVector(_result_data.DLObject, out DL_point0);

            double alpha, beta;
            Point3D intersection_pt;
            // When no intersection is returned, there is no origin to map from, so nothing is
            // created.
            if (!Line2D.IntersectInfiniteLine(ref CL_point0, ref CL_vector, ref DL_point0, ref DL_vector,
                                                           out alpha, out beta, out intersection_pt)) {
                return;
            }
            // Z is forced to 0 so the origin lies in the sheet plane, whatever Z the intersection
            // produced.
            intersection_pt.Z = 0.0;

            Point3D station_distance_pt;
            Vector3D direction;
            if (!TryGetPointAtStation(_result_data.StationDistance, out station_distance_pt, out direction)) {
                return;
            }
            // The station point is lifted to the DL elevation; the CL/DL crossing is paired with
            // this point when the matrix is built.
            station_distance_pt.Z = _result_data.DLElevation;
            Matrix4D matrix = ComputeTransformationMatrix(intersection_pt, station_distance_pt, direction.Angle,
                                                            AutoDetectionSettings.HorizontalScale, AutoDetectionSettings.VerticalScale);
            // The copy is turned 90° to the right and its Z dropped, giving a horizontal vector at
            // right angles to direction in plan. Used as a normal, it defines a vertical plane
            // that contains direction, and text, arcs and circles are laid in that plane.
            Vector3D normal_direction = direction;
            normal_direction.Rotate90(Brimeto.Vce.Geometry.Side.Right);
            Vector3D PlaneNormal = new Vector3D(normal_direction.X, normal_direction.Y, 0.0);

            // The branches below are tested in order, and only the first matching type is handled
            // for each id.
            foreach (uint id in _result_data.TargetObjList) {
                ISnapIn entity = basic_sheet.Lookup(id);
                
                if (entity is Brimeto.Vce.ForeignCad.Line) {
                    CreateTransformedLine(entity as Brimeto.Vce.ForeignCad.Line, matrix, _transaction);
                    _line_count++;
                }
                else if (entity is Brimeto.Vce.ForeignCad.PolyLine) {
                    Brimeto.Vce.ForeignCad.PolyLine polyLine = entity as Brimeto.Vce.ForeignCad.PolyLine;
                    // The polyline is expanded into a list of 3D points, and each point is
                    // transformed when the new entity is built.
                    var pts = polyLine.ComputePolySeg().Point3Ds().ToList<Point3D>();
                    CreatePolylineEntity(polyLine, pts, matrix, _transaction);
                    _line_count++;
                }
                else if (entity is Brimeto.Vce.ForeignCad.Text) {
                    Brimeto.Vce.ForeignCad.Text OrigText = entity as Brimeto.Vce.ForeignCad.Text;
                    Brimeto.Vce.ForeignCad.Text.TextData ndata = new Brimeto.Vce.ForeignCad.Text.TextData();
                    ndata.m_Normal = PlaneNormal;
                    ndata.m_EntityThickness = 0.0;
                    // In the first transform mode every new entity goes on the layer chosen in
                    // layerControl with color ByLayer. Otherwise it keeps the source layer and
                    // color.
                    if (transformModeRadioButton1.Checked) {
                        ndata.m_Layer = layerControl.SelectedSerialNumber();
                        ndata.m_Color = ByLayer.Color;
                    }
                    else {
                        ndata.m_Layer = OrigText.Layer;
                        ndata.m_Color = OrigText.Color;
                    }
                    ndata.m_Visible = true;
                    ndata.m_TextStyleSerial = OrigText.TextStyleSerial;
                    ndata.m_WhiteOut = false;
                    ndata.m_ObliqueAngle = OrigText.ObliqueAngle;
                    ndata.m_TextString = OrigText.TextString;
                    // A NaN Z is replaced by 0 before transforming, because NaN would carry
                    // through the matrix arithmetic into every coordinate of the new position.
                    ndata.m_AlignmentPoint = TransformPoint(matrix,
                            new Point3D(OrigText.AlignmentPoint.X, OrigText.AlignmentPoint.Y,
                                        double.IsNaN(OrigText.AlignmentPoint.Z) ? 0.0 : OrigText.AlignmentPoint.Z));
                    ndata.m_Alignment = OrigText.Alignment;
                    // Text height is scaled only by the vertical scale; for example, a height of
                    // 2.5 with a vertical scale of 10 becomes 25.
                    ndata.m_Height = OrigText.Height * AutoDetectionSettings.VerticalScale;
                    // Rotation is copied unchanged because the upright orientation comes from
                    // m_Normal, not from the angle.
                    ndata.m_RotateAngle = OrigText.RotateAngle;
                    ndata.m_WidthFactor = OrigText.WidthFactor;
                    ndata.CreateEntity(_transaction);
                    _line_count++;
                }
                else if (entity is Brimeto.Vce.ForeignCad.MText) {
                    // Built the same way as single-line text, except that Point0 is the
                    // transformed position and the attach point, line spacing and draw direction
                    // are copied.
                    Brimeto.Vce.ForeignCad.MText OrigText = entity as Brimeto.Vce.ForeignCad.MText;
                    Brimeto.Vce.ForeignCad.MText.MTextData ndata = new Brimeto.Vce.ForeignCad.MText.MTextData();
                    ndata.m_Normal = PlaneNormal;
                    ndata.m_EntityThickness = 0.0;
                    if (transformModeRadioButton1.Checked) {
                        ndata.m_Layer = layerControl.SelectedSerialNumber();
                        ndata.m_Color = ByLayer.Color;
                    }
                    else {
                        ndata.m_Layer = OrigText.Layer;
                        ndata.m_Color = OrigText.Color;
                    }
                    ndata.m_Visible = true;
                    ndata.m_TextStyleSerial = OrigText.TextStyleSerial;
                    ndata.m_ObliqueAngle = OrigText.ObliqueAngle;
                    ndata.m_LineSpacingStyle = OrigText.LineSpacingStyle;
                    ndata.m_AddWhiteOut = false;
                    ndata.m_LineSpacingFactor = OrigText.LineSpacingFactor;
                    ndata.m_DrawDirection = OrigText.DrawDirection;
                    ndata.m_TextString = OrigText.TextString;
                    ndata.m_Point0 = TransformPoint(matrix,
                            new Point3D(OrigText.Point0.X, OrigText.Point0.Y,
                                        double.IsNaN(OrigText.Point0.Z) ? 0.0 : OrigText.Point0.Z));
                    ndata.m_AttachPoint = OrigText.AttachPoint;
                    ndata.m_Height = OrigText.Height * AutoDetectionSettings.VerticalScale;
                    ndata.m_Rotation = OrigText.RotateAngle;
                    ndata.m_WidthFactor = OrigText.WidthFactor;
                    ndata.CreateEntity(_transaction);
                    _line_count++;

                }
                else if (entity is Brimeto.Vce.ForeignCad.Arc) {
                    // direction.Angle is passed so the arc radius can be scaled by how the
                    // horizontal and vertical scales combine at that angle.
                    CreateTransformedArc(entity as Brimeto.Vce.ForeignCad.Arc, matrix, PlaneNormal,
                                            _transaction, direction.Angle);
                    _line_count++;
                }
                else if (entity is Brimeto.Vce.ForeignCad.Circle) {
                    CreateCircleEntity(entity as Brimeto.Vce.ForeignCad.Circle, matrix, PlaneNormal,
                                            _transaction, direction.Angle);
                    _line_count++;
                }
                else if (entity is Brimeto.Vce.ForeignCad.LinearDimension) {
                    //Approach here is to replace dimension with block
                    //That way block explodes into line, arc, etc but
                    //with layer information of dimension. After exploding,
                    //apply transforms as needed, then delete the block
                    Brimeto.Vce.ForeignCad.LinearDimension origDimension = entity as Brimeto.Vce.ForeignCad.LinearDimension;

                    // The dimension is duplicated into _transaction, so the dimension on the
                    // source sheet is never changed or exploded.
                    IDuplicator theDuplicator = Prj.CreateDuplicator();
                    theDuplicator.Duplicate((IContainerInternals)_transaction, origDimension);
                    theDuplicator.Execute();
                    // The duplicator maps the original serial number to the serial number of the
                    // new copy.
                    Brimeto.Vce.ForeignCad.LinearDimension ndim = (Brimeto.Vce.ForeignCad.LinearDimension)_transaction[theDuplicator[origDimension.SerialNumber]];
                    // Arrow types of None are switched to ClosedFilled on the copy before
                    // exploding, so the exploded output draws arrowheads at both ends.
                    if (ndim.Arrow1Type == Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.None)
                    {
                        ndim.Arrow1Type = Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.ClosedFilled;
                    }
                    if (ndim.Arrow2Type == Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.None)
                    {
                        ndim.Arrow2Type = Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.ClosedFilled;
                    }
                    List<uint> dimSerialNums = new List<uint>();
                    // Explode fills dimSerialNums with the serial numbers of the pieces it
                    // creates. On failure the copy is removed and the loop moves on without
                    // counting.
                    if (!ndim.Explode(_transaction, dimSerialNums)) {
                        //nothing happened. remove new dimension
                        _transaction.Remove(ndim.SerialNumber);
                        continue;
                    }
                    // The copy itself is removed once exploded; its pieces stay until the removal
                    // loop below.
                    _transaction.Remove(ndim.SerialNumber);

                    //Transform new connected inter-view lines, polylines
                    foreach (uint serno in dimSerialNums)
                    {

                        ISnapIn object1;
                        // Pieces are looked up across the whole project through Concordance rather
                        // than in _transaction.
                        object1 = Prj.Concordance.Lookup(serno);
                        if (object1 != null)
                        {
                            // Only line and polyline pieces get transformed copies. Any other
                            // piece type is dropped by the removal loop without being copied.
                            if (object1 is Brimeto.Vce.ForeignCad.Line)
                            {
                                CreateTransformedLine(object1 as Brimeto.Vce.ForeignCad.Line, matrix, _transaction);
                            }

                            if (object1 is Brimeto.Vce.ForeignCad.PolyLine)
                            {
                                Brimeto.Vce.ForeignCad.PolyLine polyLine = object1 as Brimeto.Vce.ForeignCad.PolyLine;
                                var pts = polyLine.ComputePolySeg().Point3Ds().ToList<Point3D>();
                                CreatePolylineEntity(polyLine, pts, matrix, _transaction);
                            }
                        }
                    }

                    //delete new intermediate dimension components in inter-views
                    foreach (uint serno in dimSerialNums)
                    {
                        // Every exploded piece is removed from whatever site holds it, leaving
                        // only the transformed copies made above.
                        IProjectEntity object1;
                        object1 = Prj.Concordance.Lookup(serno) as IProjectEntity;
                        if (object1 != null)
                        {
                            ((IMemberManagement)object1.GetSite()).Remove(serno);
                        }
                    }

                    // One count for the whole dimension, however many pieces it produced.
                    _line_count++;
                }
                else if (entity is Brimeto.Vce.ForeignCad.AngularDimension)
                {
                    // Follows the same duplicate, explode, transform and remove steps as the
                    // linear dimension, but arc pieces are transformed as well.
                    Brimeto.Vce.ForeignCad.AngularDimension origAngularDimension = entity as Brimeto.Vce.ForeignCad.AngularDimension;
                    IDuplicator theDuplicator = Prj.CreateDuplicator();
                    theDuplicator.Duplicate((IContainerInternals)_transaction, origAngularDimension);
                    theDuplicator.Execute();
                    Brimeto.Vce.ForeignCad.AngularDimension nadim = (Brimeto.Vce.ForeignCad.AngularDimension)_transaction[theDuplicator[origAngularDimension.SerialNumber]];
                    if (nadim.Arrow1Type == Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.None)
                    {
                        nadim.Arrow1Type = Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.ClosedFilled;
                    }
                    if (nadim.Arrow2Type == Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.None)
                    {
                        nadim.Arrow2Type = Brimeto.Vce.Core.Components.DimensionStyle.ArrowType.ClosedFilled;
                    }
                    List<uint> angDimSerialNums = new List<uint>();
                    // On failure the duplicate is removed and the dimension is not counted.
                    if (!nadim.Explode(_transaction, angDimSerialNums))
                    {
                        //nothing happened. remove new dimension
                        _transaction.Remove(nadim.SerialNumber);
                        continue;
                    }
                    _transaction.Remove(nadim.SerialNumber);

                    //Transform new connected lines, arcs, polylines
                    foreach (uint serno in angDimSerialNums)
                    {

                        ISnapIn object1;
                        object1 = Prj.Concordance.Lookup(serno);
                        if (object1 != null)
                        {
                            if (object1 is Brimeto.Vce.ForeignCad.Line)
                            {
                                CreateTransformedLine(object1 as Brimeto.Vce.ForeignCad.Line, matrix, _transaction);
                            }

                            // Arc pieces use the same plane normal and angle as top-level arcs, so
                            // their radius is scaled the same way.
                            if (object1 is Brimeto.Vce.ForeignCad.Arc)
                            {
                                CreateTransformedArc(object1 as Brimeto.Vce.ForeignCad.Arc, matrix,
                                                        PlaneNormal, _transaction, direction.Angle);
                            }

                            if (object1 is Brimeto.Vce.ForeignCad.PolyLine)
                            {
                                Brimeto.Vce.ForeignCad.PolyLine polyLine = object1 as Brimeto.Vce.ForeignCad.PolyLine;
                                var pts = polyLine.ComputePolySeg().Point3Ds().ToList<Point3D>();
                                CreatePolylineEntity(polyLine, pts, matrix, _transaction);
                            }
                        }
                    }

                    //delete new intermediate dimension components in inter-views
                    foreach (uint serno in angDimSerialNums)
                    {
                        IProjectEntity object1;
                        object1 = Prj.Concordance.Lookup(serno) as IProjectEntity;
                        if (object1 != null)
                        {
                            ((IMemberManagement)object1.GetSite()).Remove(serno);
                        }
                    }
                    _line_count++;
                } else if (entity is Brimeto.Vce.ForeignCad.Leader) {
                    // A leader is handled only as its point sequence and becomes a plain polyline
                    // on the transformed plane.
                    Brimeto.Vce.ForeignCad.Leader leader = entity as Brimeto.Vce.ForeignCad.Leader;
                    var pts = leader.ComputePolySeg().Point3Ds().ToList<Point3D>();
                    CreatePolylineEntity(leader, pts, matrix, _transaction);
                    _line_count++;
                }
            }
        }

        #region Transform entities methods

        /// <summary>
        /// A line becomes a two-point polyline from V1 to V2, so it shares the polyline path for
        /// transforming, layer and color.
        /// </summary>
        private ISnapIn CreateTransformedLine(Brimeto.Vce.ForeignCad.Line line, Matrix4D matrix, IMemberManagement _transaction) {
            List<Point3D> pts = new List<Point3D>();
            pts.Add(line.V1);
            pts.Add(line.V2);
            return (CreatePolylineEntity(line, pts, matrix, _transaction));
        }
        /// <summary>
        /// The radius is split along dAngle (in radians, since Math.Cos and Math.Sin are used),
        /// each part is scaled, and the length is recombined. With radius 2, horizontal scale 1 and
        /// vertical scale 10, an angle of 0 gives nival1 = 2, nival2 = 0 and a radius of 2, while
        /// an angle of π/2 gives about 0 and 20 and a radius of 20. Only the center goes through
        /// the matrix, and the result is the entity created in _transaction.
        /// </summary>
        private ISnapIn CreateTransformedArc(Brimeto.Vce.ForeignCad.Arc _oArc, Matrix4D _matrix, Vector3D _ExtrusionVec,
                                                    IMemberManagement _transaction,
                                                    double dAngle) {

            Point3D center = _oArc.CenterPoint;

                    double nival1 = _oArc.Radius * Math.Cos(dAngle) * AutoDetectionSettings.HorizontalScale;
                    double nival2 = _oArc.Radius * Math.Sin(dAngle) * AutoDetectionSettings.VerticalScale;
                    double nrad = Math.Sqrt(Math.Pow(nival1, 2) + Math.Pow(nival2, 2));

                    Brimeto.Vce.ForeignCad.Arc.ArcData data = new Brimeto.Vce.ForeignCad.Arc.ArcData();
                    data.m_EntityThickness = 0.0;
                    data.m_Normal = _ExtrusionVec;
                    if (transformModeRadioButton1.Checked) {
                        data.m_Layer = layerControl.SelectedSerialNumber();
                        data.m_Color = ByLayer.Color;
                    }
                    else {
                        data.m_Layer = _oArc.Layer;
                        data.m_Color = _oArc.Color;
                    }
                    data.m_Visible = true;
                    data.m_LineTypeScale = _oArc.LineTypeScale;

                    data.m_Weight = -1;
                    data.m_LineStyle = _oArc.LineStyle;

                    // A NaN Z on the center is replaced by 0 before transforming, so the
                    // transformed center stays finite.
                    Point3D t_center = new Point3D(center.X, center.Y, (double.IsNaN(center.Z)) ? 0 : center.Z);
                    data.m_CenterPoint = TransformPoint(_matrix, t_center);
                    // Start and end angles are copied unchanged and are measured in the plane set
                    // by m_Normal.
                    data.m_EndAngle = _oArc.EndAngle;
                    data.m_StartAngle = _oArc.StartAngle;
                    data.m_Radius = nrad;

                    return (data.CreateEntity(_transaction));
        }

        #endregion
    }
}
