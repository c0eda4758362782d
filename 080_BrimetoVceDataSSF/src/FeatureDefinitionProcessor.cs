/*
 * Converts the feature types of an SSF data dictionary into feature definitions in a given block,
 * and gives helpers for reading SSF values and formats. ConvertFeatures builds one definition per
 * feature type through CreateFeatureDefinition and records it in the static
 * Importer.SsfSchemaMappings, keyed by dictionary ID code. That mapping must be set before
 * ConvertFeatures runs; Importer assigns a fresh one just before each call. IsDefined and
 * FindAttributeType are independent helpers for sentinel values and attribute type lookup.
 */
using System;
using Brimeto.Sdk;
using Brimeto.Sdk.Configuration;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Features.FeatureDefinitions;
using Brimeto.Vce.Coordinates.Interfaces.Towgs84Entities;
using Brimeto.Vce.Coordinates.Towgs84.Entities;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Entities2;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using IFeatureDefinition = Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureDefinition;

namespace Brimeto.Vce.Data.SSF
{
    internal partial class FeatureDefinitionProcessor
    {
        #region Private Members
        /// <summary>
        /// Sentinel magnitude: IsDefined treats any value at or beyond plus or minus this as
        /// undefined.
        /// </summary>
        protected const double undefinedValue = 1E308;
        #endregion Private Members

        #region Feature Definition Import

        /// <summary>
        /// This method creates feature definitions corresponding to
        /// the features in a single feature definition block in a
        /// single SSF data dictionary file.
        /// It is called once for each block of feature definitions in the SSF file.        
        /// </summary>
        public void ConvertFeatures(Project project, IFeatureDefinitionBlock featDefBlock, SSF_FeatureTypeItem[] SSFFeatures)
        {
            // A definition is created for every feature type, including those whose ID code is a
            // duplicate.
            foreach (SSF_FeatureTypeItem featureType in SSFFeatures)
            {
                IFeatureDefinition newLibraryFeature = CreateFeatureDefinition(featDefBlock, featureType, project);
                // Only the first definition for a given ID code is kept in the mapping, so later
                // duplicates are created but not referenced by code.
                if (Importer.SsfSchemaMappings.FeatureReference.ContainsKey(featureType.DictionaryItem.IdCode) == false)
                {
                    Importer.SsfSchemaMappings.FeatureReference.Add(featureType.DictionaryItem.IdCode, newLibraryFeature);
                }
            }
        }

        protected bool IsDefined(double valueToCheck)
        {
            // Worked cases: 1E308 and -1E308 give false and 5.0 gives true; NaN gives true,
            // because the comparison with NaN is false.
            return !(Math.Abs(valueToCheck) >= undefinedValue);
        }

        public static AttributeTypes? FindAttributeType(DDFormat fileFormat)
        {
            // Null means no scalar mapping: menu types and any unlisted type end here.
            // AttributeTypes.None comes only from a Filename format whose Filename flag is false.
            switch (fileFormat.Type)
            {
                case SsfAttributeTypes.CharString:
                    return AttributeTypes.Int;
                case SsfAttributeTypes.Filename:
                    if (fileFormat.Filename)
                    {
                        return AttributeTypes.String;
                    }
                    else
                    {
                        return AttributeTypes.None;
                    }
                case SsfAttributeTypes.IEEE_DOUBLE:
                    return AttributeTypes.Value;
                case SsfAttributeTypes.IEEE_SINGLE:
                    return AttributeTypes.Double;
                case SsfAttributeTypes.Packed_Float:
                   return AttributeTypes.Float;
                case SsfAttributeTypes.Decimeter:
                    // Callers passing a Decimeter format must be ready for
                    // NotImplementedException.
                    throw new NotImplementedException("There is no corresponding definition in SPS for the VCE type 'Decimeter'");
                case SsfAttributeTypes.BlockMenu:
                case SsfAttributeTypes.ExtensibleEnumeratedMenu:
                    return null;

                default:
                    return null;
            }
        }
        #endregion
    }
}
