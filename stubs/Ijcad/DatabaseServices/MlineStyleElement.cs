// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.MlineStyleElement: one line of a multiline style, offset from the centre.
using Itjp.Ijcad.Colors;

namespace Itjp.Ijcad.DatabaseServices
{
    public class MlineStyleElement
    {
        public MlineStyleElement(double offset, Color color, ObjectId linetype)
        {
            Offset = offset;
            Color = color;
            LinetypeId = linetype;
        }

        public double Offset { get; set; }
        public Color Color { get; set; }
        public ObjectId LinetypeId { get; set; }
    }
}
