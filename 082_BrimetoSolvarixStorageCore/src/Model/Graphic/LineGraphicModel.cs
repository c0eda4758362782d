/*
 * Line graphic with no extra data; its constructor sets the type to GraphLine.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class LineGraphicModel : BaseGraphicModel
    {
        public LineGraphicModel()
        {
            Id = GraphicType.GraphLine;
        }
    }
}
