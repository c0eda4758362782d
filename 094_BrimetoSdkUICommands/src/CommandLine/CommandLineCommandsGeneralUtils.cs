/*
 * Contains two helpers for command-line commands. The first is a disposable guard that swaps
 * polygon-select mouse mode for pan mode while it lives and then switches it back. The second is a
 * static property helper that reads, compares and copies entity properties identified by field
 * Guids. Every read goes through GetProperty, which builds a getter dictionary for the concrete
 * type of the object being read, so source and target may be of different types. GetPropertyGuid
 * turns a PropertyItem into the field Guids that CheckHasValidProperty probes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DynamicData;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.Alignment.Sources;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.Localization;
using Brimeto.Sdk.MobileMapping;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI.Commands.Localization;
using static Brimeto.Sdk.UI.Commands.Properties.Resources;
using Brimeto.Sdk.UI.Commands.Types;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Commands;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Data;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Core.SDS;
using Brimeto.Vce.Core.State;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Features.CrossSections;
using Brimeto.Vce.Features.ReportData;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Graphics.SnappingElements.Linework;
using Brimeto.Vce.Interfaces.Alignment;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Core.SDS;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Localization;
using Brimeto.Vce.Serialization;
using SelectableEntityTypes = Brimeto.Vce.Core.Query.SelectableEntityTypes;
using InvariantFieldIds = Brimeto.Vce.Core.Query.InvariantFieldIds;
using Point = Brimeto.Vce.Coordinates.Point;
using Brimeto.Sdk.Construction.Extensions.Conversions;

namespace Brimeto.Sdk.UI.Commands.CommandLine {
    /// <summary>
    /// Meant to wrap a command in a using block: the constructor leaves polygon-select mode, and
    /// Dispose puts it back.
    /// </summary>
    internal class PolygonSelectionAvoider : IDisposable {
        private readonly ICommandLineCommandPlatform _commandPlatform;
        /// <summary>
        /// Stays null when the client has no LeftMouseMode, and then neither the constructor nor
        /// Dispose changes anything.
        /// </summary>
        private LeftMouseModeType? _type = null;
        public PolygonSelectionAvoider(ICommandLineCommandPlatform commandPlatform) {
            _commandPlatform = commandPlatform;
            // The mode is recorded before any change, so Dispose knows whether this instance was
            // the one that switched it.
            _type = _commandPlatform.ClientSupport.LeftMouseMode?.CurrentLeftMouseModeType;
            if (_type != null && _type == LeftMouseModeType.PolygonSelect)
            {    
                _commandPlatform.ClientSupport.LeftMouseMode.CurrentLeftMouseModeType = LeftMouseModeType.PanMode;
            }
        }
        public void Dispose() {
            if(_type != null && _type == LeftMouseModeType.PolygonSelect) {
                // Restores polygon select only if the mode is still pan, so a mode picked by
                // someone else while the guard was alive is kept.
                if(_commandPlatform.ClientSupport.LeftMouseMode?.CurrentLeftMouseModeType == LeftMouseModeType.PanMode) {
                    _commandPlatform.ClientSupport.LeftMouseMode.CurrentLeftMouseModeType = _type.Value;
                }
            }
        }
    }

    public static class PropertiesHelper {
        /// <summary>
        /// A delegate that callers assign; like any auto-property it is null until set.
        /// </summary>
        public static Func<PropertiesSetting, bool, IPropertiesSelector> ShowPropertySelectDialog { get; set; }

        /// <summary>
        /// Builds a one-type getter dictionary for the field and applies it to source; null comes
        /// back both when the type has no such field and when the field's value is null, so callers
        /// cannot tell these apart.
        /// </summary>
        public static object GetProperty(Guid guid, object source, Type type) {
            var fieldGetterDictionary = SelectableEntityTypes.BuildFieldGetterDictionary(guid, new[] { type });

            if (!fieldGetterDictionary.Contains(type))
                return null;

            // The type pattern also fails for a null dictionary entry, which gives null rather
            // than an exception.
            if (!(fieldGetterDictionary[type] is QueryPropertyGetter getter))
                return null;

            return getter(source);
        }

        /// <summary>
        /// Walks every PropertyItem value and returns true at the first one for which any mapped
        /// Guid yields a non-null value; for example, an entity whose Layer alone resolves returns
        /// true on the Layer item.
        /// </summary>
        public static bool CheckHasValidProperty(ISnapIn entity, bool isSelect) {
            foreach (PropertyItem property in Enum.GetValues(typeof(PropertyItem))) {
                if (GetPropertyGuid(entity, property, isSelect).Any(x => GetProperty(x, entity, entity.GetType()) != null)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads with the getter for source's type and writes with the setter for target's type. It
        /// returns false when the value is null or the target type has no entry, and true once an
        /// entry exists.
        /// </summary>
        public static bool SetProperty(Guid guid, object source, object target) {
            var value = GetProperty(guid, source, source.GetType());
            if (value == null)
                return false;

            var targetType = target.GetType();
            var fieldSetterDictionary = SelectableEntityTypes.BuildFieldSetterDictionary(guid, new[] { targetType });
            if (fieldSetterDictionary.Contains(targetType)) {
                // An entry that is not an UpdatePropertySetter still returns true, but no setter
                // is called.
                if (!(fieldSetterDictionary[targetType] is UpdatePropertySetter setter))
                    return true;

                setter(target, value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Passes the whole attribute list to the target's FeatureAttribute setter; a null or empty
        /// list returns false before any dictionary is built.
        /// </summary>
        public static bool SetFeatureAttribute(object source, object target, List<IAttributeBase> matchAttributs)
        {
            if (matchAttributs == null || !matchAttributs.Any())
                return false;

            var targetType = target.GetType();
            var fieldSetterDictionary = SelectableEntityTypes.BuildFieldSetterDictionary(InvariantFieldIds.FeatureAttribute, new[] { targetType });

            if (fieldSetterDictionary.Contains(targetType))
            {
                if (!(fieldSetterDictionary[targetType] is UpdatePropertySetter setter))
                    return true;

                setter(target, matchAttributs);
                return true;
            }

            return false;
        }

        public static bool SetFeatureCodes(object source, object target) {
            // The source value must be a string; a null or non-string value ends with false.
            if (!(GetProperty(InvariantFieldIds.FeatureCodes, source, source.GetType()) is string value))
                return false;

            var targetValue = GetProperty(InvariantFieldIds.FeatureCodes, target, target.GetType()) as string;
            // The two-argument string.Compare is culture-sensitive and case-sensitive; a null
            // target value does not count as equal, so the update goes ahead.
            if (targetValue != null && string.Compare(value, targetValue) == 0)
            {
                return false;
            }

            // The host check comes after the equality test, so an unchanged value returns false
            // even for a valid host.
            if (!(target is IFeatureHost host))
                return false;

            // The update goes through FeatureCodeProcessingEvent rather than a field setter, and
            // true means it was called.
            FeatureCodeProcessingEvent.UpdateFeatureAndFeatureCode(host, value);
            return true;
        }

        /// <summary>
        /// Each value is read with the getter built for its own object's type, so source and
        /// target may be of different types.
        /// </summary>
        public static bool EqualProperty(Guid guid, object source, object target) {
            var type = source.GetType();

            var sourceValue = GetProperty(guid, source, type);
            // Two nulls count as equal; a null source against a non-null target gives false.
            if (sourceValue == null)
            {
                var targetVaue = GetProperty(guid, target, target.GetType());
                return targetVaue == null;
            }

            var targetValue = GetProperty(guid, target, target.GetType());
            if (sourceValue == null || targetValue == null)
            {
                return false;
            }

            // Uses the source value's Equals, so the result depends on how that runtime type
            // defines equality.
            return sourceValue.Equals(targetValue);
        }

        /// <summary>
        /// Each attribute ticked in the setting must exist on the target, matched by Name, with an
        /// equal formatted value. Extra target attributes are ignored, and a target without a
        /// readable attribute list gives false.
        /// </summary>
        public static bool EqualFeatureAttribute(PropertiesSetting setting, object target)
        {
            var type = target.GetType();
            var targetAttributes = GetProperty(InvariantFieldIds.FeatureAttribute, target, type) as  List<IAttributeBase>;
            if (targetAttributes == null)
            {
                return false;
            }

            // Only keys whose flag is true are checked; if none are ticked the loop is skipped and
            // the result is true.
            var targetSelectItems = setting.FeatureAttributes.Where(x => x.Value).Select(x => x.Key).ToList();
            foreach (var item in targetSelectItems)
            {
                if(!targetAttributes.Any( a => {
                    if (a.Name.Equals(item.Name)) {
                        var targetAttrValue = a.GetFormattedValue();
                        // A target attribute with no formatted value never matches, even if the
                        // selected attribute's value is also null.
                        if (targetAttrValue == null)
                        {
                            return false;
                        }

                        return targetAttrValue.Equals(item.GetFormattedValue());
                    }

                    return false;
                }))
                {    
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Some items cover several related fields, so callers test the Guids as a group, as
        /// CheckHasValidProperty does with Any.
        /// </summary>
        public static Guid[] GetPropertyGuid(object entity, PropertyItem property, bool selectMode) {
            switch (property) {
                case PropertyItem.Layer:
                    return new Guid[] { InvariantFieldIds.Layer };
                case PropertyItem.LinetypeGroup:
                    return new Guid[] { InvariantFieldIds.LineStyle };
                case PropertyItem.LinetypeScale:
                    return new Guid[] { InvariantFieldIds.LineTypeScale };
                case PropertyItem.LinetypeThickness:
                    return new Guid[] { InvariantFieldIds.LineWeight };
                case PropertyItem.DimensionColor:
                    return new[] { InvariantFieldIds.Color, InvariantFieldIds.FillColor, InvariantFieldIds.FillTransparency, InvariantFieldIds.DrawSolidFill };
                case PropertyItem.TextStyle:
                    return new[] { InvariantFieldIds.TextStyle, InvariantFieldIds.TextJustification, InvariantFieldIds.TextHeight, InvariantFieldIds.TextWidthFactor, 
                        InvariantFieldIds.TextObliqueAngle, InvariantFieldIds.TextAutoFlip, InvariantFieldIds.TextWhiteOut};
                case PropertyItem.DimenstionStyle:
                    return new[] { InvariantFieldIds.DimensionStyle, InvariantFieldIds.DimensionArrowDirection, InvariantFieldIds.DimensionArrow1Type, InvariantFieldIds.DimensionArrow1Size,
                        InvariantFieldIds.DimensionArrow2Type, InvariantFieldIds.DimensionArrow2Size, InvariantFieldIds.DimensionDrawExtensionLine1, InvariantFieldIds.DimensionDrawExtensionLine2,
                        InvariantFieldIds.DimensionExtensionLineOffset, InvariantFieldIds.DimensionExtensionLineStretch, InvariantFieldIds.DimensionExtensionLineObliqueAngle, 
                        InvariantFieldIds.DimensionLineLength, InvariantFieldIds.DimensionLineStretch, InvariantFieldIds.DimensionTextOrientation, InvariantFieldIds.DimensionTextPosition};
                case PropertyItem.LabelingStyle:
                    return new[] { InvariantFieldIds.PointLabelStyle, InvariantFieldIds.LineLabelStyle, InvariantFieldIds.PolygonLabelStyle };
                case PropertyItem.LabelingAppearance:
                    return new[] { InvariantFieldIds.PointLabelTableStyle, InvariantFieldIds.LineLabelTableStyle, InvariantFieldIds.PolygonLabelTableStyle };
                case PropertyItem.LabelName:
                    return new[] { InvariantFieldIds.DuplicatableName };
                case PropertyItem.BlockRotation:
                    return new[] { InvariantFieldIds.Rotation };
                case PropertyItem.BlockScale:
                    return new[] { InvariantFieldIds.XScaleFactor, InvariantFieldIds.YScaleFactor, InvariantFieldIds.ZScaleFactor };
                case PropertyItem.FeatureCode:
                    // The entity is used only here. A Point in select mode uses the FeatureCode
                    // field from the Coordinates namespace, otherwise it uses both FeatureCodes
                    // and Features; every other entity uses FeatureCodes alone.
                    if(entity is Point)
                    {
                        return selectMode
                            ? new[] { Brimeto.Vce.Coordinates.InvariantFieldIds.FeatureCode }
                            : new[] { InvariantFieldIds.FeatureCodes, InvariantFieldIds.Features };
                    }

                    return new[] { InvariantFieldIds.FeatureCodes }; 
                case PropertyItem.FeatureStatus:
                    return new[] { InvariantFieldIds.FeatureStatus };
                case PropertyItem.FeatureAttribute:
                    return new[] { InvariantFieldIds.FeatureAttribute };
                case PropertyItem.FeatureBlockName:
                    return new[] { InvariantFieldIds.BlockName };
                default:
                    // Any unmapped item gives an empty array, so Any over it is false and that
                    // item never counts as valid.
                    return new Guid[0];
            }
        }  
    }
}
