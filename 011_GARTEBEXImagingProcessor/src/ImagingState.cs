namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// This enumeration declares the possible state of the crack imaging process.
    /// </summary>
    public enum ImagingState
    {
        /// <summary>
        /// Stages of the crack imaging process; the numeric values are fixed explicitly.
        /// </summary>
        NotStarted = 0,
        Error = 1,
        Running = 2,
        Finished = 3,
        Canceled = 4
    }
}
