using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Cable
{
    /// <summary>
    /// One attribute text of a symbol as it is to be packed: its text, visibility, alignment
    /// point, id and tag, with the position of the symbol it belongs to.
    /// </summary>
    public class AttrPackText
    {
        public AttrPackText(string text, bool invisible, Point3d alignmentPoint, ObjectId id, string tag, Point3d symbolPosition)
        {
            Text = text;
            Invisible = invisible;
            AlignmentPoint = alignmentPoint;
            Id = id;
            Tag = tag;
            SymbolPosition = symbolPosition;
        }

        public string Text { get; }
        public bool Invisible { get; }
        public Point3d AlignmentPoint { get; }
        public ObjectId Id { get; }
        public string Tag { get; }
        public Point3d SymbolPosition { get; }
    }
}
