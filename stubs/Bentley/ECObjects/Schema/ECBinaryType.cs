// Stand-in for Bentley.ECObjects.Schema.ECBinaryType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECBinaryType : ECPrimitiveType
    {
        public ECBinaryType() : base("binary") { }
        public override object Parse(string text) { return System.Convert.FromBase64String(text); }
        public override string Format(object value) { return System.Convert.ToBase64String((byte[])value); }
    }
}
