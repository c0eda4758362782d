/*
 * Turns a tunnel station into a world-to-tunnel transformation matrix. The factory resolves the
 * tunnel, the horizontal alignment of its corridor and the optional vertical alignment. Their
 * polysegs and the perpendicular-apply flag are computed once. Each matrix is then calculated on
 * demand for a station and cached under that station value.
 */
using System.Collections.Generic;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Alignment.Tunnel.AsBuiltHelper;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Services.Tunneling.Monitoring
{
  internal class TunnelMatrixManager
  {
    private IProject m_project;
    private PolySeg m_horizontalPolySeg;
    private PolySeg m_verticalPolySeg;
    private bool m_applyProfilesPerpendicular;
    /// <summary>
    /// Keyed by the exact double, so 100.0 and 100.0000001 are separate entries. A failed
    /// calculation is cached as null.
    /// </summary>
    private Dictionary<double, Matrix4D> m_stationMatrixMap;


    private TunnelMatrixManager(IProject project)
    {
      m_project = project;
    }

    public static TunnelMatrixManager CreateNew(IProject project, uint tunnelSerial)
    {
      // Returns null when the serial is not a Tunnel or the corridor's alignment is not a
      // ProfileView. A missing vertical alignment is allowed and gives a null vertical polyseg.
      if (!(project.Concordance.Lookup(tunnelSerial) is Tunnel tunnel))
      {
        return null;
      }

      if (!(project.Concordance.Lookup(tunnel.Corridor.AlignmentSerialNumber) is ProfileView realAlign))
      {
        return null;
      }

      var vertAlign = project.Concordance.Lookup(tunnel.Corridor.VerticalAlignmentSerialNumber) as VerticalAlignment;


      return new TunnelMatrixManager(project)
      {
        m_horizontalPolySeg = realAlign.HorizontalAlignment.ComputePolySeg(),
        m_verticalPolySeg = vertAlign?.ComputePolySeg(),
        m_applyProfilesPerpendicular = tunnel.TunnelTemplateApplyMethodIsPerpendicular,
        m_stationMatrixMap = new Dictionary<double, Matrix4D>()
      };
    }

    public bool GetMatrix(double tunnelStation, out Matrix4D transformationMatrix)
    {
      if(m_stationMatrixMap.ContainsKey(tunnelStation))
      {
        transformationMatrix = m_stationMatrixMap[tunnelStation];
      }
      else
      {
        transformationMatrix = GetWorldToTunnelMatrix(tunnelStation);
        m_stationMatrixMap[tunnelStation] = transformationMatrix;
      }

      // False when the cached or newly computed matrix is null, which also covers a failure cached
      // earlier.
      return transformationMatrix != default(Matrix4D);
    }

    private Matrix4D GetWorldToTunnelMatrix(double station)
    {
      if (!TunnelAsBuiltCalculator.CreateWorldToTunnelMatrix(m_horizontalPolySeg, m_verticalPolySeg, station,
            m_applyProfilesPerpendicular, out var mtx))
      {
        return null;
      }

      return mtx;
    }
  }
}
