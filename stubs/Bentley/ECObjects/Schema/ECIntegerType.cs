// Stand-in for Bentley.ECObjects.Schema.ECIntegerType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECIntegerType : ECPrimitiveType
    {
        public ECIntegerType() : base("int") { }
        public override object Parse(string text) { return int.Parse(text, System.Globalization.CultureInfo.InvariantCulture); }
    }
}
