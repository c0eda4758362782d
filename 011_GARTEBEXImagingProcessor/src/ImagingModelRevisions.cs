namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// Whether an imaging model is the one first measured or one derived from it.
    /// </summary>
    public enum ImagingModelRevisions
    {
        Original = 0,
        NotOriginal = 1,
    }
}
