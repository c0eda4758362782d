/*
 * Hemisphere letters, sea-level codes and the degree, minute and second symbols for coordinate
 * text. DEG is the Unicode degree sign, and MIN and SEC are the ASCII apostrophe and double quote.
 */
namespace Brimeto.Solvarix.StringExtension.Constants 
{	
    public class WGS84FormatConstants
    {
        public const string North = "N";
        public const string West  = "W";
        public const string South = "S";
        public const string East  = "E";

        public const string AboveSeaLevel = "0";
        public const string BelowSeaLevel = "1";

        public const char DEG = '\u00B0';
        public const char MIN = '\'';
        public const char SEC = '\"';
    }
}
