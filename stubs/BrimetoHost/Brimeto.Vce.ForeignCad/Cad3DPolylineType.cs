// Stand-in for Brimeto.Vce.ForeignCad.Cad3DPolylineType of the host application's SDK: whether a 3D polyline is closed.
namespace Brimeto.Vce.ForeignCad
{
    public enum Cad3DPolylineType
    {
        OpenPolyline,
        ClosedPolyline,
    }
}
