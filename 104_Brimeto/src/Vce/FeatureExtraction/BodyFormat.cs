namespace Brimeto.Vce.FeatureExtraction
{
    // Names (with the body version they came in) under which the feature extraction members write their bodies.
    internal static class BodyFormat
    {
        public const string ConditionType_0_1 = "ConditionType";
        public const string ClfType_0_1 = "ClfType";
        public const string Severity_0_1 = "Severity";
        public const string Area_0_1 = "Area";
        public const string GridSize_0_12 = "GridSize";
        public const string TextStyleSerial_0_13 = "TextStyleSerial";
        public const string LabelLayerSerial_0_14 = "LabelLayerSerial";
    }
}
