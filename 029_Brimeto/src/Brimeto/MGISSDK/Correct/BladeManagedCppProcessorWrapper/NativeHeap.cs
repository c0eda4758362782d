namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
    /// <summary>
    /// Frees native structures and arrays on the heap they were allocated from.
    /// </summary>
    internal static unsafe class NativeHeap
    {
        internal static void Delete(void* pointer)
        {
            if (pointer != null)
                Module1.delete(pointer);
        }

        internal static void DeleteArray(void* pointer)
        {
            if (pointer != null)
                Module1.delete(pointer);
        }
    }
}
