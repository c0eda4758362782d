/*
 * Flow line graphic carrying a poly specification, one element record and a list of element
 * records; its constructor sets the type to GraphFlowLine, and the other members stay null until
 * assigned.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class FlowLineGraphicModel : BaseGraphicModel
    {
        public PolyRecModel Specification { get; set; }
        public PolyElementRecModel PolyElementRec { get; set; }
        public List<PolyElementRecModel> PolyElementRecList { get; set; }
        public FlowLineGraphicModel()
        {
            Id = GraphicType.GraphFlowLine;
        }
    }
}
