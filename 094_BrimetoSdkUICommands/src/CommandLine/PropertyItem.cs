/*
 * Each property that can be compared gets its own bit, so a chosen set is combined with bitwise OR
 * and tested with bitwise AND.
 */
using System;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// The properties MatchProperties and SelectSimilar compare, one bit each (PropertiesSetting.AllProperties is every bit).
    /// </summary>
    [Flags]
    public enum PropertyItem
    {
        Layer = 1 << 0,
        FeatureCode = 1 << 1,
        FeatureStatus = 1 << 2,
        FeatureAttributes = 1 << 3,
        /// <summary>
        /// FeatureAttribute reuses the FeatureAttributes bit, so the two are the same value and
        /// can't be told apart.
        /// </summary>
        FeatureAttribute = FeatureAttributes,
        FeatureBlockName = 1 << 4,
        LinetypeGroup = 1 << 5,
        LinetypeScale = 1 << 6,
        LinetypeThickness = 1 << 7,
        TextStyle = 1 << 8,
        LabelName = 1 << 9,
        LabelingStyle = 1 << 10,
        LabelingAppearance = 1 << 11,
        DimenstionStyle = 1 << 12,
        DimensionColor = 1 << 13,
        BlockScale = 1 << 14,
        /// <summary>
        /// Bits 0 to 15 are all used, so every flag together is 65535.
        /// </summary>
        BlockRotation = 1 << 15,
    }
}
