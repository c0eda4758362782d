/*
 * Bilateration node model that adds one Measure value.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class ChainAndOffsetNodeModel : BilaterationNodeModel
    {
        public double Measure { get; set; }
    }
}
