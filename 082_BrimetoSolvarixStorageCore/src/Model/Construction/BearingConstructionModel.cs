/*
 * Construction model that adds an angle and a third node index to the base fields.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class BearingConstructionModel : BaseConstructionModel
    {
        public double Angle { get; set; }
        public int NodeIndex3 { get; set; }
    }
}
