using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Store settings of MatchProperties and SelectSimilar 
    /// </summary>
    public class PropertiesSetting
    {
        public const PropertyItem AllProperties = (PropertyItem)0xFFFF;

        private const string SelectAllPropertyKey = "SelectSimilar_SelectAllProperty";

        private const string SelectPropertyKey = "SelectSimilar_SelectProperty";

        private const string SelectUnusedAttributesKey = "SelectSimilar_UnusedAttributes";

        private const char SerialSeparator = '.';

        private const string MatchAllPropertyKey = "MatchProperties_MatchAllProperty";

        private const string MatchAllObjectKey = "MatchProperties_MatchAllObject";

        private const string MatchedPropertyKey = "MatchProperties_MatchedProperty";

        private const string MatchUnusedAttributesKey = "MatchProperties_UnusedAttributes";

        /// <summary>
        /// Gets or sets the entity type, the MatchPropertiesCmd runs for.
        /// </summary>
        /// <value>
        /// The entity type.
        /// </value>
        /// <remarks>
        /// It is initial with null. SelectSimilarCmd needs setting after constructor is called.
        /// </remarks>
        public Type EntityType { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether [match all type].
        /// </summary>
        /// <value>
        /// <c>true</c> if [match all type]; otherwise, <c>false</c>.
        /// </value>
        public bool MatchAllType { get; set; }

        readonly List<uint> unusedAttributeSerials;

        /// <summary>
        /// Gets or sets the properties to match.
        /// </summary>
        /// <value>
        /// The properties to match.
        /// </value>
        public PropertyItem PropertiesToMatch { get; private set; }

        /// <summary>
        /// Gets or sets the properties can use.
        /// </summary>
        /// <value>
        /// The properties can use.
        /// </value>
        public PropertyItem PropertiesCanUse { get; private set; }

        readonly Dictionary<IAttributeBase, bool> featureAttributes;

        /// <summary>
        /// Gets the feature attributes.
        /// </summary>
        /// <value>
        /// The feature attributes.
        /// Key: Used attribute or unused attribute.
        /// Boolean value: True means the attribute is used, false means it is unused.
        /// </value>
        public Dictionary<IAttributeBase, bool> FeatureAttributes =>featureAttributes;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertiesSetting"/> class.
        /// </summary>
        /// <remarks>
        /// Set EntityType to null. Because SelectSimilarCmd constructor need this object firstly. SelectSimilarCmd need EntityType later.
        /// </remarks>
        public PropertiesSetting()
        {
            EntityType = null;
            unusedAttributeSerials = new List<uint>();
            PropertiesToMatch = AllProperties;
            PropertiesCanUse = AllProperties;
            featureAttributes = new Dictionary<IAttributeBase, bool>();
        }

        /// <summary>
        /// Loads the match properties setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public void LoadMatchPropertiesSetting(ICommandSettings setting)
        {
            if (!setting.GetBoolean("MatchProperties_MatchAllProperty", true))
                PropertiesToMatch = (PropertyItem)(setting.GetInt32("MatchProperties_MatchedProperty", (int)PropertiesCanUse) & (int)PropertiesCanUse);
            else
                PropertiesToMatch = PropertiesCanUse;

            MatchAllType = setting.GetBoolean("MatchProperties_MatchAllObject", true);

            LoadUnusedAttributes(setting, "MatchProperties_UnusedAttributes");
        }

        /// <summary>
        /// Loads the select similar setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public void LoadSelectSimilarSetting(ICommandSettings setting)
        {
            if (!setting.GetBoolean("SelectSimilar_SelectAllProperty", true))
                PropertiesToMatch = (PropertyItem)(setting.GetInt32("SelectSimilar_SelectProperty", (int)PropertiesCanUse) &
                                                   (int)PropertiesCanUse);
            else
                PropertiesToMatch = PropertiesCanUse;

            LoadUnusedAttributes(setting, "SelectSimilar_UnusedAttributes");
        }

        void LoadUnusedAttributes(ICommandSettings settings, string key)
        {
            string serialsText = settings.GetString(key, string.Empty);
            if (string.IsNullOrEmpty(serialsText))
                return;

            string[] serialTexts = serialsText.Split('.');
            for (int index = 0; index < serialTexts.Length; ++index)
            {
                if (uint.TryParse(serialTexts[index], out uint unusedSerial))
                    unusedAttributeSerials.Add(unusedSerial);
            }
        }

        /// <summary>
        /// Saves the match properties setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public void SaveMatchPropertiesSetting(ICommandSettings setting)
        {
            setting.SetBoolean("MatchProperties_MatchAllProperty", PropertiesToMatch == PropertiesCanUse);
            
            setting.SetBoolean("MatchProperties_MatchAllObject", MatchAllType);

            setting.SetInt32("MatchProperties_MatchedProperty", (int) AllProperties & ~((int) PropertiesCanUse & ~(int) PropertiesToMatch));

            SaveUnusedAttributes(setting, "MatchProperties_UnusedAttributes");
        }

        /// <summary>
        /// Saves the select similar setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public void SaveSelectSimilarSetting(ICommandSettings setting)
        {
            setting.SetBoolean("SelectSimilar_SelectAllProperty", PropertiesToMatch == PropertiesCanUse);

            setting.SetInt32("SelectSimilar_SelectProperty", (int)AllProperties & ~((int)PropertiesCanUse & ~(int)PropertiesToMatch));

            SaveUnusedAttributes(setting, "SelectSimilar_UnusedAttributes");
        }

        void SaveUnusedAttributes(ICommandSettings settings, string key)
        {
            foreach ((uint attributeSerial, bool isUsed) in from x in FeatureAttributes
                                                 select (((IUnique)x.Key.Definition).SerialNumber, x.Value))
            {
                if (isUsed)
                    unusedAttributeSerials.Remove(attributeSerial);
                else if (!unusedAttributeSerials.Any(serial => serial == attributeSerial))
                    unusedAttributeSerials.Add(attributeSerial);
            }
            if (!unusedAttributeSerials.Any())
                return;

            string serialsText = string.Empty;
            foreach (uint unusedSerial in unusedAttributeSerials)
                serialsText = serialsText + unusedSerial + ".";
            settings.SetString(key, serialsText);
        }
        /// <summary>
        /// Sets the entity, SelectSimilarCmd, MatchPropertiesCmd use.
        /// Features may share the same properties, but not all features include those properties.
        /// For example: Feature code can be empty, and attribute not exist.
        /// So each time reset entity, no matter it exist or not, all property should use detect
        /// pass entity properties in PropertiesCanUse.
        /// </summary>
        /// <param name="entity">The entity. The point or linestring for MatchProperties, or a specific point, linestring, or arc for SelectSimilarCmd.</param>
        /// <param name="selectMode">If true, the SelectSimilarCmd sends this setting.</param>
        public void SetEntity(ISnapIn entity, bool selectMode)
        {
            foreach ((uint attributeSerial, bool isUsed) in
                from x in FeatureAttributes
                select (((IUnique)x.Key.Definition).SerialNumber, x.Value))
            {
                if (isUsed)
                    unusedAttributeSerials.Remove(attributeSerial);
                else if (!unusedAttributeSerials.Any(a => a == attributeSerial))
                    unusedAttributeSerials.Add(attributeSerial);
            }
            FeatureAttributes.Clear();

            if (entity == null)
            {
                EntityType = null;
                PropertiesCanUse = AllProperties;
                return;
            }

            bool matchedAllProperties = EntityType != null && PropertiesCanUse == PropertiesToMatch;
            EntityType = entity.GetType();
            PropertiesToMatch = AllProperties & ~(PropertiesCanUse & ~PropertiesToMatch);
            PropertiesCanUse = 0;
            foreach (PropertyItem e in Enum.GetValues(typeof(PropertyItem)))
            {
                if (PropertiesHelper.GetPropertyGuid(entity, e, selectMode).Any(a => PropertiesHelper.GetProperty(a, entity, EntityType) != null))
                    PropertiesCanUse |= e;
            }
            PropertiesToMatch &= PropertiesCanUse;

            if (matchedAllProperties || PropertiesToMatch == 0)
                PropertiesToMatch = PropertiesCanUse;

            if (CanUse(PropertyItem.FeatureAttributes) && PropertiesHelper.GetProperty(InvariantFieldIds.FeatureAttribute, entity, EntityType) is List<IAttributeBase> attrs)
            {
                foreach (IAttributeBase attr in attrs)
                    FeatureAttributes.Add(attr, unusedAttributeSerials.Any(check => check == ((IUnique)attr.Definition).SerialNumber) == false);
            }
        }

        /// <summary>
        /// Add property into "UsedProperty"
        /// </summary>
        /// <param name="item">Changed item.</param>
        public void AddProperty(PropertyItem item)
        {
            PropertiesToMatch |= PropertiesCanUse & item;
        }

        /// <summary>
        /// Remove property from "UsedProperty"
        /// </summary>
        /// <param name="item">The item.</param>
        public void RemoveProperty(PropertyItem item)
        {
            PropertiesToMatch &= ~item;
        }

        /// <summary>
        /// Checks whether the item is in "UsedProperty".
        /// </summary>
        /// <param name="item"> Checked item.</param>
        /// <returns>
        /// True if this item in "UsedProperty".
        /// </returns>
        public bool NeedMatch(PropertyItem item)
        {
            return IsSame(PropertiesToMatch, item);
        }

        /// <summary>
        /// Checks whether the item is in "CanUseProperty".
        /// </summary>
        /// <param name="item">Checked item.</param>
        /// <returns>
        /// True if this item in "CanUseProperty".
        /// </returns>
        public bool CanUse(PropertyItem item)
        {
            return IsSame(PropertiesCanUse, item);
        }

        /// <summary>
        /// Checks whether all flags of item2 are contained in item1.
        /// </summary>
        /// <param name="item1">The item1.</param>
        /// <param name="item2">The item2.</param>
        /// <returns>True if two item should match after &amp;.</returns>
        public bool IsSame(PropertyItem item1, PropertyItem item2)
        {
            return (item1 & item2) == item2;
        }

        /// <summary>
        /// Gets all use property unique.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="selectMode">if set to <c>true</c> [select mode].</param>
        /// <param name="matchFeatureCodesSeparately">if set to <c>true</c> [match feature codes separately].</param>
        /// <param name="matchAttribute">if set to <c>true</c> [match attribute].</param>
        /// <returns></returns>
        public Guid[] GetAllUsePropertyGuid(object entity, bool selectMode, out bool matchFeatureCodesSeparately, out bool matchAttribute)
        {
            matchFeatureCodesSeparately = false;
            if (!selectMode && !(entity is Brimeto.Vce.Coordinates.Point))
                matchFeatureCodesSeparately = NeedMatch(PropertyItem.FeatureCode);
            matchAttribute = NeedMatch(PropertyItem.FeatureAttributes);

            List<Guid> arr = new List<Guid>();
            foreach (PropertyItem e in Enum.GetValues(typeof(PropertyItem)))
            {
                if (e == PropertyItem.FeatureAttributes)
                    continue;

                if (e == PropertyItem.FeatureCode && matchFeatureCodesSeparately)
                    continue;

                if (!NeedMatch(e))
                    continue;
                arr.AddRange(PropertiesHelper.GetPropertyGuid(entity, e, selectMode));
            }
            return arr.ToArray();
        }
    }
}
