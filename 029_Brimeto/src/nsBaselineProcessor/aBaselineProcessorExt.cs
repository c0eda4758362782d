namespace nsBaselineProcessor
{
    /// <summary>
    /// The native extension interface of the baseline processor, reached only through pointers.
    /// </summary>
    public struct aBaselineProcessorExt
    {
        public enum eEphemerisMode
        {
            eBroadcast = 0,
            eBroadcastAll = 1,
            ePrecise = 2
        }
    }
}
