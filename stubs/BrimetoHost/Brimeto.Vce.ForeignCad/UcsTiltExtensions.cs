// Stand-in for the host application's SDK's extension form of UCSHelper.GetUcsTiltTo: how the plane of an entity lies to a view's UCS.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public static class UcsTiltExtensions
    {
        public static UCSHelper.UcsTilt GetUcsTiltTo(this IHaveUcs entity, Matrix4D ucsToWorld) => UCSHelper.GetUcsTiltTo(entity, ucsToWorld);
    }
}
