// Stands in for Brimeto.Vce.Support, the host's reader of hidden strings (Decrypt(text, key) with the protected build's
// placeholder text and an offset into the hidden data). The hidden strings stay hidden: Decrypt decodes nothing and
// gives back the text it is handed.
namespace Brimeto.Vce
{
    public static class Support
    {
        public static string Decrypt(string text, int key) => text;
    }
}
