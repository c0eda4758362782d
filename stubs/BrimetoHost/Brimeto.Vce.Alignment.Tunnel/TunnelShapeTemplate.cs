// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelShapeTemplate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelShapeTemplate
    {
    }
}
