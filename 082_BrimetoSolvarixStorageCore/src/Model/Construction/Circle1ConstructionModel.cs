/*
 * Adds a second node index and a radius to BaseConstructionModel.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class Circle1ConstructionModel : BaseConstructionModel
    {
        public int NodeIndex2 { get; set; }

        public double Radius { get; set; }
    }
}
