// Stand-in for Brimeto.Vce.Graphics.IThreeDView of the host application's SDK: a 3-D view (plain: the direction it looks along).
namespace Brimeto.Vce.Graphics
{
    public interface IThreeDView
    {
        Brimeto.Vce.Geometry.Vector3D ViewDirection { get; set; }

        /// <summary>Raised when the view's camera changes.</summary>
        event System.EventHandler WindowViewChanged;
    }
}
