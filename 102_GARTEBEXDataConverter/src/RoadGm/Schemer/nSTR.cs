namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// The values of a curve's direction attribute (compared upper-cased).
    /// </summary>
    internal static class nSTR
    {
        internal const string Direction_CW = "CW";
        internal const string Direction_CCW = "CCW";
    }
}
