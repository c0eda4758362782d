// Stand-in for the host application's SDK: the plain display setting of one member type in a view filter.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public class TypeBasedRendering : ITypeBasedRendering
    {
        public TypeBasedRendering(uint imitationTypeSerial) { ImitationTypeSerial = imitationTypeSerial; }
        public uint ImitationTypeSerial { get; }
        public bool Visible { get; set; } = true;
    }
}
