// Stand-in for Brimeto.Vce.ForeignCad.TextUtilities of the host application's SDK: reading values out of CAD texts.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.ForeignCad
{
    public static class TextUtilities
    {
        /// <summary>The elevation a text gives (its number, in the project's display length unit) in internal units; a text with no
        /// number throws UnitsException.</summary>
        public static double ParseElevationText(string text, Project project) => project.Units.Linear.Parse(text);

        /// <summary>The text a CAD text shows, its formatting codes taken out: paragraph breaks (\P) become line breaks, \~ a space,
        /// codes that end in ';' (font, height, colour, ...) and the on/off codes (\L, \O, \K and their lower cases) go, braces
        /// go, and \\, \{ and \} stand for the character. The text metrics are not needed for this.</summary>
        public static string GetPlainStringFromCADText(string text, Brimeto.Vce.Graphics.IQueryTextMetrics metrics)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            var result = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '{' || c == '}') continue;
                if (c != '\\' || i + 1 >= text.Length) { result.Append(c); continue; }
                char code = text[++i];
                switch (code)
                {
                    case 'P': result.Append('\n'); break;
                    case '~': result.Append(' '); break;
                    case '\\': case '{': case '}': result.Append(code); break;
                    case 'L': case 'l': case 'O': case 'o': case 'K': case 'k': break;
                    default:
                        int end = text.IndexOf(';', i);
                        if (end < 0) { result.Append(code); break; }
                        i = end;
                        break;
                }
            }
            return result.ToString();
        }
    }
}
