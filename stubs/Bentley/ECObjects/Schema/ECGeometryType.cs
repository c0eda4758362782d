// Stand-in for Bentley.ECObjects.Schema.ECGeometryType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECGeometryType : ECPrimitiveType
    {
        public ECGeometryType() : base("Bentley.Geometry.Common.IGeometry") { }
        public override object Parse(string text) { return text; }
    }
}
