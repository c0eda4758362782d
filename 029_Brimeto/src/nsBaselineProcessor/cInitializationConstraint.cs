namespace nsBaselineProcessor
{
    /// <summary>
    /// The processor engine's native structure, laid out for pointer access from the wrapper; an
    /// inline array is its first element followed by the rest of its slots.
    /// </summary>
    public unsafe struct cInitializationConstraint
    {
        public int m_PointOccupationIndex;
        public int m_ConstraintType;
        public double m_aPosWGS84;
        private fixed double m_aPosWGS84Tail[2];
        public double m_aPosCovar;
        private fixed double m_aPosCovarTail[5];
        public double m_VSFBHorizDistance;
        public double m_VSFBVertDistance;
    }
}
