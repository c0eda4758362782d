/*
 * Rectangle graphic that stores a height; its constructor sets the type to GraphRect2.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class Rect2GraphicModel : BaseGraphicModel
    {
        public double RectangleHeight { get; set; }
        public Rect2GraphicModel()
        {
            Id = GraphicType.GraphRect2;
        }
    }
}
