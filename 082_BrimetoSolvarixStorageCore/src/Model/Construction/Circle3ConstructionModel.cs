/*
 * Adds second and third node indices to BaseConstructionModel, with no radius.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class Circle3ConstructionModel : BaseConstructionModel
    {
        public int NodeIndex2 { get; set; }

        public int NodeIndex3 { get; set; }
    }
}
