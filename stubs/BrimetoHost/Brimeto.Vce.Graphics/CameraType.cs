// Stand-in for Brimeto.Vce.Graphics.CameraType of the host application's SDK: the kind of camera a view draws with.
namespace Brimeto.Vce.Graphics
{
    /// <summary>The kind of camera a view draws with.</summary>
    public enum CameraType
    {
    }
}
