/*
 * Data holder describing one feature: names for its layer, style, area style, GIS table and
 * symbol, a default point code, size values and flags.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Feature
{
    public class FeatureModel
    {
        public string Name { get; set; } = string.Empty;
        public string LayerName { get; set; } = string.Empty;
        public string StyleName { get; set; } = string.Empty;
        public string AreaStyleName { get; set; } = string.Empty;
        public string GisName { get; set; } = string.Empty;
        public string DefaultPointCode { get; set; } = string.Empty;
        /// <summary>
        /// Height, Width and RotationOrRadius start at -1 rather than zero, while every string
        /// member starts empty rather than null.
        /// </summary>
        public double Height { get; set; } = -1;
        public double Width { get; set; } = -1;
        public double RotationOrRadius { get; set; } = -1;
        public string SymbolName { get; set; } = string.Empty;
        public bool IsFavorite { get; set; }
        public EscodeFeature EscodeFeature { get; set; }
        public EscodeType EscodeType { get; set; }
        public bool PostAdjust { get; set; }
    }
}
