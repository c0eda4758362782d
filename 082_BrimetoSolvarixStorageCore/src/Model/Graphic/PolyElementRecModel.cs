/*
 * Settings for one poly element: its style, an auto-radius flag, element size, radius, scale, and
 * the TheTa1 and TheTa2 values.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PolyElementRecModel
    {
        public PolyelementStyle PolyElementStyle { get; set; }
        public bool AutoRadius { get; set; }
        public double ElementSize { get; set; }
        public double Radius { get; set; }
        public double Scale { get; set; }
        public double TheTa1 { get; set; }
        public double TheTa2 { get; set; }
    }
}
