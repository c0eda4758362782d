namespace GppProxy_3_1_32_1
{
    /// <summary>
    /// A native object of the GNSS processor library, reached only through pointers and byte
    /// offsets.
    /// </summary>
    public struct DGPSProcess
    {
    }
}
