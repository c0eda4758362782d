namespace Brimeto.MGISSDK.Positions
{
    public enum CorrectionEngine
    {
        /// <summary>
        /// This correction engine is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The RTK correction engine was used to calculate the latitude, longitude, and height.
        /// </summary>
        RTK = 1,

        /// <summary>
        /// Engine values are grouped: 1 to 3 single engines, 10 to 17 the RTX variants, 30 the
        /// post-processed engine.
        /// </summary>
        SBAS = 2,

        OmniSTAR = 3,

        /// <summary>
        /// RTX_Unknown begins the RTX block at 10, so a range check of 10 to 17 matches every RTX
        /// variant.
        /// </summary>
        RTX_Unknown = 10,
        RTX_GVBS = 11,
        RTX_xFill = 12,
        RTX_CenterPointFastInit = 13,
        RTX_CenterPoint = 14,
        RTX_RangePoint = 15,
        RTX_ViewPoint = 16,
        RTX_FieldPoint = 17,

        PP_BaselineProcessor = 30, // postprocessed baseline processor (PP BLP), replacing PPK (post-processed kinematic)
    }
}
