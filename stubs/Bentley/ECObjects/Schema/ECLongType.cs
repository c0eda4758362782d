// Stand-in for Bentley.ECObjects.Schema.ECLongType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECLongType : ECPrimitiveType
    {
        public ECLongType() : base("long") { }
        public override object Parse(string text) { return long.Parse(text, System.Globalization.CultureInfo.InvariantCulture); }
    }
}
