// Stand-in for Bentley.ECObjects.Schema.ECPointType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECPointType : ECPrimitiveType
    {
        public ECPointType() : base("point3d") { }
        public override object Parse(string text) { return text; }
    }
}
