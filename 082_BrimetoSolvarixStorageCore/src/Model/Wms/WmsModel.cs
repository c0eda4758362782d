/*
 * WMS layer settings; unlike TocConfig no defaults are set, so a new instance has null strings and
 * a null Box, Visible false and Opacity 0.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Core.Model.Wms
{
    public class WmsModel
    {
        public string Source { get; set; }
        public string Layer { get; set; }
        public string Crs { get; set; }
        public float Brightness { get; set; }
        public bool Visible { get; set; }
        public string Format { get; set; }
        public string Exception { get; set; }
        public string Style { get; set; }
        public string Version { get; set; }
        public RectangleBoxModel Box { get; set; }
        public string ColorConfiguration { get; set; }
        public bool UseTransparentColor { get; set; }
        public uint TransparentColor { get; set; }
        public float Opacity { get; set; }
    }
}
