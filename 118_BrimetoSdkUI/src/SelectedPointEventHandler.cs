/*
 * A callback that passes a receiver object and a chosen Point3D.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    public delegate void SelectedPointEventHandler(object receiver, Point3D point);
}
