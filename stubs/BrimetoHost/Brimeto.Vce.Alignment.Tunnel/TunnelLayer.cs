// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelLayer of the host application's SDK: a layer of a tunnel: the shape templates it applies from stations on.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelLayer : EntityBase
    {
        private readonly SortedDictionary<double, TunnelShapeTemplate> templates = new SortedDictionary<double, TunnelShapeTemplate>();

        public TunnelLayer(uint serialNumber) : base(serialNumber) { }

        /// <summary>Applies the template from the station on (a later call at the same station replaces it).</summary>
        public void AddTemplate(double station, TunnelShapeTemplate template) => templates[station] = template;

        /// <summary>The template that applies at the station: the last one added at or before it.</summary>
        public TunnelShapeTemplate TemplateAt(double station) => templates.LastOrDefault(t => t.Key <= station).Value;

        public IEnumerable<KeyValuePair<double, TunnelShapeTemplate>> Templates => templates;
    }
}
