// Stand-in for Bentley.ECObjects.Schema.ECBooleanType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECBooleanType : ECPrimitiveType
    {
        public ECBooleanType() : base("boolean") { }
        public override object Parse(string text) { return bool.Parse(text); }
        public override string Format(object value) { return ((bool)value) ? "True" : "False"; }
    }
}
