namespace GARTEBEX.CDM
{
    /// <summary>
    /// A native value of the crack detection and measurement library, copied whole by the
    /// wrappers; only its size of 3 bytes is known here.
    /// </summary>
    public unsafe struct PixelBGR
    {
        private fixed byte _data[3];
    }
}
