namespace Brimeto.Vce.FeatureExtraction.PCI
{
    // Names under which PciBase writes its body.
    internal static class PciPropertyName
    {
        public const string Layer = "Layer";
        public const string FillTransparency = "FillTransparency";
        public const string FillColor = "FillColor";
        public const string ChildsVisible = "ChildsVisible";
        public const string PolygonPoints = "PolygonPoints";
        public const string PolygonPointArray = "PolygonPointArray";
        public const string PciPointX = "X";
        public const string PciPointY = "Y";
        public const string PciPointZ = "Z";
        public const string Area = "Area";
        public const string PciScore = "PciScore";
    }
}
