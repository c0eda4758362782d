/*
 * Builds fillet geometry from two snap-in entities: a data holder for the fillet radius and
 * options, helpers that cut an existing arc at a tangent point, and two builders that turn a
 * centre and points on the circle into a new drawing entity. TrimArc projects the tangent point
 * onto the arc, chooses which end to keep, and then checks the result with IsPointOnArc. It flips
 * the arc's side when the picked point would fall outside the result. CreateCircle and
 * CreateCircleAtCenter both copy layer, colour, style, weight and normal from the first snap-in
 * before the new member exists in member management.
 */
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.SnapIn;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using CadArc = Brimeto.Vce.ForeignCad.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
  public static partial class FilletCalculator
  {
    public class FilletingArcData : FilletChamferDataBase
    {
      #region fields

      /// <summary>
      /// Set only by the constructor and exposed read-only through Radius.
      /// </summary>
      private readonly double radius;
      private bool useMidPoint;
      /// <summary>
      /// Both points start Undefined and are public, so callers fill them in after construction.
      /// </summary>
      public Point3D AlternativeCrossPoint = Point3D.Undefined;
      public Point3D CenterPoint = Point3D.Undefined;
      /// <summary>
      /// The side starts as Left until a caller sets Side.
      /// </summary>
      private Side side = Side.Left;

      #endregion

      #region constructors

      public FilletingArcData(ISnapIn entity1,
                              ISnapIn entity2,
                              Point3D pickedPoint1,
                              Point3D pickedPoint2,
                              double radius,
                              bool isEntireLineMode) :
        base(entity1, entity2, pickedPoint1, pickedPoint2, isEntireLineMode)
      {
        this.radius = radius;
      }

      #endregion

      #region properties

      public double Radius { get { return radius; } }

      public Side Side
      {
        get { return side; }
        set { side = value; }
      }

      public bool UseMidPoint
      {
        get { return useMidPoint; }
        set { useMidPoint = value; }
      }

      #endregion
    }

    #region private methods

    private static Arc TrimArc(Arc arc,
                               Point3D tangentPoint,
                               Point3D pickedPoint,
                               bool useOppositePoint)
    {
      double station;
      Point3D projectedPoint;
      Side projectedSide;
      // The station is compared against 0 and 1 below, so it is a parametric position along the
      // arc rather than a distance.
      arc.ProjectPoint(tangentPoint, out station, out projectedPoint, out projectedSide);

      Point3D startPoint = Point3D.Undefined;
      Side side = Side.Left;
      Point3D radiusPoint = arc.RadiusPoint;

      // If the tangent point projects inside the arc, the kept end depends on where the picked
      // point lies relative to the line from the centre through the tangent point. A picked point
      // on the right keeps EndPoint with Left; otherwise BeginPoint is kept with Right.
      if (station > 0.0 && station < 1.0)
      {
        if (Line2D.SideOfPoint(radiusPoint, tangentPoint, pickedPoint) == Side.Right)
        {
          startPoint = arc.EndPoint;
          side = Side.Left;
        }
        else
        {
          startPoint = arc.BeginPoint;
          side = Side.Right;
        }
      }
      else if (station <= 0.0)
      {
        startPoint = arc.EndPoint;
        side = Side.Left;
      }
      else
      {
        startPoint = arc.BeginPoint;
        side = Side.Right;
      }

      Arc result = new Arc(startPoint, arc.RadiusPoint, tangentPoint, side);
      // Reflects the tangent point through the centre. For example, centre (0,0) and tangent (1,0)
      // give (-1,0).
      Point3D oppositePoint = radiusPoint + (radiusPoint - tangentPoint);

      // When the caller asks for it, or when the reflected point lies on the original arc, the
      // result starts there instead. It keeps the side chosen so far.
      if (useOppositePoint || IsPointOnArc(arc, oppositePoint))
        result = new Arc(oppositePoint, arc.RadiusPoint, tangentPoint, result.Side);

      // The final check reverses the direction, keeping both endpoints, so the returned arc always
      // covers the picked point.
      if (!IsPointOnArc(result, pickedPoint))
        result = new Arc(result.BeginPoint,
                         result.RadiusPoint,
                         result.EndPoint,
                         FilletChamferCommonCalculator.OtherSide(result.Side));

      return result;
    }

    private static bool IsPointOnArc(Arc arc, Point3D point)
    {
      // The range check is inclusive, so a point exactly at either endpoint counts as on the arc.
      double location = FilletChamferCommonCalculator.GetParametricLocationOfArc(arc, point);
      return location >= 0.0 && location <= 1.0;
    }

    private static CadArc CreateCircle(IMemberManagement memberManagement,
                                       ISnapIn snapIn1,
                                       Point3D centerPoint,
                                       Point3D pointOnArc,
                                       Point3D pointOnCircle3,
                                       Side side)
    {
      CadArc.ArcData arcData = new CadArc.ArcData();

      uint layer;
      Color color;
      uint lineStyle;
      double lineTypeScale;
      int weight;
      FilletChamferCommonCalculator.GetLineAttributes(snapIn1,
                                                      out layer,
                                                      out color,
                                                      out lineStyle,
                                                      out lineTypeScale,
                                                      out weight);

      arcData.m_Visible = true;
      arcData.m_EntityThickness = 0.0;
      arcData.m_Color = color;
      arcData.m_LineStyle = lineStyle;
      arcData.m_LineTypeScale = lineTypeScale;
      arcData.m_Normal = FilletChamferCommonCalculator.GetEntityNormal(snapIn1);
      Matrix4D ucsTransform = FilletChamferCommonCalculator.GetEntityUCSTransform(snapIn1);
      // Only the centre is mapped through the entity's UCS transform when one exists. The radius
      // and angles are measured from the untransformed points.
      arcData.m_CenterPoint = ucsTransform != null ? ucsTransform.TransformPoint(centerPoint) : centerPoint;
      arcData.m_Radius = Line2D.Length(centerPoint, pointOnArc);

      // For Right, the start and end angles are swapped, so the arc is recorded from
      // pointOnCircle3 to pointOnArc.
      if (side == Side.Left)
      {
        arcData.m_StartAngle = (pointOnArc - centerPoint).Angle;
        arcData.m_EndAngle = (pointOnCircle3 - centerPoint).Angle;
      }
      else
      {
        arcData.m_EndAngle = (pointOnArc - centerPoint).Angle;
        arcData.m_StartAngle = (pointOnCircle3 - centerPoint).Angle;
      }

      arcData.m_Weight = weight;
      arcData.m_Name = string.Empty;
      arcData.m_Layer = layer;

      // Incomplete arc data yields null, and no entity is created.
      if (!arcData.IsDefined())
        return null;

      return arcData.CreateEntity(memberManagement) as CadArc;
    }

    private static Linestring CreateCircleAtCenter(IMemberManagement memberManagement,
                                                   ISnapIn snapIn1,
                                                   Point3D centerPoint,
                                                   Point3D pointOnCircle2,
                                                   Point3D pointOnCircle3,
                                                   Side side)
    {
      // The linestring is added to member management before its attributes are set, so a null here
      // ends the method with nothing built.
      Linestring linestring = memberManagement.Add(typeof(Linestring)) as Linestring;
      if (linestring == null)
        return null;

      uint layer;
      Color color;
      uint lineStyle;
      double lineTypeScale;
      int weight;
      FilletChamferCommonCalculator.GetLineAttributes(snapIn1,
                                                      out layer,
                                                      out color,
                                                      out lineStyle,
                                                      out lineTypeScale,
                                                      out weight);

      Vector3D normal = FilletChamferCommonCalculator.GetEntityNormal(snapIn1);

      linestring.Normal = normal;
      linestring.Color = color;
      linestring.LineStyle = lineStyle;
      linestring.LineTypeScale = lineTypeScale;
      linestring.Weight = weight;
      linestring.Layer = layer;
      linestring.ExtendVertical = true;

      PolySeg polyseg = new PolySeg();
      polyseg.Normal = normal;

      // The polyseg holds exactly one arc segment, from pointOnCircle2 around centerPoint to
      // pointOnCircle3 on the given side.
      polyseg.Add(new Arc(pointOnCircle2, centerPoint, pointOnCircle3, side));

      linestring.Append(polyseg, (PolySeg)null, false, false);

      return linestring;
    }
    #endregion
  }
}
