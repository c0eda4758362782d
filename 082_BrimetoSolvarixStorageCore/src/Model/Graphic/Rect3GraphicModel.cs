/*
 * Graphic with no extra data; its constructor sets the type to GraphRect3.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class Rect3GraphicModel : BaseGraphicModel
    {
        public Rect3GraphicModel()
        {
            Id = GraphicType.GraphRect3;
        }
    }
}
