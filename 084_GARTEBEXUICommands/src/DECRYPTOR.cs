// Stands in for the string-hiding helper the protected build carries (named 'DECRYPTOR' by it, with its reader 'daw'),
// which the string table calls with an empty text and an offset into the hidden data. The hidden strings stay hidden:
// daw decodes nothing and gives back the text it is handed.
namespace GARTEBEX.UI.Commands
{
    internal static class DECRYPTOR
    {
        internal static string daw(string text, int offset) => text;
    }
}
