/*
 * Static helpers that add debug points and lines to the project held in m_Project, and return null
 * when no project is set.
 */
using System;
using System.Collections.Generic;

using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.ViewModel;
using Point = Brimeto.Vce.Coordinates.Point;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
  static class DebugUtil
  {
    public static IProject m_Project;

    /// <summary>
    /// When this is set, inputs are treated as local coordinates and mapped to world through this
    /// matrix. A NaN Z is replaced by 0 first, so 2D points land at local Z 0.
    /// </summary>
    public static Matrix4D m_U2WMtrx = null;

    public static Point CreateNewPoint( Point3D pos, string name,  uint layer = 8 )
    {
      if (m_Project == null) return null;

      if (m_U2WMtrx != null)
      {
        if (double.IsNaN( pos.Z ))
        {
          pos.Z = 0.0;
        }
        pos = m_U2WMtrx.TransformPoint( pos );
      }
      Point ptRes = Point.CreatePoint( m_Project, name );
      ptRes.AddPosition( pos );
      ptRes.Layer = layer;
      return ptRes;
    }

    public static Line CreateNewLine( Point3D v1, Point3D v2, string name = "", uint layer = 8 )
    {
      if (m_Project == null) return null;

      if (m_U2WMtrx != null)
      {
        if (double.IsNaN( v1.Z ))
        {
          v1.Z = 0.0;
        }
        if (double.IsNaN( v2.Z ))
        {
          v2.Z = 0.0;
        }
        v1 = m_U2WMtrx.TransformPoint( v1 );
        v2 = m_U2WMtrx.TransformPoint( v2 );
      }

      // The line is created by adding a Line member to the project's WorldView container.
      Line ptRes = (m_Project.GetMemberContainer( MandatoryContainers.WorldView ) as WorldView).Add( typeof( Line ) as Type ) as Line;
      ptRes.V1 = v1;
      ptRes.V2 = v2;
      ptRes.Name = name;
      ptRes.Layer = layer;
      return ptRes;
    }

    public static void CreateNewPoints( IEnumerable<Point3D> points, string name )
    {
      uint count = 0;
      foreach (var point in points)
      {
        // The pre-increment numbers the points from 1, so the name "p" gives p1, p2 and so on, all
        // on layer 35.
        DebugUtil.CreateNewPoint( point, name + ( ++count ), 35 );
      }
    }
  }
}
