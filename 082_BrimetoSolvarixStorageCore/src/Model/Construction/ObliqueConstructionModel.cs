/*
 * Extends NormalConstructionModel with an angle.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class ObliqueConstructionModel : NormalConstructionModel
    {
        public double Angle { get; set; }
    }
}
