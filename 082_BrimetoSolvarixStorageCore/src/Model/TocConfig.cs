/*
 * TOC item settings whose defaults are an empty name, an opacity of 1.0, visible, and the
 * transparent color switched off.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class TocConfig
    {
        public string TOCItemName { get; set; } = string.Empty;
        public TocType TOCType { get; set; }
        public bool UseTransparentColor { get; set; }
        public uint TransparentColor { get; set; } = 0xFF000000;
        public double Opacity { get; set; } = 1.0;
        public bool Visible { get; set; } = true;
    }
}
