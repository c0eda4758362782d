namespace nsBaselineProcessor
{
    /// <summary>
    /// The native baseline processor engine, reached only through pointers.
    /// </summary>
    public struct aBaselineProcessor
    {
    }
}
