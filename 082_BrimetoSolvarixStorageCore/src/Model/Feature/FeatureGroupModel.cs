/*
 * Named group of feature models; both the name and the list start empty rather than null.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Feature
{
    public class FeatureGroupModel
    {
        public string Name { get; set; } = string.Empty;
        public List<FeatureModel> FeatureModelList { get; set; } = new List<FeatureModel>();
    }
}
