/*
 * Abstract projection settings that add a reduction type to the base property model.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Projection
{
    public abstract class ProjectionPropertyModel : BasePropertyModel
    {
        public ProjectionReductionType ProjectionReductionType { get; set; }
    }
}
