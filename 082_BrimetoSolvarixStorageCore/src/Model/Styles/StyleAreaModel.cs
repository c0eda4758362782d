/*
 * Area style that adds a fill color, a fill style enum, a bitmap leaf name and an integer
 * transparency to the shared external id and name.
 */
using System.Drawing;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StyleAreaModel : StyleModel
    {
        public Color FillColor { get; set; }
        public LayerFillStyle LayerFillStyle { get; set; }
        public string FillBitmapLeafName { get; set; }
        public int FillTransparency { get; set; }
    }
}
