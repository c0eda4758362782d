// Stand-in for Brimeto.Vce.Gem.IModel3DBasic of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The basic view of a surface model.</summary>
    public interface IModel3DBasic
    {
        string Name { get; }

        /// <summary>The point of the surface above or below a plan position; false where the position is off the surface.</summary>
        bool PickSurface(Brimeto.Vce.Geometry.Point3D position, out Brimeto.Vce.Geometry.Point3D onSurface);
    }
}
