// Stands in for the string-hiding helper the topsoil sheet of the Excel report calls (TextResources.Get, with an empty text
// and an offset into the hidden data), as 'd.l' does for the rest of the part: the hidden strings stay hidden, Get decodes
// nothing and gives back the text it is handed.
namespace Takeoff.Reports
{
    internal static class TextResources
    {
        internal static string Get(string text, int offset) => text;
    }
}
