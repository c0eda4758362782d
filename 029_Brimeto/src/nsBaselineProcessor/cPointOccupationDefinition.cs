namespace nsBaselineProcessor
{
    /// <summary>
    /// The processor engine's native structure, laid out for pointer access from the wrapper; an
    /// inline array is its first element followed by the rest of its slots.
    /// </summary>
    public unsafe struct cPointOccupationDefinition
    {
        public int mPointIdent;
        public sbyte mPointNumber;
        private fixed sbyte mPointNumberTail[32];
        public int mGPSWeekStart;
        public double mGPSSecondsStart;
        public int mGPSWeekEnd;
        public double mGPSSecondsEnd;
        public double mBottomOfAntennaHeightOverMarker;
    }
}
