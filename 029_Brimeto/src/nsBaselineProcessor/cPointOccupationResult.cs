namespace nsBaselineProcessor
{
    /// <summary>
    /// The processor engine's native structure, laid out for pointer access from the wrapper; an
    /// inline array is its first element followed by the rest of its slots.
    /// Keys are 33-byte slots, ten of them.
    /// </summary>
    public unsafe struct cPointOccupationResult
    {
        public fixed sbyte mProcPhaseKey[33];
        public int mPointOccupationStatus;
        public int mPositionMode;
        public double maAppxRoverPos;
        private fixed double maAppxRoverPosTail[2];
        public float maCov;
        private fixed float maCovTail[5];
        public int mNsatsMin;
        public int mNsatsMax;
        public double mPdopMin;
        public double mPdopMax;
        public int mNumEpochs;
        public int mNumSatObs;
        public int mNumParameters;
        public sbyte maParameterKey;
        private fixed sbyte maParameterKeyTail[329];
        public double maParameterValue;
        private fixed double maParameterValueTail[9];
    }
}
