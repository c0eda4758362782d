// Stand-in for Bentley.DgnPlatform.ttfFontDirEntry of the design application (not available here): the directory of
// the system's TrueType fonts, of which the files ask only for the default font.
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct ttfFontDirEntry
    {
        private static DgnFont* s_defaultFont;

        public static DgnFont* CreateDefaultTrueTypeFont()
        {
            if (null == s_defaultFont)
            {
                s_defaultFont = (DgnFont*)Marshal.AllocHGlobal(sizeof(DgnFont));
                s_defaultFont->m_type = DgnFontType.TrueType;
            }
            return s_defaultFont;
        }
    }
}
