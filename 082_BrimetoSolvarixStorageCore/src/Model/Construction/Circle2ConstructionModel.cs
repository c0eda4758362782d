/*
 * Extends Circle1ConstructionModel with an integer sense count.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class Circle2ConstructionModel : Circle1ConstructionModel
    {
        public int SenseCount { get; set; }
    }
}
