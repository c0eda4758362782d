namespace NpDesignModel
{
    /// <summary>
    /// A native object of the road design model library, reached only through pointers.
    /// </summary>
    public struct CDesignModel
    {
    }
}
