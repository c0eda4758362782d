/*
 * Point graphic whose point index starts at -1; its constructor sets the type to GraphPoint.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PointGraphicModel : BaseGraphicModel
    {
        public int PointIndex { get; set; } = -1;
        public PointGraphicModel()
        {
            Id = GraphicType.GraphPoint;
        }
    }
}
