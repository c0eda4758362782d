/*
 * Graphic with no extra data; its constructor sets the type to GraphCircle3.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class Circle3GraphicModel : BaseGraphicModel
    {
        public Circle3GraphicModel()
        {
            Id = GraphicType.GraphCircle3;
        }
    }
}
