namespace nsBaselineProcessor
{
    /// <summary>
    /// The processor engine's native structure, laid out for pointer access from the wrapper; an
    /// inline array is its first element followed by the rest of its slots.
    /// Keys are 33-byte slots, ten of them.
    /// </summary>
    public unsafe struct cProcessingParameters
    {
        public double mCutOffRad;
        public double maMinSNR;
        private fixed double maMinSNRTail[2];
        public double mMaxUpdateRate;
        public bool mInterpolateMissingRefData;
        public int mNumFreq;
        public int mPositionMode;
        public int mNIgnore;
        public int maIgnore;
        private fixed int maIgnoreTail[63];
        public int mNumParameters;
        public sbyte maParameterKey;
        private fixed sbyte maParameterKeyTail[329];
        public double maParameterValue;
        private fixed double maParameterValueTail[9];
    }
}
