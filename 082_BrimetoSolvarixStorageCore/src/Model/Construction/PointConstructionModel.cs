/*
 * Adds no members, so only the type tells it apart from BaseConstructionModel.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public class PointConstructionModel : BaseConstructionModel
    {
    }
}
