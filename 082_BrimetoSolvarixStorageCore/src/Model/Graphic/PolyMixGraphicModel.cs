/*
 * Mixed poly graphic holding element models, null until assigned; its constructor sets the type to
 * GraphPolyMix.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PolyMixGraphicModel : BaseGraphicModel
    {
        public List<PolyMixElementModel> PolyMixElementList { get; set; }

        public PolyMixGraphicModel()
        {
            Id = GraphicType.GraphPolyMix;
        }
    }
}
