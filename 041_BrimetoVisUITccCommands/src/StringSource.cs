// Stands in for the string-hiding helper the protected build carries (named 'StringSource' by it). The hidden strings
// stay hidden: df decodes nothing and gives back the text it is handed, so a lookup through it finds no plain string.
namespace Brimeto.Vis.UI.TccCommands
{
    internal static class StringSource
    {
        internal static string df(string hidden, int key) => hidden;
    }
}
