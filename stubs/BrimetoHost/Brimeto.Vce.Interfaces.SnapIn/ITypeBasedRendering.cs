// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ITypeBasedRendering of the host application's SDK: a view filter's display setting for one member type.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface ITypeBasedRendering
    {
        /// <summary>The serial number of the member type (its imitation entity type).</summary>
        uint ImitationTypeSerial { get; }
        bool Visible { get; set; }
    }
}
