// Stand-in for Bentley.DgnPlatform.DgnFont of the design application (not available here): a font the design file's
// text uses; of its kinds only TrueType fonts carry Unicode data.
namespace Bentley.DgnPlatform
{
    public struct DgnFont
    {
        public DgnFontType m_type;

        public bool HasUnicodeData()
        {
            return DgnFontType.TrueType == m_type;
        }
    }
}
