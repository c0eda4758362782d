namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// Kind of the SIMA record being read.
    /// </summary>
    public enum SRType
    {
        /// <summary>
        /// The underlying int values follow declaration order, so inserting a member shifts every
        /// later value.
        /// </summary>
        C_RECORD_NONE,
        C_RECORD_POINT_START,
        C_RECORD_POINT,
        C_RECORD_POINT_END,
        C_RECORD_CROSSSECTION_START,
        C_RECORD_CROSSSECTION,
        C_RECORD_CROSSSECTION_POINT,
        C_RECORD_CROSSSECTION_END,
        C_RECORD_CDATA_START,
        C_RECORD_CDATA01,
        C_RECORD_CDATA02,
        C_RECORD_CDATA03,
        C_RECORD_CDATA04,
        C_RECORD_CDATA_END,
        C_RECORD_BDATA01,
        C_RECORD_BDATA02,
        C_RECORD_BDATA03,
        C_RECORD_FDATA00,
        C_RECORD_FDATA03,
        C_RECORD_FDATA_END,
    }
}
