/*
 * Global mutable switches that ReadTextListFromFile consults while reading lines.
 */
namespace Brimeto.Solvarix.StringExtension.Constants
{
	public static class TextFileConstants
    {
      public static bool AllowReadTextBOMremoval = false;
      public static bool IgnoreEmptyLines = false;
    }
}
