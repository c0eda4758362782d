namespace Locale.Units
{
    public sealed partial class Locale
    {
        /// <summary>
        /// Raises EConvertError when the text holds a #0 or a character outside 7-bit ASCII, so
        /// such text is trapped rather than written out.
        /// </summary>
        public static void CheckAsciiNoNulls(string S)
        {
            if (S == null)
                return;
            for (int i = 0; i < S.Length; i++)
            {
                if (S[i] == '\0' || S[i] > '\x7F')
                    throw new Borland.Delphi.EConvertError(string.Format("Invalid character #{0} at position {1} in '{2}'", (int)S[i], i + 1, S.Replace('\0', ' ')));
            }
        }
    }
}
