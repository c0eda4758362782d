/*
 * Graphic carrying a text specification; its constructor sets the type to GraphPermStn.
 */
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PermStrGraphicModel : BaseGraphicModel
    {
        public TextSpecification TextSpecification { get; set; }
        public PermStrGraphicModel()
        {
            Id = GraphicType.GraphPermStn;
        }
    }
}
