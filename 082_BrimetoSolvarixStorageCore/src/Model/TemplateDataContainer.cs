/*
 * Holds each kind of template data in its own list plus one rules model, offers lookups of layers
 * by external id and styles by name, and combines two containers with Merge. Most lists are
 * created empty and exposed without setters, so callers fill them in place; GisDefinitionModelList
 * and RulesModel are settable, and RulesModel starts null. Merge appends from another container
 * only the entries whose key is not already present, leaving existing entries untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Interface;
using Brimeto.Solvarix.Storage.Core.Model.Feature;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Model.GisDisplay;
using Brimeto.Solvarix.Storage.Core.Model.GisSearch;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Rules;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class TemplateDataContainer : ITemplateDataContainer
    {
        public List<BaseSymbolModel> SymbolModelList { get; } = new List<BaseSymbolModel>();
        public List<GisDefinitionModel> GisDefinitionModelList { get; set; } = new List<GisDefinitionModel>();
        public List<GisDisplayModel> GisDisplayModelList { get; } = new List<GisDisplayModel>();
        public List<StylePointDrawModel> StylePointDrawModelList { get; } = new List<StylePointDrawModel>();
        public List<StyleLineDrawModel> StyleLineDrawModelList { get; } = new List<StyleLineDrawModel>();
        public List<GroupModel> GroupModelList { get; } = new List<GroupModel>();
        public List<LayerModel> LayerModelList { get; } = new List<LayerModel>();
        public List<StyleModel> StyleModelList { get; } = new List<StyleModel>();
        public List<FeatureGroupModel> FeatureGroupModelList { get; } = new List<FeatureGroupModel>();
        public List<GisSearchDefinitionModel> GisSearchDefinitionModelList { get; } = new List<GisSearchDefinitionModel>();
        public RulesModel RulesModel { get; set; }
        /// <summary>
        /// Matches ExternalId with ordinal, case-sensitive equality and returns the first hit, or
        /// null when no layer matches.
        /// </summary>
        public LayerModel GetLayerModel(string id)
        {
            return LayerModelList.FirstOrDefault(l => l.ExternalId == id);
        }
        /// <summary>
        /// Returns the position of this layer instance in LayerModelList, or -1 when it is absent.
        /// </summary>
        public int GetLayerModelIndex(LayerModel layerModel)
        {
            return LayerModelList.IndexOf(layerModel);
        }
        /// <summary>
        /// The name match ignores case under the invariant culture, so "Roads" finds a style stored
        /// as "ROADS"; it returns null when nothing matches.
        /// </summary>
        public StyleModel GetStyleModel(string styleName)
        {
            var styleModel = StyleModelList.FirstOrDefault(s => s.Name.Equals(styleName, 
                StringComparison.InvariantCultureIgnoreCase));
            return styleModel;
        }
        /// <summary>
        /// Adds the style only if IndexOf does not already find it, then returns its position
        /// either way. With three styles stored, a new one is added at index 3 and 3 is returned,
        /// while a style already stored returns its existing index.
        /// </summary>
        public int AddStyleModel(StyleModel styleModel)
        {
            int i = StyleModelList.IndexOf(styleModel);
            if (i <= -1)
            {
                StyleModelList.Add(styleModel);
            }
            return StyleModelList.IndexOf(styleModel);
        }
        /// <summary>
        /// Both this container's and value's RulesModel must be set, because their rule lists are
        /// read without null checks. Names are compared with ordinal, case-sensitive ==, unlike in
        /// GetStyleModel. Each ToList runs the filter before AddRange, so candidates are checked
        /// only against entries present before the merge, and two same-named entries in value are
        /// both added.
        /// </summary>
        public void Merge(TemplateDataContainer value)
        {
            SymbolModelList.AddRange(value.SymbolModelList.Where(s1 =>
                !SymbolModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            GisDefinitionModelList.AddRange(value.GisDefinitionModelList.Where(s1 =>
                !GisDefinitionModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            GisDisplayModelList.AddRange(value.GisDisplayModelList.Where(s1 =>
                !GisDisplayModelList.Any(s2 => s1.AttributeNameList.Equals(s2.AttributeNameList))).ToList());
            StylePointDrawModelList.AddRange(value.StylePointDrawModelList.Where(s1 =>
                !StylePointDrawModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            StyleLineDrawModelList.AddRange(value.StyleLineDrawModelList.Where(s1 =>
                !StyleLineDrawModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            GroupModelList.AddRange(value.GroupModelList.Where(s1 =>
                !GroupModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            LayerModelList.AddRange(value.LayerModelList.Where(s1 =>
                !LayerModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            StyleModelList.AddRange(value.StyleModelList.Where(s1 =>
                !StyleModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            FeatureGroupModelList.AddRange(value.FeatureGroupModelList.Where(s1 =>
                !FeatureGroupModelList.Any(s2 => s1.Name == s2.Name)).ToList());
            RulesModel.RuleDataModelList.AddRange(value.RulesModel.RuleDataModelList.Where(s1 =>
                !RulesModel.RuleDataModelList.Any(s2 => (s1.TestCode + s1.OwnerGisName) == (s2.TestCode + s2.OwnerGisName))).ToList());
            GisSearchDefinitionModelList.AddRange(value.GisSearchDefinitionModelList.Where(s1 =>
                !GisSearchDefinitionModelList.Any(s2 => s1.DefinitionName == s2.DefinitionName)).ToList());
        }
    }
}
