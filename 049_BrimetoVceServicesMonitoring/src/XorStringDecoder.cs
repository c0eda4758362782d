// Placeholder for the decoder of the part's hidden resource names (StronglyTypedStringTable passes it an empty
// string and a key). The hidden strings stay hidden: it decodes nothing and returns its input unchanged, so
// resource lookups find nothing.
namespace Brimeto.Vce.Services.Monitoring
{
    internal static class XorStringDecoder
    {
        public static string DecodeString(string value, int key)
        {
            return value;
        }
    }
}
