/*
 * Empty abstract base type for the block models that derive from it.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public abstract class BaseBlockModel
    {
    }
}
