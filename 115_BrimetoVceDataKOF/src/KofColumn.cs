namespace Brimeto.Vce.Data.KOF
{
    /// <summary>Column values of the KOF and IREDES readers.</summary>
    internal static class KofColumn
    {
        /// <summary>A value the file did not give.</summary>
        internal const double NoData = double.NaN;
    }
}
