// The member of FeatureDefinitionProcessor that makes one project feature definition from an SSF data-dictionary
// feature (ConvertFeatures calls it).
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Features.FeatureDefinitions;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using IFeatureDefinition = Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureDefinition;
using HostAttributeTypes = Brimeto.Vce.Interfaces.FeatureDefinitions.AttributeTypes;

namespace Brimeto.Vce.Data.SSF
{
    internal partial class FeatureDefinitionProcessor
    {
        /// <summary>
        /// Adds to the project (and the block) a feature definition for the SSF feature: its name (the alias where it
        /// has one), its code, its geometry and its attributes, and maps the attribute and menu codes for the reader.
        /// </summary>
        private IFeatureDefinition CreateFeatureDefinition(IFeatureDefinitionBlock featDefBlock, SSF_FeatureTypeItem featureType, Project project)
        {
            DictionaryItem item = featureType.DictionaryItem;
            var definition = project.Add<FeatureDefinition>();
            definition.Name = item.HasAlias ? item.Alias : item.Name;
            definition.Code = item.IdCode;
            switch (item.GeometryType)
            {
                case SsfGeometryType.Line: definition.GeometryType = GeometryTypes.Vector; break;
                case SsfGeometryType.Area: definition.GeometryType = GeometryTypes.Area; break;
                default: definition.GeometryType = GeometryTypes.None; break;
            }

            foreach (SSF_AttributeItem attributeItem in featureType.AttributeItems ?? Enumerable.Empty<SSF_AttributeItem>())
            {
                DictionaryItem attributeEntry = attributeItem.DictionaryItems[0];
                var attribute = new AttributeDefinition { Name = attributeEntry.Name, Type = HostAttributeTypes.Text };
                if (attributeItem.DDFormats != null && attributeItem.DDFormats.Count > 0)
                {
                    switch (attributeItem.DDFormats[0].Type)
                    {
                        case SsfAttributeTypes.Numeric: attribute.Type = HostAttributeTypes.Number; break;
                        case SsfAttributeTypes.Menu: attribute.Type = HostAttributeTypes.List; break;
                        case SsfAttributeTypes.Date: attribute.Type = HostAttributeTypes.Date; break;
                    }
                }
                definition.Attributes.Add(attribute);
                Importer.SsfSchemaMappings.AttributeReference[attributeEntry.IdCode] = attribute;

                foreach (SSF_MenuItem menuItem in attributeItem.MenuItems ?? Enumerable.Empty<SSF_MenuItem>())
                {
                    attribute.ListItems.Add(menuItem.DictionaryItem.Name);
                    Importer.SsfSchemaMappings.MenuItemReference[menuItem.DictionaryItem.IdCode] = menuItem.DictionaryItem;
                }
            }

            (featDefBlock as FeatureDefinitionBlock)?.Definitions.Add(definition);
            return definition;
        }
    }
}
