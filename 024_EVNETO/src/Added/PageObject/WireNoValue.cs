namespace EVNETO.PageObject
{
    /// <summary>Values of StyleLineNumber.Position (where a wire number goes on its wire).</summary>
    public static class WireNoValue
    {
        /// <summary>
        /// 0: at the point given (free placement); used for labels put at the left end of a wire,
        /// whose point the caller works out.
        /// </summary>
        public const int Left = 0;
    }
}
