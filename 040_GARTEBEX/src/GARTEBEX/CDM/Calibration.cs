namespace GARTEBEX.CDM
{
    /// <summary>
    /// A native object of the crack detection and measurement library, reached only through
    /// pointers.
    /// </summary>
    public struct Calibration
    {
    }
}
