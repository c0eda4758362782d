/*
 * Point style that adds point and symbol colors, a point style string, and the symbol's name,
 * width, height and rotation to the base id and name.
 */
using System.Drawing;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StylePointModel : StyleModel
    {
        public Color PointColor { get; set; }
        public string PointStyle { get; set; }
        public Color SymbolColor { get; set; }
        public string SymbolName { get; set; }
        public double SymbolWidth { get; set; }
        public double SymbolHeight { get; set; }
        public double SymbolRotation { get; set; }
    }
}
