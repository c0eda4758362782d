/*
 * Abstract base holding the construction type and first node index that construction models share.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Construction
{
    public abstract class BaseConstructionModel
    {
        public ConstructType ConstructionType { get; set; }
        public int NodeIndex1 { get; set; }
    }
}
