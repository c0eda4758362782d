/*
 * Text graphic with a text specification and an override-layer flag; its constructor sets the type
 * to GraphText.
 */
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class TextGraphicModel : BaseGraphicModel
    {
        public bool OverrideLayer { get; set; }
        public TextSpecification TextSpecification { get; set; }
        public TextGraphicModel()
        {
            Id = GraphicType.GraphText;
        }
    }
}
