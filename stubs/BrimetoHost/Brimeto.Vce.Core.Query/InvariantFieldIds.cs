// Stand-in for Brimeto.Vce.Core.Query.InvariantFieldIds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>Ids of the fields the host's query dialogs know.</summary>
    public static class InvariantFieldIds
    {
        public static readonly Guid Name = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000001");
        public static readonly Guid Color = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000002");
        public static readonly Guid Layer = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000003");
        public static readonly Guid FillColor = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000004");
        public static readonly Guid FillTransparency = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000005");
        public static readonly Guid FeatureCodes = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000006");
        public static readonly Guid FeatureStatus = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000007");
        public static readonly Guid FeatureAttribute = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000008");
        public static readonly Guid LineStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000009");
        public static readonly Guid LineTypeScale = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000000a");
        public static readonly Guid LineWeight = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000000b");
        public static readonly Guid DrawSolidFill = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000000c");
        public static readonly Guid TextStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000000d");
        public static readonly Guid TextJustification = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000000e");
        public static readonly Guid TextHeight = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000000f");
        public static readonly Guid TextWidthFactor = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000010");
        public static readonly Guid TextObliqueAngle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000011");
        public static readonly Guid TextAutoFlip = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000012");
        public static readonly Guid TextWhiteOut = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000013");
        public static readonly Guid DimensionStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000014");
        public static readonly Guid DimensionArrowDirection = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000015");
        public static readonly Guid DimensionArrow1Type = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000016");
        public static readonly Guid DimensionArrow1Size = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000017");
        public static readonly Guid DimensionArrow2Type = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000018");
        public static readonly Guid DimensionArrow2Size = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000019");
        public static readonly Guid DimensionDrawExtensionLine1 = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000001a");
        public static readonly Guid DimensionDrawExtensionLine2 = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000001b");
        public static readonly Guid DimensionExtensionLineOffset = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000001c");
        public static readonly Guid DimensionExtensionLineStretch = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000001d");
        public static readonly Guid DimensionExtensionLineObliqueAngle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000001e");
        public static readonly Guid DimensionLineLength = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000001f");
        public static readonly Guid DimensionLineStretch = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000020");
        public static readonly Guid DimensionTextOrientation = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000021");
        public static readonly Guid DimensionTextPosition = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000022");
        public static readonly Guid PointLabelStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000023");
        public static readonly Guid LineLabelStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000024");
        public static readonly Guid PolygonLabelStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000025");
        public static readonly Guid PointLabelTableStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000026");
        public static readonly Guid LineLabelTableStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000027");
        public static readonly Guid PolygonLabelTableStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000028");
        public static readonly Guid DuplicatableName = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000029");
        public static readonly Guid Rotation = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000002a");
        public static readonly Guid XScaleFactor = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000002b");
        public static readonly Guid YScaleFactor = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000002c");
        public static readonly Guid ZScaleFactor = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000002d");
        public static readonly Guid Features = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000002e");
        public static readonly Guid BlockName = new Guid("5b1e7c6e-2f4a-4a8e-9a41-00000000002f");
    }
}
