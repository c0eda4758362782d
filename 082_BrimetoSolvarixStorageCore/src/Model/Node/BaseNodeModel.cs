/*
 * Base data shared by node models: an index, a Guid and a long timestamp.
 */
using System;

namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class BaseNodeModel
    {
        public int Index { get; set; }
        public Guid Guid { get; set; }
        public long TimeStamp { get; set; }
    }
}
