// Stand-in for Bentley.ECObjects.Schema.ECDoubleType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECDoubleType : ECPrimitiveType
    {
        public ECDoubleType() : base("double") { }
        public override object Parse(string text) { return double.Parse(text, System.Globalization.CultureInfo.InvariantCulture); }
        public override string Format(object value) { return ((double)value).ToString("R", System.Globalization.CultureInfo.InvariantCulture); }
    }
}
