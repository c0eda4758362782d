/*
 * Adds second and third node indices, an offset, a sense count and a midpoint flag to
 * BaseConstructionModel.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class NormalConstructionModel : BaseConstructionModel
    {
        public int NodeIndex2 { get; set; }

        public int NodeIndex3 { get; set; }

        public double Offset { get; set; }

        public int SenseCount { get; set; }

        public bool MidPoint { get; set; }
    }
}
