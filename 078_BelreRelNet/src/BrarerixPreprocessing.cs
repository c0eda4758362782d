/*
 * Preprocessing options passed by value to the native blurring call.
 */
namespace BelreRel.Net
{

    public struct BrarerixPreprocessing
    {
        public BrarerixCutting   cutting;
        public uint         line;
        public bool         automaticPreprocessing;
    }
}
