// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A container whose members lie in one coordinate system.</summary>
    public interface ISpacialContainer
    {
        ICoordinateSystemDefinition CoordinateSystemDefinition { get; }
    }
}
