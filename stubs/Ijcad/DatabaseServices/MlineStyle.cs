// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.MlineStyle: a multiline style (its lines and fill), kept in the multiline style dictionary.
using Itjp.Ijcad.Colors;

namespace Itjp.Ijcad.DatabaseServices
{
    public class MlineStyle : DBObject
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public MlineStyleElementCollection Elements { get; } = new MlineStyleElementCollection();
        public Color FillColor { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        public bool Filled { get; set; }
    }
}
