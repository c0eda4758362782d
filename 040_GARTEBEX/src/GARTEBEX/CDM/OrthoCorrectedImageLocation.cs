namespace GARTEBEX.CDM
{
    /// <summary>
    /// A native value of the crack detection and measurement library, copied whole by the
    /// wrappers; only its size of 128 bytes is known here.
    /// </summary>
    public unsafe struct OrthoCorrectedImageLocation
    {
        private fixed byte _data[128];
    }
}
