// Stand-in for the CAD system's Itjp.Ijcad.GraphicsInterface.SubEntityTraits: colour and layer used for what is drawn next.
namespace Itjp.Ijcad.GraphicsInterface
{
    public class SubEntityTraits
    {
        public short Color { get; set; }
        public int TrueColorValue { get; set; }
    }
}
