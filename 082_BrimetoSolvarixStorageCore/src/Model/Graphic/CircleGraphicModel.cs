/*
 * Circle graphic that stores a radius; its constructor sets the type to GraphCircle.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class CircleGraphicModel : BaseGraphicModel
    {
        public double Radius { get; set; }
        public CircleGraphicModel()
        {
            Id = GraphicType.GraphCircle;
        }
    }
}
