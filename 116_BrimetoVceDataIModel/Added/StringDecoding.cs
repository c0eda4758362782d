// The part's AssemblyContext calls StringDecoding. Its strings are hidden (empty
// placeholders in the repo); nothing here decodes them: each comes back as it is, so the string provider it names
// can't be loaded and reading a resource string fails at run time.
namespace Brimeto.Oblerex.Data.IModel
{
    internal static class StringDecoding
    {
        public static string DecodeString(string text, int key)
        {
            return text;
        }
    }
}
