/*
 * Text style pairing a text color with a TextSpecification, which stays null until assigned.
 */
using System.Drawing;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StyleTextModel : StyleModel
    {
        public Color TextColor { get; set; }
        public TextSpecification TextSpecification { get; set; }
    }
}
