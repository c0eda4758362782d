// Stand-in for Bentley.ECObjects.Schema.ECStringType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECStringType : ECPrimitiveType
    {
        public ECStringType() : base("string") { }
        public override object Parse(string text) { return text; }
    }
}
