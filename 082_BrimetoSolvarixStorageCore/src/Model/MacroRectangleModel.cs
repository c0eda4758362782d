/*
 * Rectangle settings with a name, a 1 by 1 default size and zero rotation. YAlignment starts at
 * Far, while XAlignment takes the enum's zero value.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class MacroRectangleModel
    {
        public string Name { get; set; } = "";
        public double Width { get; set; } = 1;
        public double Height { get; set; } = 1;
        public double Rotation { get; set; } = 0;
        public StringAlignment XAlignment { get; set; }
        public StringAlignment YAlignment { get; set; } = StringAlignment.Far;
    }
}
