// Stand-in for Brimeto.Vce.Interfaces.IPointIDProvider of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces
{
    /// <summary>Something that names the point it belongs to.</summary>
    public interface IPointIDProvider
    {
        string PointID { get; }
    }
}
