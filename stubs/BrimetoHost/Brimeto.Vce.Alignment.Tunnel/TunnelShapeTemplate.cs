// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelShapeTemplate of the host application's SDK: a named set of shapes a tunnel's profile is built from.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelShapeTemplate
    {
        private readonly Tunnel tunnel;
        private readonly List<TunnelShapeBase> shapes = new List<TunnelShapeBase>();

        public TunnelShapeTemplate(Tunnel tunnel, string name)
        {
            this.tunnel = tunnel;
            Name = name;
        }

        public string Name { get; set; }

        public TunnelShapeBase[] Shapes => shapes.ToArray();

        /// <summary>Makes a new shape in the tunnel's project and adds it to the template.</summary>
        public TunnelShapeBase CreateTunnelShape(string name)
        {
            var shape = (TunnelShapeBase)((EntityContainerBase)tunnel.GetSite()).Add(typeof(TunnelShapeBase));
            shape.Name = name;
            shapes.Add(shape);
            return shape;
        }
    }
}
