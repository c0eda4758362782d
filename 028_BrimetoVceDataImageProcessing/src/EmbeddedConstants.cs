// Placeholder for the part's hidden numeric constants (values looked up by index). The hidden values stay hidden:
// it decodes nothing and returns the index it is given.
namespace Brimeto.Vce.Data.ImageProcessing
{
    internal static class EmbeddedConstants
    {
        public static int GetInt(int index)
        {
            return index;
        }
    }
}
