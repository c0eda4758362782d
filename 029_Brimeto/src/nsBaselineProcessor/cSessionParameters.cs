using GppProxy_3_1_32_1;

namespace nsBaselineProcessor
{
    /// <summary>
    /// The processor engine's native structure, laid out for pointer access from the wrapper; an
    /// inline array is its first element followed by the rest of its slots.
    /// Receiver and antenna texts hold 21 characters, point names 32, each with its terminator.
    /// </summary>
    public unsafe struct cSessionParameters
    {
        public MGpsCoord mBottomOfAntennaPositionRefWGS84;
        public MGpsCoord mApproxRoverPositionWGS84;
        public int mAntennaIdentReference;
        public int mAntennaIdentRover;
        public int mAntennaCorrectionType;
        public int mReceiverIdentReference;
        public int mReceiverIdentRover;
        public sbyte mReferenceReceiverName;
        private fixed sbyte mReferenceReceiverNameTail[21];
        public sbyte mRoverReceiverName;
        private fixed sbyte mRoverReceiverNameTail[21];
        public sbyte mReferenceAntennaName;
        private fixed sbyte mReferenceAntennaNameTail[21];
        public sbyte mReferenceAntennaSerial;
        private fixed sbyte mReferenceAntennaSerialTail[21];
        public sbyte mRoverAntennaName;
        private fixed sbyte mRoverAntennaNameTail[21];
        public sbyte mRoverAntennaSerial;
        private fixed sbyte mRoverAntennaSerialTail[21];
        public sbyte mRefName;
        private fixed sbyte mRefNameTail[32];
        public sbyte mRovName;
        private fixed sbyte mRovNameTail[32];
        public int GPSWeekStart;
        public double GPSSecondsStart;
        public int GPSWeekEnd;
        public double GPSSecondsEnd;
        public int mNumParameters;
        public sbyte maParameterKey;
        private fixed sbyte maParameterKeyTail[329];
        public double maParameterValue;
        private fixed double maParameterValueTail[9];
    }
}
