// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelShapeBase of the host application's SDK: a tunnel profile shape, its nodes in order.
using System.Collections.Generic;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelShapeBase : EntityBase
    {
        private readonly List<TunnelShapeNode> nodes = new List<TunnelShapeNode>();

        public TunnelShapeBase(uint serialNumber) : base(serialNumber) { }

        public int NodeCount => nodes.Count;

        public TunnelShapeNode GetNode(int index) => nodes[index];

        /// <summary>Adds a node at the end of the shape.</summary>
        public TunnelShapeNode CreateNode()
        {
            var node = new TunnelShapeNode { TunnelShape = this };
            nodes.Add(node);
            return node;
        }

        /// <summary>Adds a node made elsewhere at the end of the shape.</summary>
        public void Add(TunnelShapeNode node) => nodes.Add(node);
    }
}
