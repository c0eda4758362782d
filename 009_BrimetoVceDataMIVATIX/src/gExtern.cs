namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// The GA reader's record tags of a cross-section file (a layer's station line, a point line, the height
    /// line). Their texts are in no file of the part, so they are unset and no record matches until they are given.
    /// </summary>
    internal static class gExtern
    {
        internal static string rMivatixCrossLayerTag;
        internal static string rMivatixCrossPtTag;
        internal static string rMivatixCrossHPlusMintus;
    }
}
