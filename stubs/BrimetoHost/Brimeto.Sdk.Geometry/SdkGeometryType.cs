// Stand-in for Brimeto.Sdk.Geometry.SdkGeometryType of the host application's SDK: the kind of geometry a feature has.
namespace Brimeto.Sdk.Geometry
{
    public enum SdkGeometryType
    {
        Point,
        Curve,
        Surface
    }
}
