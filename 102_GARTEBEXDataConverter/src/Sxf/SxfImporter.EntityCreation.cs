/*
 * Turns parsed SXF drawing data into entities in a member container and adjusts them afterwards.
 * CreateEntity and CreateBlockEntity add new members; group code 1 applies the shared
 * pcaTransformMatrix through TransMatrix. CreateBlockEntity copies a stored block's members and
 * styles each copy with SetObjProperty. CreateLine and AddLine share the lineStart, lineEnd and
 * line fields, so CreateLine must reset them before the endpoints are filled. transElevation and
 * TransPatternScale fix up the Z coordinates and hatch dash lengths of entities that already
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Core;
using BlockSrc = GARTEBEX.Data.Converter.Sxf.SxfImporter.LineColorTable;

namespace GARTEBEX.Data.Converter.Sxf
{
    /// <summary>
    /// SXFファイルのインポート
    /// </summary>
    public partial class SxfImporter : IImporter
    {
        #region プライベートメソッド

        /// <summary>
        /// Returns the serial number of the new entity, or 0 when the data is not fully defined or
        /// no entity was created. Only group code 1 gets the shared transform, and it is applied
        /// right after creation.
        /// </summary>
        private UInt32 CreateEntity(ImportTransactionData _importTransactionData, int _grpCode, IMemberManagement _memberManagement)
        {

            if (_importTransactionData.IsDefined())
            {
                ISnapIn snapin = _importTransactionData.CreateEntity(_memberManagement);
                if (snapin != null && _grpCode == 1)
                {
                    TransMatrix(_memberManagement, pcaTransformMatrix, new[] { ((IUnique)snapin).SerialNumber });
                }
                if (snapin != null) return ((IUnique)snapin).SerialNumber;
            }
            return default(UInt32);
        }

        /// <summary>
        /// Sets color, layer, line style, weight and visibility on an entity, but only when it is a
        /// LinearEntity2; any other type, or a serial that is not found, is left alone.
        /// </summary>
        private void SetObjProperty(IMemberManagement mm, UInt32 ObjId, bool IsAnnotation, UInt32 LayerId, System.Drawing.Color Col, UInt32 LineTypeId, int Weight)
        {
            ISnapIn _is = mm.Lookup(ObjId);
            if (_is != null)
            {
                if (_is is LinearEntity2 _le)
                {
                    ((ViewableEntity)_le).Color = Col;
                    ((ViewableEntity)_le).Layer = LayerId;
                    // A line type id outside 1 to 95 is replaced by style 72, so both 0 and 96 end
                    // up as 72.
                    if ((LineTypeId < 1) || (LineTypeId > 95))
                        ((ViewableEntity)_le).LineStyle = 72;
                    else
                        _le.LineStyle = LineTypeId;
                    _le.Weight = Weight;
                    // An annotation gets only the Annotation flag; Visible is set to true only for
                    // entities that are not annotations.
                    if (IsAnnotation)
                        _le.Annotation = true;
                    else
                        ((ViewableEntity)_le).Visible = true;
                }
            }
        }

        /// <summary>
        /// Copies every duplicatable member of the block recorded for _id into mm and returns the
        /// serials of the copies that were styled. If mm is not an IContainerInternals or the block
        /// is not found, the result is empty.
        /// </summary>
        private UInt32[] CreateBlockEntity(Int32 _grp_code, Int32 _id, IMemberManagement mm, UInt32 LayerId)
        {
            List<UInt32> src = new List<UInt32>();
            IContainerInternals icin = mm as IContainerInternals;
            BlockSrc rsrc = sheetDicTableForRead[_id];

            if (icin != null)
            {
                BlockView tempBlockView = (BlockView)((EntityContainerBase)(BlockCollection)project.GetMemberContainer(MandatoryContainers.BlocksContainer)).Lookup(rsrc.blockSerial);
                if (tempBlockView != null)
                {
                    IDuplicator dupr = project.CreateDuplicator();
                    foreach (ISnapIn _is in tempBlockView)
                    {
                        if (_is is IDuplicatable)
                            dupr.Duplicate(icin, (IDuplicatable)_is);
                    }
                    dupr.Execute();
                    // The counter grows by the number of duplicates, including any that are
                    // skipped further down because mm does not contain them.
                    importedSfcLayerGroupId += dupr.DuplicateSerials.Count();
                    // The transform runs before the styling loop, so the copies are placed before
                    // their properties are set.
                    if (_grp_code == 1)
                        TransMatrix(mm, pcaTransformMatrix, dupr.DuplicateSerials.ToArray());
                    foreach (UInt32 _serial in dupr.DuplicateSerials)
                    {
                        if (!mm.Contains(_serial)) continue;
                        SetObjProperty(mm, _serial, rsrc.lineFlag != 0, LayerId, GetColor0(rsrc.lineColor), GetLineType(rsrc.lineType), GetLineWeight(rsrc.lineWidth));
                        src.Add(_serial);
                    }
                }
            }
            return src.ToArray();
        }

        /// <summary>
        /// Sets both endpoints to Undefined so that AddLine can tell which endpoints have been read
        /// since the last reset.
        /// </summary>
        private void CreateLine()
        {
            lineStart = Point3D.Undefined;
            lineEnd = Point3D.Undefined;
            line = new Line.LineData();
        }

        private void AddLine(IMemberManagement mm)
        {
            // Skips the line when either endpoint is missing or both endpoints share the same X
            // and Y, since such a line would have zero length in plan.
            if (!lineStart.IsUndefined && !lineEnd.IsUndefined && !Point3D.IsDuplicate2D(ref lineStart, ref lineEnd))
            {
                // The end point becomes V1 and the start point becomes V2, so the stored line runs
                // opposite to the order in which it was read.
                line.m_V1 = lineEnd;
                line.m_V2 = lineStart;
                CreateEntity(line, 1, mm);
            }
        }

        /// <summary>
        /// Moves an entity to height sea by setting the Z of its defining points. Each point is
        /// read, changed and written back through its property. Types not listed here stay
        /// unchanged.
        /// </summary>
        private void transElevation(IMemberManagement _mm, UInt32 id, double sea)
        {
            ISnapIn ent = _mm.Lookup(id);
            if (ent != null)
            {
                if (ent is Point)
                {
                    Point point = ent as Point;
                    Point3D pts = point.Point0;
                    pts.Z = sea;
                    point.Point0 = pts;
                }
                else if (ent is Line)
                {
                    Line line = ent as Line;
                    Point3D pt1 = line.V1;
                    Point3D pt2 = line.V2;
                    pt1.Z = sea;
                    pt2.Z = sea;
                    line.V1 = pt1;
                    line.V2 = pt2;
                }
                else if (ent is PolyLine)
                {
                    (ent as PolyLine).Elevation = sea;
                }
                else if (ent is Circle)
                {
                    Circle circle = ent as Circle;
                    Point3D pts = circle.CenterPoint;
                    pts.Z = sea;
                    circle.CenterPoint = pts;
                }
                else if (ent is Arc)
                {
                    Arc arc = ent as Arc;
                    Point3D pts = arc.CenterPoint;
                    pts.Z = sea;
                    arc.CenterPoint = pts;
                }
                else if (ent is Ellipse)
                {
                    Ellipse ellipse = ent as Ellipse;
                    Point3D pts = ellipse.CenterPoint;
                    pts.Z = sea;
                    ellipse.CenterPoint = pts;
                }
                else if (ent is MText)
                {
                    MText text = ent as MText;
                    Point3D pts = text.Point0;
                    pts.Z = sea;
                    text.Point0 = pts;
                }
                else if (ent is Spline)
                {
                    // Only the control points get the new Z. The spline is rebuilt from them
                    // together with the original degree, flags, knots, weights and tolerances.
                    Spline spline = ent as Spline;
                    NurbsData nds = spline.NurbsData;
                    Point3D[] pts = nds.ControlPoints;
                    for (int i = 0; i < pts.Length; i++)
                    {
                        pts[i].Z = sea;
                    }
                    spline.NurbsData = new NurbsData(nds.Degree, nds.Rational, nds.Closed, nds.Periodic, pts, nds.Knots, nds.Weights, nds.ControlPointTolerance, nds.KnotTolerance);
                }
                else if (ent is BlockReference)
                {
                    BlockReference blkRef = (ent as BlockReference);
                    Point3D ppp = blkRef.InsertionPoint;
                    ppp.Z = sea;
                    blkRef.InsertionPoint = ppp;
                }
            }
        }

        /// <summary>
        /// Applies mat to each graphical entity. Scale is the 2D length of the matrix's first row;
        /// for example, a row of (0, 3, 0) gives 3. Rotation is the matrix's angle about Z.
        /// </summary>
        private void TransMatrix(IMemberManagement _mm, Matrix4D mat, UInt32[] ids)
        {
            Vector3D vx = mat.Row(0);
            double scale = vx.Length2D;
            double rotate = mat.RotationAboutZ;
            TransformData transformData = new TransformData(mat);
            foreach (UInt32 _id in ids)
            {
                if (_mm.Lookup(_id) is IRepresentGraphically _rep)
                {
                    // A plain transform does not change a hatch's pattern scale or angle, so both
                    // are adjusted here to follow the geometry.
                    if (_rep is Hatch _hatch)
                    {
                        _rep.Transform(transformData);
                        _hatch.PatternScale *= scale;
                        _hatch.PatternAngle += rotate;
                    }
                    else if (_rep is DimensionEntity _dim)
                    {
                        _rep.Transform(transformData);
                        _dim.DimensionLineLength *= scale;
                        _dim.DimensionLineStretch *= scale;
                        _dim.DimensionTextLength *= scale;
                        _dim.ExtensionLineOffset *= scale;
                        _dim.ExtensionLineStretch *= scale;
                    }
                    else
                    {
                        _rep.Transform(transformData);
                    }
                }
            }
        }

        /// <summary>
        /// Multiplies the dash lengths of hatch pattern lines by fileUnit; for example, a dash of
        /// 2.5 with fileUnit 10 becomes 25.
        /// </summary>
        private void TransPatternScale(IMemberManagement mm, double fileUnit, UInt32[] ids)
        {
            foreach (UInt32 _id in ids)
            {
                ISnapIn _is = mm.Lookup(_id);
                if (_is != null)
                {
                    if (_is is Hatch)
                    {
                        Hatch _h = _is as Hatch;
                        // Only predefined hatches whose PatternName equals "" are scaled; all
                        // other hatches are skipped.
                        if (_h.PatternType != HatchPatternType.Predefined) continue;
                        if (_h.PatternName != "") continue;
                        for (Int32 i = 0; i < _h.Pattern.Lines.Length; i++)
                        {
                            HatchEntity.PatternDefinition.PatternLine _lp = _h.Pattern.Lines[i];
                            for (Int32 j = 0; j < _lp.dashes.Length; j++)
                            {
                                _lp.dashes[j] = _lp.dashes[j] * fileUnit;
                            }
                        }
                    }
                }
            }
        }
        #endregion


    }
}
