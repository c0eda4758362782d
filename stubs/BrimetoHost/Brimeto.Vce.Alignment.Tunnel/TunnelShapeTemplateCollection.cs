// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelShapeTemplateCollection of the host application's SDK: a tunnel's shape templates.
using System.Collections.Generic;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelShapeTemplateCollection
    {
        private readonly Tunnel tunnel;
        private readonly List<TunnelShapeTemplate> templates = new List<TunnelShapeTemplate>();

        public TunnelShapeTemplateCollection(Tunnel tunnel)
        {
            this.tunnel = tunnel;
        }

        public TunnelShapeTemplate[] Templates => templates.ToArray();

        public TunnelShapeTemplate CreateNewTemplate(string name)
        {
            var template = new TunnelShapeTemplate(tunnel, name);
            templates.Add(template);
            return template;
        }
    }
}
