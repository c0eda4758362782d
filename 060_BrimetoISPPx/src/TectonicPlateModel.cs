namespace Brimeto.IS.PPx
{
    /// <summary>
    ///     Represents tectonic plate motion models.
    /// </summary>
    public enum TectonicPlateModel : byte
    {
        /// <summary>
        ///     ITRF2005, same as the native RTX PNA4 solved plate motion model.
        /// </summary>
        ITRF2005 = 0,

        /// <summary>
        ///     NNR 56
        /// </summary>
        MORVEL56 = 1
    }
}
