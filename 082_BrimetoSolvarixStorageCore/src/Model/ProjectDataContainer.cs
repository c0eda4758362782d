/*
 * Gathers one project's data into a single mutable object: single models such as project info,
 * projection, calibration and map background, raw image bytes, and lists of layers, groups,
 * styles, symbols, nodes, graphics, blocks, dimensions and GIS records. Most lists are get-only
 * and start empty, so callers fill them in place, while SymbolModelList and GisDataModelList also
 * have setters. AddTemplateData merges template layers, groups, styles and symbols into the
 * matching lists by name and leaves entries already present untouched.
 */
using Brimeto.Solvarix.Storage.Core.Model.Block;
using Brimeto.Solvarix.Storage.Core.Model.Calibration;
using Brimeto.Solvarix.Storage.Core.Model.Construction;
using Brimeto.Solvarix.Storage.Core.Model.Dimension;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Info;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Node;
using Brimeto.Solvarix.Storage.Core.Model.PointData;
using Brimeto.Solvarix.Storage.Core.Model.Projection;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;
using Brimeto.Solvarix.Storage.Core.Model.Verify;
using Brimeto.Solvarix.Storage.Core.Model.Wms;
using Brimeto.Solvarix.Storage.Core.Types;

using System.Collections.Generic;
using System.Linq;


namespace Brimeto.Solvarix.Storage.Core.Model
{
    /// <summary>
    /// Hold all project data for SavePropertiesModel and LoadPropertyModel.
    /// </summary>
    public class ProjectDataContainer
    {
        public ProjectInfoModel ProjectInfoModel { get; set; }
        public byte[] ProjectImageData { get; set; }
        public ProjectionPropertyModel ProjectionProperty { get; set; }
        public SurveyStaticPropertyModel SurveyStaticProperty { get; set; }
        public ObservationExtraPropertyModel ObservationExtraPropertyModel { get; set; }
        public GnssCalibrationModel GnssCalibrationModel { get; set; }
        public PointDataModel PointData { get; set; }
        public MapBackgroundModel MapBackground { get; set; }
        public WmsModel Wms { get; set; }
        public short RtxSettings { get; set; }

        public SurveyIdentificationModel SurveyIdentification { get; set; }

        public RtcmOnlineTransformationModel RtcmOnlineTransformation { get; set; }
        public string HeXmlFileName { get; set; }
        public ResidualDistributionType ResidualDistributionType { get; set; }
        /// <summary>
        /// Get-only and created empty with the object, so it is never null; it sits beside the
        /// single ObservationExtraPropertyModel above, and neither is filled from the other here.
        /// </summary>
        public List<ObservationExtraPropertyModel> ObservationExtraPropertyModelList { get; } = new List<ObservationExtraPropertyModel>();
        /// <summary>
        /// Unlike the get-only lists, this one can be replaced; AddTemplateData reads and adds to
        /// whatever list is assigned when it runs, so that list must not be null at that point.
        /// </summary>
        public List<BaseSymbolModel> SymbolModelList { get; set; } = new List<BaseSymbolModel>();
        public List<GroupModel> GroupModelList { get; } = new List<GroupModel>();
        public List<LayerModel> LayerModelList { get; } = new List<LayerModel>();
        public List<StyleModel> StyleModelList { get; } = new List<StyleModel>();
        public List<LayerModel10> LayerModel10List { get; } = new List<LayerModel10>();
        public List<BaseNodeModel> NodeList { get; } = new List<BaseNodeModel>();
        public List<VerifyObjectModel> VerifyObjectList { get; } = new List<VerifyObjectModel>();
        public List<BaseGraphicModel> GraphicModelList { get; } = new List<BaseGraphicModel>();
        public List<BaseConstructionModel> BaseConstructionModelList { get; } = new List<BaseConstructionModel>();
        public List<string> GlobalList { get; } = new List<string>();
        public List<MediaFileModel> MediaFileList { get; } = new List<MediaFileModel>();
        public List<BaseBlockModel> BlockModelList { get; } = new List<BaseBlockModel>();
        public List<DimensionModel> DimensionModelList { get; } = new List<DimensionModel>();
        /// <summary>
        /// Also settable; nothing in this class reads it, so a replacement list is used as given.
        /// </summary>
        public List<GisRecordModel> GisDataModelList { get; set; } = new List<GisRecordModel>();

        /// <summary>
        /// Add layers, groups and styles from template container
        /// which do not already exist in this container.
        /// </summary>
        /// <param name="templateDataContainer"></param>
        public void AddTemplateData(TemplateDataContainer templateDataContainer)
        {
            // Where is lazy, so each template layer is checked against LayerModelList as it stands
            // at that moment, including layers added earlier in this loop. For example, a template
            // holding two layers named "A" adds only the first, and if this container already has
            // an "A" it adds none. Names are compared with string ==, which is ordinal and
            // case-sensitive, so "Road" and "road" are kept as two layers.
            foreach (var layerModel in templateDataContainer.LayerModelList.Where(
                layerModel => LayerModelList.FirstOrDefault(l => l.Name == layerModel.Name) == null))
            {
                LayerModelList.Add(layerModel);
            }

            // Groups follow the same name rule, and each check scans GroupModelList linearly, so
            // the merge makes about template count times current count comparisons.
            foreach (var groupModel in templateDataContainer.GroupModelList.Where(
                groupModel => GroupModelList.FirstOrDefault(g => g.Name == groupModel.Name) == null))
            {
                GroupModelList.Add(groupModel);
            }

            foreach (var styleModel in templateDataContainer.StyleModelList.Where(
                styleModel => StyleModelList.FirstOrDefault(l => l.Name == styleModel.Name) == null))
            {
                StyleModelList.Add(styleModel);
            }

            // Symbols follow the same first-name-wins rule; the order of the four merges does not
            // matter, since each reads and writes only its own pair of lists.
            foreach (var symbolModel in templateDataContainer.SymbolModelList.Where(
                symbolModel => SymbolModelList.FirstOrDefault(l => l.Name == symbolModel.Name) == null))
            {
                SymbolModelList.Add(symbolModel);
            }
        }
    }
}
