/*
 * Arc graphic that may be defined by a bulge value; its constructor sets the graphic type to
 * GraphArc.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class Arc3GraphicModel : BaseGraphicModel
    {
        public bool DefinedByBulge { get; set; }
        public double Bulge { get; set; }
        public Arc3GraphicModel()
        {
            Id = GraphicType.GraphArc;
        }
    }
}
