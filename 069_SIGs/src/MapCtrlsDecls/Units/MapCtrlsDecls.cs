using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MapCtrlsDecls.Units
{
    sealed public class MapCtrlsDecls
    {
        /// <summary>
        /// Upper bound of the 1-based indices searched by the matching loops; entries past this
        /// index are never returned by TColorToColourIndex.
        /// </summary>
        public const byte kNumPaletteColours = 255;
        /// <summary>
        /// Total index range, which includes the System_ values and WaterMark that lie past the
        /// searchable palette.
        /// </summary>
        public const ushort kNumColours = 260;

        /// <summary>
        /// Indexed as Colours[I - 1] for a 1-based palette index I; the index constants below refer
        /// to positions in this table.
        /// </summary>
        public static TColor[] Colours = new TColor[] {
            (TColor)(0x0000FF), (TColor)(0x00FFFF), (TColor)(0x00FF00), (TColor)(0xFFFF00), (TColor)(0xFF0000),
            (TColor)(0xFF00FF), (TColor)(0x000000), (TColor)(0x808080), (TColor)(0xC0C0C0), (TColor)(0x0000FF),
            (TColor)(0x8080FF), (TColor)(0x0000A6), (TColor)(0x5353A6), (TColor)(0x000080), (TColor)(0x404080),
            (TColor)(0x00004C), (TColor)(0x26264C), (TColor)(0x000026), (TColor)(0x131326), (TColor)(0x0040FF),
            (TColor)(0x809FFF), (TColor)(0x0029A6), (TColor)(0x5368A6), (TColor)(0x002080), (TColor)(0x405080),
            (TColor)(0x00134C), (TColor)(0x26304C), (TColor)(0x000A26), (TColor)(0x131826), (TColor)(0x0080FF),
            (TColor)(0x80BFFF), (TColor)(0x0053A6), (TColor)(0x537CA6), (TColor)(0x004080), (TColor)(0x406080),
            (TColor)(0x00264C), (TColor)(0x26394C), (TColor)(0x001326), (TColor)(0x131D26), (TColor)(0x00BFFF),
            (TColor)(0x80DFFF), (TColor)(0x007CA6), (TColor)(0x5391A6), (TColor)(0x006080), (TColor)(0x407080),
            (TColor)(0x00394C), (TColor)(0x26434C), (TColor)(0x001D26), (TColor)(0x132126), (TColor)(0x00FFFF),
            (TColor)(0x80FFFF), (TColor)(0x00A6A6), (TColor)(0x53A6A6), (TColor)(0x008080), (TColor)(0x408080),
            (TColor)(0x004C4C), (TColor)(0x264C4C), (TColor)(0x002626), (TColor)(0x132626), (TColor)(0x00FFBF),
            (TColor)(0x80FFDF), (TColor)(0x00A67C), (TColor)(0x53A691), (TColor)(0x008060), (TColor)(0x408070),
            (TColor)(0x004C39), (TColor)(0x264C43), (TColor)(0x00261D), (TColor)(0x132621), (TColor)(0x00FF80),
            (TColor)(0x80FFBF), (TColor)(0x00A653), (TColor)(0x53A67C), (TColor)(0x008040), (TColor)(0x408060),
            (TColor)(0x004C26), (TColor)(0x264C39), (TColor)(0x002613), (TColor)(0x13261D), (TColor)(0x00FF40),
            (TColor)(0x80FF9F), (TColor)(0x00A629), (TColor)(0x53A668), (TColor)(0x008020), (TColor)(0x408050),
            (TColor)(0x004C13), (TColor)(0x264C30), (TColor)(0x00260A), (TColor)(0x132618), (TColor)(0x00FF00),
            (TColor)(0x80FF80), (TColor)(0x00A600), (TColor)(0x53A653), (TColor)(0x008000), (TColor)(0x408040),
            (TColor)(0x004C00), (TColor)(0x264C26), (TColor)(0x002600), (TColor)(0x132613), (TColor)(0x40FF00),
            (TColor)(0x9FFF80), (TColor)(0x29A600), (TColor)(0x68A653), (TColor)(0x208000), (TColor)(0x508040),
            (TColor)(0x134C00), (TColor)(0x304C26), (TColor)(0x0A2600), (TColor)(0x182613), (TColor)(0x80FF00),
            (TColor)(0xBFFF80), (TColor)(0x53A600), (TColor)(0x7CA653), (TColor)(0x408000), (TColor)(0x608040),
            (TColor)(0x264C00), (TColor)(0x394C26), (TColor)(0x132600), (TColor)(0x1D2613), (TColor)(0xBFFF00),
            (TColor)(0xDFFF80), (TColor)(0x7CA600), (TColor)(0x91A653), (TColor)(0x608000), (TColor)(0x708040),
            (TColor)(0x394C00), (TColor)(0x434C26), (TColor)(0x1D2600), (TColor)(0x212613), (TColor)(0xFFFF00),
            (TColor)(0xFFFF80), (TColor)(0xA6A600), (TColor)(0xA6A653), (TColor)(0x808000), (TColor)(0x808040),
            (TColor)(0x4C4C00), (TColor)(0x4C4C26), (TColor)(0x262600), (TColor)(0x262613), (TColor)(0xFFBF00),
            (TColor)(0xFFDF80), (TColor)(0xA67C00), (TColor)(0xA69153), (TColor)(0x806000), (TColor)(0x807040),
            (TColor)(0x4C3900), (TColor)(0x4C4326), (TColor)(0x261D00), (TColor)(0x262113), (TColor)(0xFF8000),
            (TColor)(0xFFBF80), (TColor)(0xA65300), (TColor)(0xA67C53), (TColor)(0x804000), (TColor)(0x806040),
            (TColor)(0x4C2600), (TColor)(0x4C3926), (TColor)(0x261300), (TColor)(0x261D13), (TColor)(0xFF4000),
            (TColor)(0xFF9F80), (TColor)(0xA62900), (TColor)(0xA66853), (TColor)(0x802000), (TColor)(0x805040),
            (TColor)(0x4C1300), (TColor)(0x4C3026), (TColor)(0x260A00), (TColor)(0x261813), (TColor)(0xFF0000),
            (TColor)(0xFF8080), (TColor)(0xA60000), (TColor)(0xA65353), (TColor)(0x800000), (TColor)(0x804040),
            (TColor)(0x4C0000), (TColor)(0x4C2626), (TColor)(0x260000), (TColor)(0x261313), (TColor)(0xFF0040),
            (TColor)(0xFF809F), (TColor)(0xA60029), (TColor)(0xA65368), (TColor)(0x800020), (TColor)(0x804050),
            (TColor)(0x4C0013), (TColor)(0x4C2630), (TColor)(0x26000A), (TColor)(0x261318), (TColor)(0xFF0080),
            (TColor)(0xFF80BF), (TColor)(0xA60053), (TColor)(0xA6537C), (TColor)(0x800040), (TColor)(0x804060),
            (TColor)(0x4C0026), (TColor)(0x4C2639), (TColor)(0x260013), (TColor)(0x26131D), (TColor)(0xFF00BF),
            (TColor)(0xFF80DF), (TColor)(0xA6007C), (TColor)(0xA65391), (TColor)(0x800060), (TColor)(0x804070),
            (TColor)(0x4C0039), (TColor)(0x4C2643), (TColor)(0x26001D), (TColor)(0x261321), (TColor)(0xFF00FF),
            (TColor)(0xFF80FF), (TColor)(0xA600A6), (TColor)(0xA653A6), (TColor)(0x800080), (TColor)(0x804080),
            (TColor)(0x4C004C), (TColor)(0x4C264C), (TColor)(0x260026), (TColor)(0x261326), (TColor)(0xBF00FF),
            (TColor)(0xDF80FF), (TColor)(0x7C00A6), (TColor)(0x9153A6), (TColor)(0x600080), (TColor)(0x704080),
            (TColor)(0x39004C), (TColor)(0x43264C), (TColor)(0x1D0026), (TColor)(0x211326), (TColor)(0x8000FF),
            (TColor)(0xBF80FF), (TColor)(0x5300A6), (TColor)(0x7C53A6), (TColor)(0x400080), (TColor)(0x604080),
            (TColor)(0x26004C), (TColor)(0x39264C), (TColor)(0x130026), (TColor)(0x1D1326), (TColor)(0x4000FF),
            (TColor)(0x9F80FF), (TColor)(0x2900A6), (TColor)(0x6853A6), (TColor)(0x200080), (TColor)(0x504080),
            (TColor)(0x13004C), (TColor)(0x30264C), (TColor)(0x0A0026), (TColor)(0x181326), (TColor)(0x545454),
            (TColor)(0x767676), (TColor)(0x989898), (TColor)(0xBBBBBB), (TColor)(0xDDDDDD), (TColor)(0xFFFFFF),
            (TColor)(0x000000), (TColor)(0x000000), (TColor)(0x000000), (TColor)(0x000000), (TColor)(0x000000) };

        /// <summary>
        /// 1-based palette indices, so Red = 1 refers to Colours[0] and Black = 7 to Colours[6].
        /// </summary>
        public const byte Red = 1;
        public const byte Yellow = 2;
        public const byte Green = 3;
        public const byte Cyan = 4;
        public const byte Blue = 5;
        public const byte Magenta = 6;
        public const byte Black = 7;
        public const byte White = 255;

        public const byte ContrastColour = Black;  // 7

        public const byte Light_Grey = 9;
        public const byte Dark_Grey = 252;
        public const byte Dark_Red = 16;
        public const byte Brown = 56;
        public const byte Dark_Green = 96;
        public const byte Dark_Cyan = 136;
        public const byte Dark_Blue = 176;
        public const byte Dark_Magenta = 216;

        /// <summary>
        /// These values lie above kNumPaletteColours, so the matching routines never produce them;
        /// they only index a range beyond the searched palette.
        /// </summary>
        public const ushort System_clWindow = 256;
        public const ushort System_clHighlight = 257;
        public const ushort System_clWindowText = 258;
        public const ushort System_clBlack = 259;

        public const ushort WaterMark = 260;  // +1

        public const TMapControlDisplayPlane kMapControlDefaultDisplayPlane = TMapControlDisplayPlane.mcdpNormalLineworkPlane;

        /// <summary>
        /// Builds a TWorldPoint value from its two coordinates.
        /// </summary>
        public static TWorldPoint WorldPoint(double AX, double AY)
        {
            TWorldPoint Result;
            Result.X = AX;
            Result.Y = AY;
            return Result;
        }

        /// <summary>
        /// Returns the 1-based palette index for Colour. Exact black and white take fixed indices
        /// first. Otherwise the first exact entry in the palette wins. Failing that, the nearest
        /// entry by CalculateColourDistance is chosen, and because the comparison is strict, the
        /// lowest index wins a tie. The result is 0 only if no distance is below Int32.MaxValue,
        /// which raises EAssertionFailed.
        /// </summary>
        public static int TColorToColourIndex(TColor Colour)
        {
            int Result = 0;
            int LColour;
            int LDistance = Int32.MaxValue;
            if ((uint)(Colour) == (uint)(Graphics.clBlack))
            {
                Result = Black;
            }
            else if ((uint)(Colour) == (uint)(Graphics.clWhite))
            {
                Result = White;
            }
            else
            {
                // Exact-match pass: returns at the first equal entry, so a colour listed twice
                // maps to its lower index.
                for (int I = 1; I <= kNumPaletteColours; I++)
                {
                    if ((uint)(Colour) == (uint)(Colours[I - 1]))
                    {
                        Result = I;
                        return Result;
                    }
                }

                // Nearest-match pass. LDistance starts at Int32.MaxValue, so the first entry with
                // any smaller distance sets Result.
                for (int I = 1; I <= kNumPaletteColours; I++)
                {
                    LColour = CalculateColourDistance(Colour, Colours[I - 1]);
                    if (LColour < LDistance)
                    {
                        LDistance = LColour;
                        Result = I;
                    }
                }

                if (Result == 0)
                {
                    throw new EAssertionFailed("Invalid TColor value");
                }
            }

            return Result;
        }

        public static void CalculateColourMap([In] TColor[] ToPallete, int Count, ref byte[] Map)
        {
            for (int I = 1; I <= kNumPaletteColours; I++)
            {
                // Reset for each palette entry so every entry searches ToPallete from scratch.
                const int INT_MAX = System.Int32.MaxValue;  // Maximum value for variable of type Int32.
                int LDistance = INT_MAX;

                for (int J = 1; J <= Count; J++)
                {
                    int LColour = CalculateColourDistance(Colours[I - 1], ToPallete[J - 1]);
                    if (LColour < LDistance)
                    {
                        LDistance = LColour;
                        Map[I - 1] = (byte)(J);
                    }
                }
            }
        }

        /// <summary>
        /// Inverse direction: Map[I - 1] gets the palette index for each of the first Count colours
        /// in FromPallete. Map must hold at least Count elements. Any EAssertionFailed from
        /// TColorToColourIndex propagates and leaves earlier entries already written.
        /// </summary>
        public static void CalculateInverseColourMap([In] TColor[] FromPallete, int Count, ref byte[] Map)
        {
            for (int I = 1; I <= Count; I++)
            {
                Map[I - 1] = (byte)(TColorToColourIndex(FromPallete[I - 1]));
            }
        }

        /// <summary>
        /// Weighted squared distance where the red and blue weights depend on the mean red level R.
        /// Red is weighted by (512 + R) / 256, green by a constant 4, and blue by (767 - R) / 256.
        /// For example, if only red differs, 255 against 0, then R = round(127.5) = 128 and the
        /// result is (640 * 65025) &gt;&gt; 8 = 162562. The value is symmetric in its arguments and
        /// 0 for identical colours.
        /// </summary>
        public static int CalculateColourDistance(TColor Colour1, TColor Colour2)
        {
            /*
				Euclidean distances do not take account for the way the human eye works.
				This function gives a better measure of perceived colour distance.
		*/
            int R = (int)(System.Math.Round((NativeApi.GetRedComponent((uint)(Colour1)) + NativeApi.GetRedComponent((uint)(Colour2))) / 2.0));

            // Signed differences; squaring below makes their sign irrelevant.
            int dR = NativeApi.GetRedComponent((uint)(Colour1)) - NativeApi.GetRedComponent((uint)(Colour2));
            int dG = NativeApi.GetGreenComponent((uint)(Colour1)) - NativeApi.GetGreenComponent((uint)(Colour2));
            int dB = NativeApi.GetBlueComponent((uint)(Colour1)) - NativeApi.GetBlueComponent((uint)(Colour2));

            // The shift by 8 divides the red and blue terms by 256, truncating any fraction, which
            // keeps the weights proportional to R without floating point.
            int Result = (((512 + R) * dR * dR) >> 8) + 4 * dG * dG + (((767 - R) * dB * dB) >> 8);
            return Result;
        }
    }
}
