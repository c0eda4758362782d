/*
 * Converts colours between a packed integer, separate red/green/blue components and
 * hue/lightness/saturation triples, and derives related colours from them. Packing puts red in the
 * low byte, green in the next and blue in the third, and each unpacking step reverses that with
 * masks and shifts. RGBToHLS and HLSToRGB do the colour-space maths on fractions, and HLSToCol
 * chains HLSToRGB with the same packing. The remaining methods fade saturation, measure RGB
 * difference and darken a colour. All members are static and keep no state between calls.
 */
namespace ColourUtils.Units {
    public sealed class ColourUtils {
        /// <summary>
        /// 240 is also the literal ceiling that ComputeHSLColourVariation clamps saturation to.
        /// </summary>
        public const byte HLSMAX = 240;
        public const byte RGBMAX = 255;
        public const byte kColourMatchingTolerance = 150;
        /// <summary>
        /// Forces the runtime, graphics and maths units to initialise, in that order, before the
        /// empty InitialiseColourUtils hook runs.
        /// </summary>
        static ColourUtils() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColourUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            InitialiseColourUtils();
        }
        /// <summary>
        /// When two arguments tie for largest, a different branch is taken but the same value is
        /// returned. MinOfThree mirrors this.
        /// </summary>
        internal static double MaxOfThree(double first, double second, double third) {
            double result;
            if (first > second) {
                if (first > third) {
                    result = first;
                } else {
                    result = third;
                }
            } else if (second > third) {
                result = second;
            } else {
                result = third;
            }
            return result;
        }
        internal static double MinOfThree(double first, double second, double third) {
            double result;
            if (first < second) {
                if (first < third) {
                    result = first;
                } else {
                    result = third;
                }
            } else if (second < third) {
                result = second;
            } else {
                result = third;
            }
            return result;
        }
        /// <summary>
        /// Components must stay within 0..255 because packing adds rather than masks, so a larger
        /// value carries into the next channel. Example: R=255, G=128, B=0 packs to 0x0080FF.
        /// </summary>
        public static Borland.Vcl.TColor RGBToColor([System.Runtime.InteropServices.In] int PR, [System.Runtime.InteropServices.In] int PG, [System.Runtime.InteropServices.In] int PB) {
            Borland.Vcl.TColor colour = (Borland.Vcl.TColor)((PB << 16) + (PG << 8) + PR);
            return colour;
        }
        public static TRGB ColorToRGB([System.Runtime.InteropServices.In] Borland.Vcl.TColor PColor) {
            TRGB result;
            // 16711680 and 65280 are the masks 0xFF0000 and 0xFF00. Bits above 23 are discarded.
            result.B = ((int)PColor & 16711680) >>> 16;
            result.G = ((int)PColor & 65280) >>> 8;
            result.R = (int)PColor & 255;
            return result;
        }
        public static Borland.Vcl.TColor RGBToCol([System.Runtime.InteropServices.In] TRGB PRGB) {
            int red = PRGB.R;
            int green = PRGB.G;
            int blue = PRGB.B;
            Borland.Vcl.TColor colour = (Borland.Vcl.TColor)((blue << 16) + (green << 8) + red);
            Borland.Vcl.TColor result = colour;
            return result;
        }
        /// <summary>
        /// Inputs are scaled by 1/256, so 255 becomes 0.996 rather than 1. Pure red (255,0,0) has
        /// lightness 0.498, and 127.5 rounds half-to-even to L=128. Saturation is 1, giving S=256,
        /// and hue is 0.
        /// </summary>
        public static THLS RGBToHLS([System.Runtime.InteropServices.In] TRGB PRGB) {
            double red = PRGB.R / 256d;
            double green = PRGB.G / 256d;
            double blue = PRGB.B / 256d;
            double minimum = MinOfThree(red, green, blue);
            double maximum = MaxOfThree(red, green, blue);
            double lightness = (maximum + minimum) / 2d;
            double hue = 0d;
            double saturation = 0d;
            THLS result;
            // A grey has no hue or saturation, so only lightness is set. This branch also avoids
            // dividing by a zero max minus min below.
            if (minimum == maximum) {
                result.H = (int)checked((long)System.Math.Round(hue * 256d));
                result.L = (int)checked((long)System.Math.Round(lightness * 256d));
                result.S = (int)checked((long)System.Math.Round(saturation * 256d));
            } else {
                if (lightness < 0.5) {
                    saturation = (maximum - minimum) / (maximum + minimum);
                }
                if (lightness >= 0.5) {
                    saturation = (maximum - minimum) / (2d - maximum - minimum);
                }
                // These tests are not exclusive, so when channels share the maximum the later test
                // wins: blue over green over red.
                if (red == maximum) {
                    hue = (green - blue) / (maximum - minimum);
                }
                if (green == maximum) {
                    hue = 2d + (blue - red) / (maximum - minimum);
                }
                if (blue == maximum) {
                    hue = 4d + (red - green) / (maximum - minimum);
                }
                // Hue is measured in sextants from -1 to 5, and 42.6 per sextant maps a full turn
                // to about 256. Hue is not wrapped: (255,0,128) gives about -0.502 sextants and
                // H=-21.
                result.H = (int)checked((long)System.Math.Round(hue * 42.6));
                result.L = (int)checked((long)System.Math.Round(lightness * 256d));
                result.S = (int)checked((long)System.Math.Round(saturation * 256d));
            }
            return result;
        }
        /// <summary>
        /// Reads all three values on a 0..255 scale and treats hue as a fraction of a full turn.
        /// Each channel samples one piecewise curve at hue shifted by +1/3 (red), 0 (green) or -1/3
        /// (blue), wrapped into 0..1.
        /// </summary>
        public static TRGB HLSToRGB([System.Runtime.InteropServices.In] THLS PHLS) {
            double hue = PHLS.H / 255d;
            double lightness = PHLS.L / 255d;
            double saturation = PHLS.S / 255d;
            TRGB result;
            // A zero saturation is grey, so L is copied into each channel without rescaling.
            if (saturation == 0d) {
                result.R = PHLS.L;
                result.G = PHLS.L;
                result.B = PHLS.L;
            } else {
                double upper;
                if (lightness < 0.5) {
                    upper = lightness * (1d + saturation);
                } else {
                    upper = lightness + saturation - lightness * saturation;
                }
                // The curve climbs from lower to upper over the first sixth of the turn, holds
                // upper until one half, falls back by two thirds, and then stays at lower.
                double lower = 2d * lightness - upper;

                double red = hue + 0.3333333333333333;
                if (red < 0d) {
                    red = red + 1d;
                }
                if (red > 1d) {
                    red = red - 1d;
                }
                if (6d * red < 1d) {
                    red = lower + (upper - lower) * 6d * red;
                } else if (2d * red < 1d) {
                    red = upper;
                } else if (3d * red < 2d) {
                    red = lower + (upper - lower) * (0.6666666666666666 - red) * 6d;
                } else {
                    red = lower;
                }

                double green = hue;
                if (green < 0d) {
                    green = green + 1d;
                }
                if (green > 1d) {
                    green = green - 1d;
                }
                if (6d * green < 1d) {
                    green = lower + (upper - lower) * 6d * green;
                } else if (2d * green < 1d) {
                    green = upper;
                } else if (3d * green < 2d) {
                    green = lower + (upper - lower) * (0.6666666666666666 - green) * 6d;
                } else {
                    green = lower;
                }

                double blue = hue - 0.3333333333333333;
                if (blue < 0d) {
                    blue = blue + 1d;
                }
                if (blue > 1d) {
                    blue = blue - 1d;
                }
                if (6d * blue < 1d) {
                    blue = lower + (upper - lower) * 6d * blue;
                } else if (2d * blue < 1d) {
                    blue = upper;
                } else if (3d * blue < 2d) {
                    blue = lower + (upper - lower) * (0.6666666666666666 - blue) * 6d;
                } else {
                    blue = lower;
                }

                // Example: H=0, L=128, S=255 gives upper 1 and lower about 0.004. Red lands on the
                // plateau while green and blue sit at lower, so the result is (255,1,1).
                result.R = (int)checked((long)System.Math.Round(red * 255d));
                result.G = (int)checked((long)System.Math.Round(green * 255d));
                result.B = (int)checked((long)System.Math.Round(blue * 255d));
            }
            return result;
        }
        /// <summary>
        /// Uses the same byte layout as RGBToCol, so the HLS input must yield components within
        /// 0..255.
        /// </summary>
        public static Borland.Vcl.TColor HLSToCol([System.Runtime.InteropServices.In] THLS PHLS) {
            Borland.Vcl.TColor colour;
            int red, green, blue;
            Borland.Vcl.TColor result;
            TRGB rgb = HLSToRGB(PHLS);
            red = rgb.R;
            green = rgb.G;
            blue = rgb.B;
            Borland.Vcl.TColor packedColour = (Borland.Vcl.TColor)((blue << 16) + (green << 8) + red);
            colour = packedColour;
            result = colour;
            return result;
        }
        /// <summary>
        /// Keeps hue and lightness and scales saturation by the fraction: 0 gives grey and 1 keeps
        /// the original. A fraction outside 0..1 is first reported as an assertion failure through
        /// the runtime library.
        /// </summary>
        public static THLS ComputeHSLColourVariation([System.Runtime.InteropServices.In] THLS BaseColour, [System.Runtime.InteropServices.In] double GraduationFraction) {
            if (!Borland.Vcl.Units.Math.InRange(GraduationFraction, 0d, 1d)) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\ColourUtils.pas", 198);
            }
            THLS variation = BaseColour;
            // Example: S=200 at fraction 0.25 gives 50. S=256 at fraction 1 is capped to 240.
            variation.S = (int)checked((long)System.Math.Round(GraduationFraction * BaseColour.S));
            if (variation.S > 240) {
                variation.S = 240;
            }
            return variation;
        }
        /// <summary>
        /// Straight-line distance in RGB space, ranging from 0 for identical colours to about
        /// 441.67 (the square root of 3 × 255²) for black against white.
        /// </summary>
        public static double ColourDistance([System.Runtime.InteropServices.In] Borland.Vcl.TColor Colour1, [System.Runtime.InteropServices.In] Borland.Vcl.TColor Colour2) {
            int redDifference, greenDifference, blueDifference;
            double distance;
            TRGB first, second, unpacked1;
            unpacked1.B = ((int)Colour1 & 16711680) >>> 16;
            unpacked1.G = ((int)Colour1 & 65280) >>> 8;
            unpacked1.R = (int)Colour1 & 255;
            first = unpacked1;
            TRGB unpacked2;
            unpacked2.B = ((int)Colour2 & 16711680) >>> 16;
            unpacked2.G = ((int)Colour2 & 65280) >>> 8;
            unpacked2.R = (int)Colour2 & 255;
            second = unpacked2;
            redDifference = first.R - second.R;
            greenDifference = first.G - second.G;
            blueDifference = first.B - second.B;
            distance = Borland.Delphi.Units.System.Sqrt((double)(redDifference * redDifference + greenDifference * greenDifference + blueDifference * blueDifference));
            return distance;
        }
        /// <summary>
        /// Darkens each channel by a percentage equal to BlackPercentage × Fraction, rounded. The
        /// percentage must stay within 0..100: above 100 the channels go negative and, being packed
        /// by addition, corrupt neighbouring bytes.
        /// </summary>
        public static Borland.Vcl.TColor ScaleColor([System.Runtime.InteropServices.In] Borland.Vcl.TColor Colour, [System.Runtime.InteropServices.In] double Fraction, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(50)] int BlackPercentage) {
            int blackPercent = (int)checked((long)System.Math.Round(BlackPercentage * Fraction));
            int red, green, blue;
            Borland.Vcl.TColor result;
            TRGB rgb, unpacked;
            unpacked.B = ((int)Colour & 16711680) >>> 16;
            unpacked.G = ((int)Colour & 65280) >>> 8;
            unpacked.R = (int)Colour & 255;
            rgb = unpacked;
            // Integer division truncates. Example: R=200 with Fraction 0.5 and the default 50
            // gives 25 percent, and 200 - 25*200/100 = 150.
            red = rgb.R - blackPercent * rgb.R / 100;
            green = rgb.G - blackPercent * rgb.G / 100;
            blue = rgb.B - blackPercent * rgb.B / 100;
            Borland.Vcl.TColor scaled = (Borland.Vcl.TColor)((blue << 16) + (green << 8) + red);
            result = scaled;
            return result;
        }
        public static void InitialiseColourUtils() {
        }
    }
}
