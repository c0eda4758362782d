/*
 * One element of a mixed poly graphic: its mix type, a node count, node indices and a Guid.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PolyMixElementModel
    {
        public PolymixType PmePolyMixType { get; set; }
        public int PmeNodeCount { get; set; }
        public List<int> NodeIndexList { get; set; }
        public Guid Guid { get; set; }
    }
}
