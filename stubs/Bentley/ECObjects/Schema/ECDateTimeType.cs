// Stand-in for Bentley.ECObjects.Schema.ECDateTimeType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECDateTimeType : ECPrimitiveType
    {
        public ECDateTimeType() : base("dateTime") { }
        public override object Parse(string text) { return System.DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind); }
        public override string Format(object value) { return ((System.DateTime)value).ToString("o", System.Globalization.CultureInfo.InvariantCulture); }
    }
}
