/*
 * Builds a list of feature types, each holding its attributes and their menu items, from the data
 * dictionary records that the SsfBaseReader base class passes to these override hooks while
 * reading the file. Dictionary items are grouped in order: a feature item opens a new feature
 * type, and later attribute, menu, format, condition, symbol and defaults records attach to the
 * most recent feature or attribute. A pending feature is added to the list only when the next
 * feature begins, when glyph data arrives or when the dictionary ends. Separately, begin and end
 * feature tokens drive a two-level nesting state machine that rejects unsupported nesting and
 * unmatched ends.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Brimeto.Vce.Data.SSF
{
    /// <summary>
    /// Helper class to decode FeatureDefinition
    /// </summary>
    internal class SsfFeatureDefinitionReader : SsfBaseReader
    {
        public SsfFeatureDefinitionReader(String filePath) : base(filePath)
        {

        }

        /// <summary>
        /// Result list; ReadDataDictionary replaces it before each read, so results from an earlier
        /// read are not mixed in.
        /// </summary>
        List<SSF_FeatureTypeItem> _SSF_FeatureTypeItems = new List<SSF_FeatureTypeItem>();
        SSF_FeatureTypeItem _currentFeatureType = null;
        SSF_AttributeItem _currentAttribute = null;
        bool m_saved_in_feature = false;
        /// <summary>
        /// Adds the pending feature type to the result list if there is one, then clears both
        /// cursors so a later attribute cannot attach to a finished feature.
        /// </summary>
        private void SaveFeatureTypeItem()
        {
            if (_currentFeatureType != null)
            {
                _SSF_FeatureTypeItems.Add(_currentFeatureType);
            }
            _currentAttribute = null;
            _currentFeatureType = null;
        }

        enum FeatureState
        {
            OutsideFeature,
            NormalFeature,
            NestedFeature
        }

        bool InsideFeature
        {
            get
            {
                // Both NormalFeature and NestedFeature compare greater than OutsideFeature, so
                // this is true at either depth.
                return (FeatureState)inside_feature > FeatureState.OutsideFeature;
            }
        }

        bool InNestedFeature
        {
            get
            {
                return (FeatureState)inside_feature == FeatureState.NestedFeature;
            }
        }

        object _CurrentAttributeObject
        {
            get
            {
                // Returns the nested object in every state other than NormalFeature, including
                // OutsideFeature.
                return ((FeatureState)inside_feature) == FeatureState.NormalFeature ? _CurrentFeatureAttributeObject : _NestedFeatureAttributeObject;
            }
        }

        object _NestedFeatureAttributeObject = null;
        object _CurrentFeatureAttributeObject = null;

        FeatureState inside_feature = FeatureState.OutsideFeature;
        /// <summary>
        /// Records whether the top-level feature had geometry type geometry; a second level is
        /// refused in that case.
        /// </summary>
        bool m_nested_previousIncluded;
        bool m_nested_included;
        bool m_ignoreFeature = false;
        /// <summary>
        /// Keeps only one earlier ignore flag, which is enough for the two levels of nesting
        /// allowed.
        /// </summary>
        bool m_previousIgnoreFeature = false;

        /// <summary>
        /// Read a Survey Controller Data Dictionary File. 
        /// </summary>
        internal List<SSF_FeatureTypeItem> ReadDataDictionary(Brimeto.Sdk.UserInterfaces.IImportInformation importInformation)
        {
            _SSF_FeatureTypeItems = new List<SSF_FeatureTypeItem>();

            // The base reader calls the Process overrides below while reading; ProcessEndDD is
            // where the last feature type gets saved.
            Read(importInformation);

            return this._SSF_FeatureTypeItems;
        }

        protected override void ProcessDDData(DictionaryItem aDictionaryItem)
        {
            switch (aDictionaryItem.UseFor)
            {
                case DictionaryItemType.DDT_FEATURE:
                    // Adds the previous feature type to the list before starting the new one.
                    SaveFeatureTypeItem();
                    _currentFeatureType = new SSF_FeatureTypeItem();
                    _currentFeatureType.AttributeItems = new List<SSF_AttributeItem>();
                    _currentFeatureType.DictionaryItem = aDictionaryItem;
                    break;
                case DictionaryItemType.DDT_ATTRIBUTE:
                    {
                        _currentAttribute = new SSF_AttributeItem();
                        _currentAttribute.DictionaryItems = new List<DictionaryItem>();
                        // Requires that a feature item came first, because _currentFeatureType is
                        // dereferenced without a null check.
                        _currentFeatureType.AttributeItems.Add(_currentAttribute);
                        _currentAttribute.DictionaryItems.Add(aDictionaryItem);
                    }
                    break;
                case DictionaryItemType.DDT_MENU_ITEM:
                    {
                        SSF_MenuItem aMenuItem = new SSF_MenuItem();
                        aMenuItem.DictionaryItem = aDictionaryItem;
                        // Creates the menu list on first use, so attributes with no menu items
                        // keep MenuItems as null.
                        if (_currentAttribute.MenuItems == null)
                            _currentAttribute.MenuItems = new List<SSF_MenuItem>();
                        _currentAttribute.MenuItems.Add(aMenuItem);
                    }
                    break;
                default:
                    // ignore other DD item types
                    break;
            }
        }
        protected override void ProcessDDFormat(DDFormat format)
        {
            // Each call creates a new list, so the attribute ends up holding only the most recent
            // format.
            _currentAttribute.DDFormats = new List<DDFormat>();
            _currentAttribute.DDFormats.Add(format);
        }

        protected override void ProcessEndDD()
        {
            SaveFeatureTypeItem();
            StopReading = true;
        }

        protected override bool ProcessDDSymbol(BinaryReader input)
        {
            // Reads a byte count equal to the full stream length, so the whole record is taken
            // when the stream starts at position 0.
            int numberBytes = (int)input.BaseStream.Length;
            byte[] symbolRecord = input.ReadBytes(numberBytes);
            if (_currentFeatureType != null)
            {
                _currentFeatureType.SymbolRecord = symbolRecord;
            }
            return true;
        }
        protected override bool ProcessDDCondition(BinaryReader input)
        {
            int numberBytes = (int)input.BaseStream.Length;
            byte[] conditionRecord = input.ReadBytes(numberBytes);
            if (_currentAttribute != null)
            {
                _currentAttribute.ConditionRecord = conditionRecord;
            }
            return true;
        }
        protected override bool ProcessFeatureDefaults(BinaryReader input)
        {
            int numberBytes = (int)input.BaseStream.Length;
            byte[] FeatureDefaults = input.ReadBytes(numberBytes);
            if (_currentFeatureType != null)
            {
                _currentFeatureType.FeatureDefaultsRecord = FeatureDefaults;
            }
            return true;
        }

        protected override void ProcessGlyphData(byte[] v)
        {
            SaveFeatureTypeItem();
            // Gives the glyph to the first saved feature that has a symbol record but no glyph
            // yet. For example, with A (symbol and glyph), B (no symbol) and C (symbol only), C
            // receives it.
            foreach (SSF_FeatureTypeItem fti in _SSF_FeatureTypeItems)
            {
                if (fti.SymbolRecord != null)
                {
                    if (fti.GlyphRecord == null)
                    {
                        fti.GlyphRecord = v;
                        break;
                    }
                }
            }
        }

        protected override void ProcessBeginFeature(SsfFeatureStatus feature_status, SsfGeometryType geom_type, bool include_in_output, bool display_in_menu, float feature_interval)
        {
            // A third Begin while already nested is refused.
            if (InNestedFeature)
            {
                throw new Exception("Nested Features greater than 2 levels deep are not supported");
            }
            m_previousIgnoreFeature = m_ignoreFeature;
            m_ignoreFeature = UpdateIgnoreFeature(feature_status, include_in_output);

            // An ignored feature leaves the nesting state unchanged, so its End only restores the
            // ignore flag.
            if (m_ignoreFeature)
                return;

            m_saved_in_feature = (geom_type == SsfGeometryType.geometry);

            // Opening a top-level feature: record its geometry flag and enter NormalFeature.
            if (InsideFeature == false)
            {
                m_nested_previousIncluded = m_saved_in_feature;
                inside_feature = FeatureState.NormalFeature;
                return;
            }
            // Example: the outer feature had geometry type geometry, so any non-ignored inner
            // Begin throws; otherwise the state moves to NestedFeature.
            if (m_nested_previousIncluded)
            {
                throw new Exception("Nested Features greater than 2 levels deep are not supported");
            }
            inside_feature = FeatureState.NestedFeature;
            m_nested_included = m_saved_in_feature;
        }



        /// <summary>
        /// Returns true when include_in_output is set or the status is Rejected or Monumented, and
        /// false for any other status.
        /// </summary>
        private bool UpdateIgnoreFeature(SsfFeatureStatus feature_status, bool include_in_output)
        {
            if (include_in_output)
                return true;

            if (feature_status == SsfFeatureStatus.Rejected)
                return true;
            if (feature_status == SsfFeatureStatus.Monumented)
                return true;
            return false;
        }

        protected override void ProcessEndFeature()
        {
            // The ignore flag is restored before the early return, so the enclosing feature's
            // ignore state comes back after an ignored child ends.
            bool tmp = m_ignoreFeature;
            m_ignoreFeature = m_previousIgnoreFeature;

            if (tmp)
                return;

            if (InsideFeature == false)
            {
                throw new Exception("End of feature not expected");
            }

            // Closing a nested feature returns to NormalFeature and restores the outer feature's
            // geometry flag.
            if (InNestedFeature)
            {
                _NestedFeatureAttributeObject = null;
                m_saved_in_feature = m_nested_previousIncluded;
                inside_feature = FeatureState.NormalFeature;
                return;
            }

            _CurrentFeatureAttributeObject = null;
            inside_feature = FeatureState.OutsideFeature;
        }

        /// <summary>
        /// Attribute tokens inside an ignored feature are skipped, but outside any feature they
        /// throw.
        /// </summary>
        protected override void ProcessAttribute(String number)
        {
            if (m_ignoreFeature)
                return;
            if (InsideFeature == false)
            {
                throw new Exception("ATR Attribute must be between Feature Start Feature Tokens");
            }

        }

        /// <summary>
        /// Numeric and string values are not collected into the feature type list by this reader.
        /// </summary>
        protected override void ProcessNumericData(String number, float code, double aDouble)
        {

        }

        protected override void ProcessStringData(String number, float code, String aString, ushort obscured)
        {

        }

    }

}
