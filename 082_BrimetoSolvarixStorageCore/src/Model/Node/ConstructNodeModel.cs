/*
 * Node built from two construction models, typed as the abstract base and null until assigned.
 */
using Brimeto.Solvarix.Storage.Core.Model.Construction;

namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class ConstructNodeModel : BaseNodeModel
    {
        public BaseConstructionModel ConstructionModel1 { get; set; }
        public BaseConstructionModel ConstructionModel2 { get; set; }
    }
}
