/*
 * Node that wraps a single GNSS record.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class GnssNodeModel : BaseNodeModel
    {
        public GnssRecord GnssRecord { get; set; }
    }
}
