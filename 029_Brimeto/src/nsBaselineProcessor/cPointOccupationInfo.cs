namespace nsBaselineProcessor
{
    /// <summary>
    /// The processor engine's native structure, laid out for pointer access from the wrapper; an
    /// inline array is its first element followed by the rest of its slots.
    /// The definition comes first, so the structure can be read as a definition.
    /// </summary>
    public struct cPointOccupationInfo
    {
        public cPointOccupationDefinition m_PointOccupationDefinition;
        public cPointOccupationResult m_PointOccupationResult;
    }
}
