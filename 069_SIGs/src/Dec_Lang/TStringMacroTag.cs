using System.Runtime.InteropServices;

namespace Dec_Lang
{
    /// <summary>
    /// Pack = 1 keeps the two string references adjacent, with no alignment gaps.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TStringMacroTag
    {
        // The macro tag
        public string tag;

        // The macro value assigned to the tag
        public string Value;
    }
}
