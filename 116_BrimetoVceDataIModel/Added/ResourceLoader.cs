// Placeholder for the part's hidden numeric resources (values looked up by index). The hidden values stay hidden:
// it decodes nothing and returns the index it is given.
namespace Brimeto.Vce.Data.IModel
{
    internal static class ResourceLoader
    {
        public static double ReadDouble(int index)
        {
            return index;
        }
    }
}
