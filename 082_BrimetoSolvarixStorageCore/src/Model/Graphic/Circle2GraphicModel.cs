/*
 * Graphic with no extra data; its constructor sets the type to GraphCircle2.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class Circle2GraphicModel : BaseGraphicModel
    {
        public Circle2GraphicModel()
        {
            Id = GraphicType.GraphCircle2;
        }
    }
}
