/*
 * Polyline graphic with a fill flag; its constructor sets the type to GraphPolyPolyline.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PolyLineGraphicModel : BaseGraphicModel
    {
        public bool FillMe { get; set; }
        public PolyLineGraphicModel()
        {
            Id = GraphicType.GraphPolyPolyline;
        }
    }
}
