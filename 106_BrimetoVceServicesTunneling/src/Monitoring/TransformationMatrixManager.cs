/*
 * Keeps one per-tunnel matrix helper for each tunnel serial and creates it the first time that
 * tunnel is asked for. GetMatrix passes the station on to that helper. RemoveTunnel and Clear drop
 * cached helpers so they are rebuilt from current project data on the next request.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Services.Tunneling.Monitoring
{
  internal class TransformationMatrixManager
  {
    private IProject m_project;
    /// <summary>
    /// Values can be null when the serial did not resolve to a buildable tunnel. That failure stays
    /// cached until RemoveTunnel or Clear is called.
    /// </summary>
    private Dictionary<uint, TunnelMatrixManager> m_tunnelMatrixManagerLookup;

    public TransformationMatrixManager(IProject project)
    {
      m_project = project;
      m_tunnelMatrixManagerLookup = new Dictionary<uint, TunnelMatrixManager>();
    }

    public bool GetMatrix(uint tunnelSerial, double tunnelStation, out Matrix4D transformationMatrix)
    {
      transformationMatrix = null;
      if (!TryGetManager(tunnelSerial, out var mgr))
      {
        return false;
      }

      // transformation matrix will be null if fails
      if (!mgr.GetMatrix(tunnelStation, out transformationMatrix))
      {
        return false;
      }

      return true;
    }

    public IEnumerable<Tunnel> GetTunnels()
    {
      return
        m_tunnelMatrixManagerLookup.Keys
          .Select(GetTunnel)
          .Where(x => x is not null)
          .ToList();
    }

    public void Clear()
    {
      // Replacing the dictionary drops every cached helper, including the cached failures.
      m_tunnelMatrixManagerLookup = new Dictionary<uint, TunnelMatrixManager>();
    }

    public void RemoveTunnel(uint tunnelSerial)
    {
      if (m_tunnelMatrixManagerLookup.ContainsKey(tunnelSerial))
      {
        m_tunnelMatrixManagerLookup.Remove(tunnelSerial);
      }
    }

    private bool TryGetManager(uint tunnelSerial, out TunnelMatrixManager mgr)
    {
      if (m_tunnelMatrixManagerLookup.ContainsKey(tunnelSerial))
      {
        mgr = m_tunnelMatrixManagerLookup[tunnelSerial];
      }
      else
      {
        mgr = TunnelMatrixManager.CreateNew(m_project, tunnelSerial);
        // A null result is cached too, so repeated requests for a bad serial do not retry
        // creation.
        m_tunnelMatrixManagerLookup[tunnelSerial] = mgr;
      }

      return mgr != null;
    }

    private Tunnel GetTunnel(uint tunnelSerial)
    {
      return m_project.Concordance.Lookup(tunnelSerial) as Tunnel;
    }
  }
}
