using Xunit;

namespace Delphi.Tests
{
    public class TextAndColourTests
    {
        // Job: Locale's culture-free number text.
        [Fact]
        public void NoLocaleNumbersUseAPoint()
        {
            Assert.Equal("1.5", Locale.Units.Locale.NoLocaleFloatToStr(1.5));
            // 1.23856 to two places rounds up to "1.24".
            Assert.Equal("1.24", Locale.Units.Locale.NoLocaleFloatToStrF(1.23856, 2));
            Assert.Equal(2.25, Locale.Units.Locale.NoLocaleStrToFloat("2.25"));
            // Text that is not a number gives nullreal rather than throwing.
            Assert.Equal(Pas_DECL.Units.Pas_DECL.nullreal, Locale.Units.Locale.NoLocaleStrToFloat("abc"));
        }

        // Job: ColourUtils' colour model conversions.
        [Fact]
        public void ColourSplitsIntoItsParts()
        {
            // Red is the low byte of a TColor: 0x123456 gives R 0x56 and B 0x12.
            ColourUtils.TRGB rgb = ColourUtils.Units.ColourUtils.ColorToRGB((Borland.Vcl.TColor)0x123456);
            Assert.Equal(0x56, rgb.R);
            Assert.Equal(0x34, rgb.G);
            Assert.Equal(0x12, rgb.B);
            Assert.Equal((Borland.Vcl.TColor)0x123456, ColourUtils.Units.ColourUtils.RGBToCol(rgb));
        }

        // Job: SetOperators' member count of a byte-array set.
        [Fact]
        public void SetCountsItsMembers()
        {
            byte[] set = new byte[32];
            set[0] = 0x05;
            set[3] = 0x80;
            // The set has 32 bytes, or 256 members. Set bits: 0x05 has two and 0x80 has one, which
            // makes 3.
            Assert.Equal(3, SetOperators.Units.SetOperators.NumberOfItemsInSet(set, 32));
        }
    }
}
