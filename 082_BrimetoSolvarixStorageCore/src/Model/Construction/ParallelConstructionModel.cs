/*
 * Has the same fields as NormalConstructionModel except MidPoint, but does not derive from it.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class ParallelConstructionModel : BaseConstructionModel
    {
        public int NodeIndex2 { get; set; }

        public int NodeIndex3 { get; set; }

        public double Offset { get; set; }

        public int SenseCount { get; set; }
    }
}
