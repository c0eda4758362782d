using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    /// <summary>
    /// Node holding a resection header and its observations.
    /// </summary>
    public class ResectionNodeModel : BaseNodeModel
    {
        public ResectionHeaderRecord ResectionHeaderRecord { get; set; }
        public List<ResectionObsModel> ResectionObsModels { get; set; }
    }
}
