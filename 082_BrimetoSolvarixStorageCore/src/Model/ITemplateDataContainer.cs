/*
 * Read-only view of a template's contents as separate lists: symbols, GIS definitions and
 * displays, point and line draw styles, groups, layers, styles and feature groups. Only the list
 * references are read-only; callers can still add to or remove from each returned list.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model.Feature;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Model.GisDisplay;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;

namespace Brimeto.Solvarix.Storage.Core.Model {
    public interface ITemplateDataContainer {
        List<BaseSymbolModel> SymbolModelList { get; }
        List<GisDefinitionModel> GisDefinitionModelList { get; }
        List<GisDisplayModel> GisDisplayModelList { get; }
        List<StylePointDrawModel> StylePointDrawModelList { get; }
        List<StyleLineDrawModel> StyleLineDrawModelList { get; }
        List<GroupModel> GroupModelList { get; }
        List<LayerModel> LayerModelList { get; }
        List<StyleModel> StyleModelList { get; }
        List<FeatureGroupModel> FeatureGroupModelList { get; }
    }
}
